/*
 * Tests in the background whether a TCP connection to a host and port can be opened, and reports
 * progress through Status. Check starts a worker thread that runs Checker.Start and a WinForms
 * timer that raises Searching on each tick while that thread is alive. The checker's single final
 * result (Error, ConnectionAvailable or Timeout) stops the timer and is re-raised as this object's
 * own Status.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace BRIRINEX;
public class IPConnectionChecker
{
    public IPConnectionChecker()
    {
        timer = new System.Windows.Forms.Timer();
    }

    public event StatusEventHandler Status;

    private System.Windows.Forms.Timer _timer;
    /// <summary>
    /// The setter moves the Tick subscription from the old timer to the new one, so only the
    /// current timer drives m_timer_Tick.
    /// </summary>
    private System.Windows.Forms.Timer timer
    {
        get
        {
            return _timer;
        }

        set
        {
            if (_timer is not null)
            {
                _timer.Tick -= m_timer_Tick;
            }

            _timer = value;
            if (_timer is not null)
            {
                _timer.Tick += m_timer_Tick;
            }
        }
    }

    private Thread thread;
    private Checker _checker;
    /// <summary>
    /// Swapping the checker unhooks the previous instance's Status, so a superseded check can no
    /// longer report through this object.
    /// </summary>
    private Checker checker
    {
        get
        {
            return _checker;
        }

        set
        {
            if (_checker is not null)
            {
                _checker.Status -= m_checker_Status;
            }

            _checker = value;
            if (_checker is not null)
            {
                _checker.Status += m_checker_Status;
            }
        }
    }

    /// <summary>
    /// Ticks on the UI thread. With the default 500 ms interval, a connect attempt lasting about 2
    /// s produces roughly four Searching events before the result. Once the thread has ended, the
    /// timer stops itself.
    /// </summary>
    private void m_timer_Tick(object sender, EventArgs e)
    {
        if (thread.IsAlive)
        {
            var param = Status;
            if (param is not null)
            {
                param(this, new ConnectionCheckEventArgs(Enums.ConnectionCheckStatus.Searching));
            }
        }
        else
        {
            timer.Stop();
        }
    }
    /// <summary>
    /// Starting a new check abandons any earlier one. It aborts the old thread and replaces the
    /// checker before the new thread starts, so only the latest check's result reaches subscribers.
    /// </summary>
    public void Check(string server, int port, int searchingTimesMs = 500)
    {
        if (thread is not null)
        {
            thread.Abort();
        }

        thread = null;
        timer.Interval = searchingTimesMs;
        timer.Start();
        if (checker is not null)
        {
            checker = null;
        }

        checker = new Checker(server, port);
        thread = new Thread(checker.Start);
        thread.Name = "Connection To Asterisk Checker";
        thread.Start();
    }

    /// <summary>
    /// Runs on the checker's worker thread, because Checker.Start raises Status synchronously
    /// there. Subscribers get the final status on that thread, not the UI thread.
    /// </summary>
    private void m_checker_Status(object sender, ConnectionCheckEventArgs e)
    {
        timer.Stop();
        var param = Status;
        if (param is not null)
        {
            param(this, new ConnectionCheckEventArgs(e.Status));
        }
    }

    public delegate void StatusEventHandler(object sender, ConnectionCheckEventArgs e);
    private class Checker : IDisposable
    {
        private Socket s;
        private readonly string server;
        private readonly int port;

        public event StatusEventHandler Status;

        public delegate void StatusEventHandler(object sender, ConnectionCheckEventArgs e);

        public Checker(string server, int port)
        {
            this.server = server;
            this.port = port;
        }

        private void Dispose(bool disposing)
        {
            if (disposing && s is not null)
            {
                s.Dispose();
                s = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Maps the outcome to exactly one event. An exception escaping Connect gives Error, true
        /// gives ConnectionAvailable, and false gives Timeout. The socket is then closed, and any
        /// failure while closing is ignored.
        /// </summary>
        public void Start()
        {
            bool err = false;
            bool available = false;

            try
            {
                available = Connect();
            }
            catch (Exception ex)
            {
                err = true;
            }

            if (err)
            {
                var param = Status;
                if (param is not null)
                    param(this, new ConnectionCheckEventArgs(Enums.ConnectionCheckStatus.Error));
            }
            else if (available)
            {
                var param = Status;
                if (param is not null)
                    param(this, new ConnectionCheckEventArgs(Enums.ConnectionCheckStatus.ConnectionAvailable));
            }
            else
            {
                var param = Status;
                if (param is not null)
                    param(this, new ConnectionCheckEventArgs(Enums.ConnectionCheckStatus.Timeout));
            }

            try
            {
                Disconnect();
            }
            catch (Exception ex)
            {
            }
        }

        private bool Connect()
        {
            // Name resolution sits outside the try below, so an unresolvable host propagates to
            // Start and is reported as Error.
            var addresses = Dns.GetHostAddresses(server);
            try
            {
                // Only the first resolved address is tried. An empty address list throws
                // IndexOutOfRangeException, the final catch absorbs it, and the result is false,
                // reported as Timeout.
                var ep = new System.Net.IPEndPoint(addresses[0], port);
                s = new Socket(ep.AddressFamily, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                s.Connect(ep);
                return true;
            }
            catch (SocketException ex)
            {
            }
            catch (ArgumentNullException ex)
            {
            }
            catch (ObjectDisposedException ex)
            {
            }
            catch (System.Security.SecurityException ex)
            {
            }
            catch (InvalidOperationException ex)
            {
            }
            catch (Exception ex)
            {
            }

            return false;
        }

        private void Disconnect()
        {
            if (s is not null)
                s.Close();
        }
    }
}

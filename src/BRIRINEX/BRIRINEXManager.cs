/*
 * Connects the tray application to an Asterisk server through the AsterNET manager interface and
 * turns server events into tray icons, balloons, flash-panel states, status lights, call-log
 * entries and user-configured actions. The manager owns the forms, tray icon, global hotkey and
 * contacts, and re-creates forms that were closed and disposed. The expected order is construction
 * (database, call logger and first forms), then LoadTrayManager, then SetMainformLoaded, which
 * applies settings, may auto-connect and wires the remaining handlers. Calls start in SetupCall,
 * fed by the command line, the hotkey or a flash-panel click. A number queued in dialAfterConnect
 * is dialled once a login event arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Drawing;
using System.Configuration;
using TallaLor;

using AsterNET.Manager;
using AsterNET.Manager.Action;
using AsterNET.Manager.Event;
using AsterNET.Manager.Response;

using System.Text.RegularExpressions;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using BRIRINEX.Settings;
using System.Reflection;
using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic;
using TTT.WindowsControls;
using Hotkey = TTT.WindowsControls.GlobalHotkey;
using TTT.database;
using BRIRINEX.Events.StateManager;
using BRIRINEX.Events;

namespace BRIRINEX
{
    //Class for setting up a connection with asterisk and translating events to common actions
    public class BRIRINEXManager : IDisposable
    {
        #region Properties

        /// <summary>
        /// Moves from Initializing (the field default) to Running in SetMainformLoaded, and to
        /// Closing at the start of Dispose. NotifySaveConfig, UpdateTrayConnectionStatus and the
        /// tray mouse-over handler read it to decide whether to act.
        /// </summary>
        public Enums.ApplicationState ApplicationState
        {
            get { return _applicationState; }
        }

        private BRIRINEXStateManager _bririnexCurrentStateManager;
        /// <summary>
        /// Setting a non-null state manager subscribes this class's five handlers to its events;
        /// setting null only clears the field. Connect assigns each new state manager through this
        /// property, which is how connection, extension and originate events reach the handlers
        /// near the end of the class.
        /// </summary>
        private BRIRINEXStateManager bririnexCurrentStateManager
        {
            get
            {
                return _bririnexCurrentStateManager;
            }

            set
            {
                _bririnexCurrentStateManager = value;

                if (value != null)
                {
                    _bririnexCurrentStateManager.ConnectionStatusChanged += new BRIRINEXStateManager.ConnectionStatusChangedEventHandler(bririnexCurrentStateManager_ConnectionStatusChanged);
                    _bririnexCurrentStateManager.MonitoredExtensionStateChanged += new BRIRINEXStateManager.MonitoredExtensionStateChangedEventHandler(bririnexCurrentStateManager_MonitoredExtensionStateChange);
                    _bririnexCurrentStateManager.OriginateResponseReceived += new BRIRINEXStateManager.OriginateResponseReceivedEventHandler(bririnexCurrentStateManager_OriginateResponseReceived);
                    _bririnexCurrentStateManager.OwnExtensionStateChanged += new BRIRINEXStateManager.OwnExtensionStateChangedEventHandler(bririnexCurrentStateManager_OwnExtensionStateChanged);
                    _bririnexCurrentStateManager.ExtensionStateChanged += new BRIRINEXStateManager.ExtensionStateChangedEventHandler(bririnexCurrentStateManager_ExtensionStateChanged);
                }
            }
        }

        private TrayManager _bririnexTrayIcon;
        /// <summary>
        /// The setter detaches the four tray handlers from the icon being replaced and attaches
        /// them to the new one. LoadTrayManager writes the backing field directly, so that path
        /// skips this setter and wires its own handlers.
        /// </summary>
        private TrayManager bririnexTrayIcon
        {
            get { return _bririnexTrayIcon; }
            set
            {
                TrayManager.ClickedBalloonEventHandler clickedBalloonEvent = new TrayManager.ClickedBalloonEventHandler(bririnexTrayIcon_ClickedBalloon);
                TrayManager.ClickedTrayIconEventHandler clickedTrayIconEvent = new TrayManager.ClickedTrayIconEventHandler((sender, e) => bririnexTrayIcon_ClickedTrayIcon());
                TrayManager.MouseEnteredTrayIconEventHandler mouseEnteredTrayIconEvent = new TrayManager.MouseEnteredTrayIconEventHandler((sender, e) => bririnexTrayIcon_MouseEntered() );
                TrayManager.MouseLeftTrayIconEventHandler mouseLeftTrayIconEvent = new TrayManager.MouseLeftTrayIconEventHandler((sender, e) => bririnexTrayIcon_MouseLeft());

                if (_bririnexTrayIcon != null)
                {
                    _bririnexTrayIcon.ClickedBalloon -= clickedBalloonEvent;
                    _bririnexTrayIcon.ClickedTrayIcon -= clickedTrayIconEvent;
                    _bririnexTrayIcon.MouseEnteredTrayIcon -= mouseEnteredTrayIconEvent;
                    _bririnexTrayIcon.MouseLeftTrayIcon -= mouseLeftTrayIconEvent;
                }

                _bririnexTrayIcon = value;

                if (_bririnexTrayIcon != null)
                {
                    _bririnexTrayIcon.ClickedBalloon += clickedBalloonEvent;
                    _bririnexTrayIcon.ClickedTrayIcon += clickedTrayIconEvent;
                    _bririnexTrayIcon.MouseEnteredTrayIcon += mouseEnteredTrayIconEvent;
                    _bririnexTrayIcon.MouseLeftTrayIcon += mouseLeftTrayIconEvent;
                }
            }
        }

        /// <summary>
        /// Created once, in InitializeComponents, and only when the call-log database opened;
        /// otherwise it stays null, and the code below checks for null before logging originates or
        /// asking about up events and logged dials.
        /// </summary>
        private CallLogger bririnexCallLogger;

        private Hotkey _TTTHotKey;
        /// <summary>
        /// Uses the same detach-then-attach pattern as the tray icon. InitializeAfterConfig creates
        /// the hotkey through the backing field, so its HotkeyPressed handler is attached by
        /// LoadEvents, not here.
        /// </summary>
        private Hotkey TTTHotKey
        {
            get { return _TTTHotKey; }
            set
            {
                Hotkey.HotkeyPressedEventHandler hotkeyPressedEvent = new Hotkey.HotkeyPressedEventHandler(TTTHotKey_HotkeyPressed);
                if (_TTTHotKey != null)
                {
                    _TTTHotKey.HotkeyPressed -= hotkeyPressedEvent;
                }

                _TTTHotKey = value;

                if (_TTTHotKey != null)
                {
                    _TTTHotKey.HotkeyPressed += hotkeyPressedEvent;
                }
            }
        }

        private Contacts _managerContacts;
        /// <summary>
        /// Assigning through this property moves the LoadError handler to the new instance. The
        /// constructor sets the backing field, so LoadError is first attached by LoadEvents.
        /// </summary>
        private Contacts ManagerContacts
        {
            get { return _managerContacts; }
            set
            {
                Contacts.LoadErrorEventHandler loadErrorEvent = new Contacts.LoadErrorEventHandler(ManagerContacts_LoadError);
                if (_managerContacts != null)
                {
                    _managerContacts.LoadError -= loadErrorEvent;
                }

                _managerContacts = value;

                if (_managerContacts != null)
                {
                    _managerContacts.LoadError += loadErrorEvent;
                }
            }
        }

        /// <summary>
        /// Created on the first ShowSettings call, and created again there after it has been
        /// disposed.
        /// </summary>
        private FormConfiguration _formConfiguration;
        private FrmFlashPanel _mPanelFlash;
        /// <summary>
        /// UpdateFlashPanel and SetApplicationStateConnected re-create a closed panel through this
        /// property, so the replacement gets ClickedContact wired and a contact click still dials
        /// through SetupCall.
        /// </summary>
        private FrmFlashPanel mPanelFlash
        {
            get { return _mPanelFlash; }
            set
            {
                FrmFlashPanel.ClickedContactEventHandler clickedContactEvent = new FrmFlashPanel.ClickedContactEventHandler(mPanelFlash_ClickedContact);
                if(_mPanelFlash != null)
                {
                    _mPanelFlash.ClickedContact -= clickedContactEvent;
                }

                _mPanelFlash = value;

                if (_mPanelFlash != null)
                {
                    _mPanelFlash.ClickedContact += clickedContactEvent;
                }
            }
        }
        private FormMessaging _mFormMessaging;
        /// <summary>
        /// A balloon click on this form passes along the data that was given to ShowBalloon;
        /// mFormMessaging_ClickedBalloon replays it when that data is a postponed user event.
        /// </summary>
        private FormMessaging mFormMessaging
        {
            get { return _mFormMessaging; }
            set
            {
                FormMessaging.ClickedBalloonEventHandler clickedBalloonEvent = new FormMessaging.ClickedBalloonEventHandler(mFormMessaging_ClickedBalloon);
                if(_mFormMessaging != null)
                {
                    _mFormMessaging.ClickedBalloon -= clickedBalloonEvent;
                }

                _mFormMessaging = value;

                if (_mFormMessaging != null)
                {
                    _mFormMessaging.ClickedBalloon += clickedBalloonEvent;
                }
            }
        }
        #endregion

        #region Variables 
        private Enums.ApplicationState _applicationState = Enums.ApplicationState.Initializing;
        private BRIRINEXLogManager _onScreenDebugger = null;
        private StatusLightManager statusLightManager = new StatusLightManager();

        /// <summary>
        /// SaveNewMainformLocation sets this just before saving settings, so NotifySaveConfig skips
        /// reinitialization for a window-position save. NotifySaveConfig clears it again.
        /// </summary>
        private bool _saveMove = false;

        #endregion

        /// <summary>
        /// Milliseconds in one second. Timeouts below are written as multiples, so 3 * Seconds is
        /// 3000 ms.
        /// </summary>
        const int Seconds = 1000;

        //Variables


        ManagerConnection _bririnexAsteriskConnection = null;
        /// <summary>
        /// Holds a number to dial after the next successful login. HandleCommandline and SetupCall
        /// store it; bririnexCurrentStateManager_ConnectionStatusChanged takes it, clears it and
        /// dials it.
        /// </summary>
        string dialAfterConnect = "";


        /// <summary>
        /// These forms are created on demand by the Show methods. They are created again whenever
        /// CheckFormAvailibility finds them null or disposed.
        /// </summary>
        FormDebugConsole formHistoryDebug = null;
        FormCallLog formCallLog = null;

        FormAbout formAbout = null;

        //Eventhandler
        public delegate void ConnectionStatusChangedEventHandler(object sender, Events.BRIRINEXStatusEventArgs e);
        /// <summary>
        /// SetApplicationStateConnected raises this with LoggedIn or NotLoggedIn.
        /// UpdateTrayConnectionStatus raises it with the mapped status, but only while a tray icon
        /// exists.
        /// </summary>
        public event ConnectionStatusChangedEventHandler ConnectionStatusChanged;

        #region Construction/Destruction

        /// <summary>
        /// Leaves everything unset except the contacts and the call-log pieces. The tray icon,
        /// hotkey and flash panel come later, from LoadTrayManager and SetMainformLoaded.
        /// </summary>
        public BRIRINEXManager()
            : base()
        {
            // Goes through the property setter, which subscribes nothing when given null.
            bririnexCurrentStateManager = null;

            _bririnexTrayIcon = null;
            bririnexCallLogger = null;

            // Sets the backing field, not the property, so no LoadError handler is attached yet;
            // LoadEvents attaches it.
            _managerContacts = new Contacts();

            _formConfiguration = null;
            formHistoryDebug = null;
            formCallLog = null;
            formAbout = null;
            _mPanelFlash = null;
            _mFormMessaging = null;

            // Runs last so it can fill the fields cleared above. It opens the database, builds the
            // call logger, and creates the call-log, messaging and debug forms.
            InitializeComponents();
        }

        // IDisposable
        protected virtual void Dispose(bool disposing)
        {
            // With disposing false, nothing is released. This class declares no finalizer, so only
            // the public Dispose reaches this method.
            if (disposing)
            {
                // Free other state (managed objects).
                if (_formConfiguration != null)
                {
                    _formConfiguration.Dispose();
                }

                if (formHistoryDebug != null)
                {
                    formHistoryDebug.Dispose();
                }

                if (formCallLog != null)
                {
                    formCallLog.Dispose();
                }


                if (formAbout != null)
                {
                    formAbout.Dispose();
                }

                if (_mPanelFlash != null)
                {
                    // The flash panel can be closed and disposed on its own, so it is checked
                    // before being disposed again.
                    if (!_mPanelFlash.IsDisposed)
                    {
                        _mPanelFlash.Dispose();
                    }
                }

                if(_mFormMessaging != null)
                {
                    _mFormMessaging.Dispose();
                }


                if (_TTTHotKey != null)
                {
                    _TTTHotKey.Unregister();
                }

                if (_bririnexTrayIcon != null)
                {
                    _bririnexTrayIcon.Unload();
                }

                if(statusLightManager != null)
                {
                    statusLightManager.Disconnect();
                }
            }
        }

        /// <summary>
        /// The order matters. The state becomes Closing before settings are saved, and the Asterisk
        /// connection is logged off while the flash panel and messaging form still exist. Only
        /// after that are the static system event handlers removed and the forms disposed.
        /// </summary>
        public void Dispose()
        {
            // Set first, so that the SettingsSaving event raised by Save below does not trigger a
            // reinitialization. It also keeps UpdateTrayConnectionStatus from logging when the
            // tray icon is already gone.
            _applicationState = Enums.ApplicationState.Closing;

            My.MySettingsProperty.Settings.Save();

            // Disconnect runs SetApplicationStateConnected, which fires the OnAccountLogoff user
            // events and updates the flash panel. It must therefore come before Dispose(true)
            // disposes those forms.
            Disconnect();

            try
            {
                // SystemEvents events are static. Leaving these subscribed keeps the manager
                // reachable, and its handlers callable, after disposal.
                Microsoft.Win32.SystemEvents.SessionSwitch -= new Microsoft.Win32.SessionSwitchEventHandler(SystemEvents_SessionSwitch);
                Microsoft.Win32.SystemEvents.PowerModeChanged -= new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
            }
            catch(Exception)
            {
                My.MyLogManagerProperty.LogManager.WriteEntry("Unable to disconnect eventhandlers to SessionSwitch and/or PowerModeChanged, a restart is advised.");
            }

            Dispose(true);
            // Prevent finalization code for this object from executing a second time.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Signals MainForm Startup

        #region Initializers

        /// <summary>
        /// Creates what must exist before the main form loads. A database failure is logged; the
        /// call logger then stays null and the call-log form gets no data layer, which ShowCallLog
        /// tries to fill later.
        /// </summary>
        private void InitializeComponents()
        {
            // Every settings save now passes through NotifySaveConfig, which may rebuild the
            // hotkey, panels and connection.
            My.MySettingsProperty.Settings.SettingsSaving += new System.Configuration.SettingsSavingEventHandler(NotifySaveConfig);
            Microsoft.Win32.SystemEvents.SessionSwitch += new Microsoft.Win32.SessionSwitchEventHandler(SystemEvents_SessionSwitch);
            Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);

            cDatabase dbConnection = null;
            try
            {
                // GetCallLogDatabase throws when the data file cannot be created, and returns null
                // when the schema cannot be set up. Both cases end with dbConnection null here.
                dbConnection = GetCallLogDatabase();
            }
            catch(Exception ex)
            {
                My.MyLogManagerProperty.LogManager.WriteEntry("Error while retrieving call log database", "Exception: " + ex.ToString(), System.Diagnostics.EventLogEntryType.Warning);
                dbConnection = null;
            }

            //---Load CallLogger---
            if (bririnexCallLogger == null && dbConnection != null)
            {
                //Will only be executed once
                bririnexCallLogger = new CallLogger(dbConnection);
            }

            //---Load Callog form---

            if (!CheckFormAvailibility(formCallLog))
            {
                // This method is called only from the constructor, after formCallLog was set to
                // null, so the form is created here on every construction.
                formCallLog = new FormCallLog();
            }

            if (formCallLog != null && dbConnection != null)
            {
                // Without a database, the form keeps a null DataLayer, which ShowCallLog detects
                // and tries to fill.
                formCallLog.DataLayer = dbConnection;
            }

            //---/Load Callog form---
            //---/Load CallLogger---

            if (!CheckFormAvailibility(_mFormMessaging))
            {
                _mFormMessaging  = new FormMessaging();
            }


            //Own debugger
            if (_onScreenDebugger == null)
            {
                if (!CheckFormAvailibility(formHistoryDebug))
                {
                    formHistoryDebug = new FormDebugConsole();
                }

                // Built only when no debugger exists yet. The console form field is passed by
                // reference, so the logger works on this field itself.
                _onScreenDebugger = new BRIRINEXLogManager(new BRIRINEXDebugLogger(ref formHistoryDebug), false, true, true);
            }
        }
        
        /// <summary>
        /// Wires the handlers that the constructor and InitializeAfterConfig skipped by assigning
        /// backing fields. It dereferences the tray icon, hotkey, flash panel and messaging form,
        /// so LoadTrayManager and InitializeAfterConfig must have run first. SetMainformLoaded
        /// calls it after the latter.
        /// </summary>
        private void LoadEvents()
        {
            _bririnexTrayIcon.ClickedBalloon += new TrayManager.ClickedBalloonEventHandler(bririnexTrayIcon_ClickedBalloon);

            _TTTHotKey.HotkeyPressed += new Hotkey.HotkeyPressedEventHandler(TTTHotKey_HotkeyPressed);

            _managerContacts.LoadError += new Contacts.LoadErrorEventHandler(ManagerContacts_LoadError);

            _mPanelFlash.ClickedContact += new FrmFlashPanel.ClickedContactEventHandler(mPanelFlash_ClickedContact);
            _mFormMessaging.ClickedBalloon += new FormMessaging.ClickedBalloonEventHandler(mFormMessaging_ClickedBalloon);
        }

        /// <summary>
        /// Called once the main form has loaded. It applies settings and may auto-connect, marks
        /// the application Running, and then attaches handlers. Tray mouse-over is ignored until
        /// Running is set.
        /// </summary>
        public void SetMainformLoaded()
        {
            InitializeAfterConfig(false);

            _applicationState = Enums.ApplicationState.Running;

            LoadEvents();
        }

        /// <summary>
        /// Applies the current settings. With reinitialize false (first start), it creates the
        /// hotkey, the flash panel and the hidden forms, and may auto-connect. With true (after a
        /// settings save), it announces the reinit, re-registers the hotkey, refreshes the main
        /// form and cycles an open connection so new account data takes effect. Contacts are
        /// reloaded in both cases.
        /// </summary>
        public void InitializeAfterConfig(bool reinitialize)
        {
            String localAppName = My.MyProject.Application.Info.ProductName;

            if (reinitialize)
            {
                // Shown for 3 * Seconds, that is 3000 ms; the null argument attaches no click
                // data.
                _mFormMessaging.ShowBalloon(Enums.BalloonType.InfoBalloon, localAppName + " is reinitializing because of a configuration change. ", localAppName + " Reinitialize...", null, 3 * Seconds);
            }

            //Hotkey
            if (_TTTHotKey != null)
            {
                // Releases the old combination before the definition changes, so that the new one
                // can be registered below.
                _TTTHotKey.Unregister();
                // The key code and modifier flags come straight from settings; the stored integer
                // is cast to the Keys enumeration.
                _TTTHotKey.Hotkey = new HotkeyDefinition((Keys)My.MySettingsProperty.Settings.HotkeyKey, My.MySettingsProperty.Settings.HotkeyCtrl, My.MySettingsProperty.Settings.HotkeyAlt, My.MySettingsProperty.Settings.HotkeyShift);
            }
            else
            {
                _TTTHotKey = new Hotkey(localAppName + " Call Hotkey", new HotkeyDefinition((Keys)My.MySettingsProperty.Settings.HotkeyKey, My.MySettingsProperty.Settings.HotkeyCtrl, My.MySettingsProperty.Settings.HotkeyAlt, My.MySettingsProperty.Settings.HotkeyShift));
            }

            // An invalid definition is only logged, and the hotkey stays unregistered until a
            // later reinitialization, or until EditingHotkey registers it.
            if (_TTTHotKey.Hotkey.isValid)
            {
                _TTTHotKey.Register();
            }
            else
            {
                My.MyLogManagerProperty.LogManager.WriteEntry("Unable to register hotkey, because the hotkey is invalid.");
            }
            
            if (reinitialize)
            {
                My.MyProject.Forms.FormBRIRINEX.SetConfigLocation();
                My.MyProject.Forms.FormBRIRINEX.InitializeSuggestBox();
            }

            // Opacity and always-on-top are applied on every call, including the first start.
            My.MyProject.Forms.FormBRIRINEX.OpacityOnFocus = My.MySettingsProperty.Settings.OpacityFocus;
            My.MyProject.Forms.FormBRIRINEX.OpacityOnNonFocus = My.MySettingsProperty.Settings.OpacityNonFocus;
            My.MyProject.Forms.FormBRIRINEX.TopMost = My.MySettingsProperty.Settings.AlwaysOnTopIfOpened;

            FormBRIRINEX.UpdateContextMenu();

            // Creates the panel only if it was never created or has been disposed; LoadData then
            // refreshes it either way.
            if (!CheckFormAvailibility(_mPanelFlash))
            {
                _mPanelFlash = new FrmFlashPanel();
            }

            _mPanelFlash.LoadData();


            if (!reinitialize)
            {
                // Showing and hiding both forms once, on first start, creates their window handles
                // without leaving them visible.
                _mPanelFlash.Show();
                _mPanelFlash.Hide();

                _mFormMessaging.Show();
                _mFormMessaging.Hide();
            }

            if (reinitialize)
            {
                // Only a connection that is open right now is cycled; a closed or missing one
                // stays closed after a settings change.
                if ((_bririnexAsteriskConnection != null) && _bririnexAsteriskConnection.IsConnected())
                {
                    Disconnect();
                    // Processes pending window messages between logging off and connecting again.
                    System.Windows.Forms.Application.DoEvents();
                    // viaAutomatic is false here, so if the default account has vanished and no
                    // accounts remain, the user sees the message box.
                    Connect(false);
                }
            }
            else
            {
                // On first start, auto-connect happens only when the setting is on and at least
                // one account exists, which avoids Connect's no-account message.
                if (My.MySettingsProperty.Settings.AutoConnectOnStartup && SettingsAccountWrapper.GetAccountsCount() > 0)
                {
                    if ((_bririnexAsteriskConnection == null) || !_bririnexAsteriskConnection.IsConnected())
                    {
                        Connect();
                    }
                }
            }

            // Runs on every call, so contact data is read again after each settings change that
            // requires a reinit.
            _managerContacts.LoadContactsData();
        }

        #endregion

        #endregion

        /// <summary>
        /// Handles SettingsSaving. A save while Closing (from Dispose), or a save flagged by
        /// SaveNewMainformLocation, never reinitializes; other saves reinitialize only when
        /// SettingsChangeRequiresReinit is set. The move flag is cleared after one save, so it
        /// covers exactly one Save call.
        /// </summary>
        public void NotifySaveConfig(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((ApplicationState != Enums.ApplicationState.Closing) && (!_saveMove))
            {
                if (My.MySettingsProperty.Settings.SettingsChangeRequiresReinit)
                {
                    InitializeAfterConfig(true);
                }
            }

            if (_saveMove)
            {
                _saveMove = false;
            }
        }

        /// <summary>
        /// Asks the server for the current status through GetStatus, maps it to a tray icon, sets
        /// the icon and raises ConnectionStatusChanged. Busy shares the Connected icon. A status
        /// outside the five cases shows the Problem icon and is reported as NotLoggedIn.
        /// </summary>
        public void UpdateTrayConnectionStatus()
        {
            Enums.TrayIcon newTrayIcon;
            Enums.ApplicationStatus applicationStatus;
            // When connected, GetStatus sends up to two actions to Asterisk, so each tray refresh
            // costs network round trips.
            switch (GetStatus())
            {
                //TrayConnected
                case Enums.ApplicationStatus.LoggedIn:
                    newTrayIcon = Enums.TrayIcon.Connected;
                    applicationStatus = Enums.ApplicationStatus.LoggedIn;
                    break;
                case Enums.ApplicationStatus.NotLoggedIn:
                    newTrayIcon = Enums.TrayIcon.Disconnected;
                    applicationStatus = Enums.ApplicationStatus.NotLoggedIn;
                    break;
                case Enums.ApplicationStatus.Busy:
                    newTrayIcon = Enums.TrayIcon.Connected;
                    applicationStatus = Enums.ApplicationStatus.Busy;
                    break;
                case Enums.ApplicationStatus.InCall:
                    newTrayIcon = Enums.TrayIcon.InCall;
                    applicationStatus = Enums.ApplicationStatus.InCall;
                    break;
                case Enums.ApplicationStatus.Ringing:
                    newTrayIcon = Enums.TrayIcon.Ringing;
                    applicationStatus = Enums.ApplicationStatus.Ringing;
                    break;
                default:
                    newTrayIcon = Enums.TrayIcon.Problem;
                    applicationStatus = Enums.ApplicationStatus.NotLoggedIn;
                    break;
            }

            // Without a tray icon, nothing is raised. During shutdown this is expected and is not
            // logged.
            if (_bririnexTrayIcon == null)
            {
                if (_applicationState != Enums.ApplicationState.Closing)
                {
                    My.MyLogManagerProperty.LogManager.WriteEntry("Tray icon is gone, probably not good. Maybe attempt to reinitialize if this actually happens");
                }
            }
            else
            {
                _bririnexTrayIcon.SetTrayIcon(newTrayIcon);

                if (ConnectionStatusChanged != null)
                {
                    ConnectionStatusChanged(this, new Events.BRIRINEXStatusEventArgs(applicationStatus));
                }
            }
        }

        public Icon GetStaticIcon()
        {
            return My.Resources.Resources.ico_renronor;
        }

        /// <summary>
        /// With no status given, the status is queried from Asterisk through GetStatus.
        /// ExtensionStateChanged passes the state it already has, which avoids that query.
        /// </summary>
        public void UpdateStatusLight(Nullable<Enums.ApplicationStatus> status = null)
        {
            if (!status.HasValue)
            {
                status = GetStatus();
            }

            // status always has a value at this point, so GetValueOrDefault returns it.
            statusLightManager.ShowStatus(status.GetValueOrDefault());
        }

        /// <summary>
        /// Queries the extension's state from the server before updating the panel.
        /// </summary>
        private void UpdateFlashPanel(string extension)
        {
            UpdateFlashPanel(extension, GetExtensionState(extension));
        }

        /// <summary>
        /// Re-creates a disposed panel through the property, so ClickedContact gets wired, and
        /// loads its data before setting the state.
        /// </summary>
        private void UpdateFlashPanel(string extension, Enums.ApplicationStatus clientStatus)
        {
            if (!CheckFormAvailibility(_mPanelFlash))
            {
                mPanelFlash = new FrmFlashPanel();
                _mPanelFlash.LoadData();
            }

            _mPanelFlash.SetExtensionState(extension, clientStatus);
        }

        /// <summary>
        /// Builds a new Asterisk manager connection from the default call-out account and logs in.
        /// viaAutomatic true suppresses the no-account message box, as on resume after sleep. Any
        /// failure leaves _bririnexAsteriskConnection null, which the other methods treat as not
        /// connected. A successful login shows up later as the state manager's
        /// ConnectionStatusChanged event, not as a return value.
        /// </summary>
        public void Connect(bool viaAutomatic = false)
        {
            try
            {
                // When there is no default account, nothing happens beyond the optional message,
                // and any existing connection is kept.
                SettingsAccount defAcc = SettingsAccountWrapper.GetDefaultCalloutAccount();

                if (defAcc == null)
                {
                    if (SettingsAccountWrapper.GetAccountsCount() <= 0 && !viaAutomatic)
                    {
                        MessageBox.Show("No account has been found in the settings.\r\nPlease specify a new account in the configuration screen.", "No account specified", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // A connection that is still kept alive stops reconnecting and raising events
                    // before a new one takes its place.
                    if (_bririnexAsteriskConnection != null)
                    {
                        bririnexCurrentStateManager.Dispose();
                        _bririnexAsteriskConnection.Logoff();
                    }

                    // Host, port and credentials come from the account; nothing connects until
                    // Login below.
                    _bririnexAsteriskConnection = new ManagerConnection(defAcc.Server, defAcc.Port, defAcc.Username, defAcc.Password);

                    // Uses a comma as the separator when several channel variables go out in one
                    // action, as when SetupCall passes the BririnexOriginated and Test pair to the
                    // originate.
                    _bririnexAsteriskConnection.VAR_DELIMITER = new[] { ',' };

                    // All values are milliseconds: events wait 5 s, responses wait 2 s, and the
                    // keep-alive ping runs every second.
                    _bririnexAsteriskConnection.DefaultEventTimeout = 5000;
                    _bririnexAsteriskConnection.DefaultResponseTimeout = 2000;
                    _bririnexAsteriskConnection.FireAllEvents = true;
                    _bririnexAsteriskConnection.KeepAlive = true;
                    _bririnexAsteriskConnection.KeepAliveAfterAuthenticationFailure = false;
                    _bririnexAsteriskConnection.PingInterval = Seconds;
                    _bririnexAsteriskConnection.ReconnectIntervalFast = Seconds;
                    _bririnexAsteriskConnection.ReconnectIntervalMax = 5000;
                    _bririnexAsteriskConnection.ReconnectRetryFast = 5;
                    _bririnexAsteriskConnection.ReconnectRetryMax = 10;
                    _bririnexAsteriskConnection.SleepTime = 50;
                    _bririnexAsteriskConnection.UseASyncEvents = true;


                    //Setup the BRIRINEX - Asterisk Monitor
                    bririnexCurrentStateManager = new BRIRINEXStateManager(ref bririnexCallLogger, ref _bririnexAsteriskConnection);
                    // ListenAsterisk runs before Login, so the state manager's subscriptions are
                    // in place for the events that the login produces.
                    bririnexCurrentStateManager.ListenAsterisk();

                    if (_bririnexAsteriskConnection != null)
                    {
                        try
                        {
                            // The status light is connected only after Login returns without an
                            // exception.
                            _bririnexAsteriskConnection.Login();

                            statusLightManager.Connect();
                        }
                        catch (Exception ex)
                        {
                            // A failed login is logged, the half-open connection is logged off and
                            // the field is cleared, so IsConnected reports false and a later
                            // Connect starts fresh. The state manager created above stays
                            // assigned.
                            My.MyLogManagerProperty.LogManager.WriteEntry(ex.Message, ex.ToString(), EventLogEntryType.Error);
                            _bririnexAsteriskConnection.Logoff();
                            _bririnexAsteriskConnection = null;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Errors while reading the account or building the connection end the same way,
                // without a message.
                _bririnexAsteriskConnection = null;
            }
        }

        /// <summary>
        /// Logs off if the link is still up, then refreshes the tray and reports the account as
        /// disconnected. The connection object itself is kept, not cleared.
        /// </summary>
        public void Disconnect()
        {
            if (_bririnexAsteriskConnection != null)
            {
                if (_bririnexAsteriskConnection.IsConnected())
                {
                    _bririnexAsteriskConnection.Logoff();
                }

                UpdateTrayConnectionStatus();

                SetApplicationStateConnected(false, null);
            }
        }

        /// <summary>
        /// True only when a connection exists and the library reports it as connected.
        /// </summary>
        public bool IsConnected()
        {
            return (((_bririnexAsteriskConnection != null)) && _bririnexAsteriskConnection.IsConnected());
        }

        /// <summary>
        /// Hangs up a call over the manager connection. With a number, it first tries a channel
        /// pattern built from that number, then scans the live channels for one whose
        /// BririnexOriginated number part equals it. Without a number, it scans for a channel
        /// originated from the default account's extension. If the scan finds nothing, it hangs up
        /// channels named after the default extension. Every exception is swallowed, and nothing
        /// happens when not connected.
        /// </summary>
        public void EndCall(string numberParam = null)
        {
            if (_bririnexAsteriskConnection != null && _bririnexAsteriskConnection.IsConnected())
            {
                SettingsAccount defAccount = SettingsAccountWrapper.GetDefaultCalloutAccount();

                // One action object is reused; only its Channel changes between the attempts
                // below.
                HangupAction hangupCall = new HangupAction();

                try
                {
                    if (!string.IsNullOrEmpty(numberParam))
                    {
                        //try to determine who made the call, regex match: /^.*\/CALLNR-.*$/
                        // The number is escaped, so the link's text matches only itself.
                        hangupCall.Channel = string.Format("/^.*\\/{0}-.*$/", Regex.Escape(numberParam));
                        // A channel wrapped in slashes is taken by Asterisk's Hangup as a regular
                        // expression. For the number 0201234567, the pattern /^.*\/0201234567-.*$/
                        // matches a channel such as SIP/0201234567-00000012. The wait is up to
                        // 3000 ms.
                        ManagerResponse hangupResult = _bririnexAsteriskConnection.SendAction(hangupCall, 3 * Seconds);
                        // No channel named after the number: the originated channel is looked up
                        // by its BririnexOriginated variable below.
                        if (hangupResult.IsSuccess())
                        {
                            return;
                        }
                    }
                    {
                        //Gather active calls
                        CommandAction activeChannelsCallout = new CommandAction();
                        // A CLI command sent through the manager; its output lines arrive in the
                        // response's Result list.
                        activeChannelsCallout.Command = "core show channels";

                        // The cast expects a CommandResponse. Any other response throws and is
                        // swallowed by the outer catch, which also skips the fallback.
                        CommandResponse currentChannels = (CommandResponse)_bririnexAsteriskConnection.SendAction(activeChannelsCallout, 3 * Seconds);

                        // The summary line, for example "2 active channels", gives the count.
                        // Without that line the scan is skipped and only the fallback runs.
                        string channelCountOutput = currentChannels.Result.Where(x => x.Contains("active channels")).FirstOrDefault();
                        while (!string.IsNullOrEmpty(channelCountOutput))
                        {
                            // For "2 active channels", the replacement leaves "2 ", which is
                            // trimmed and parsed to 2.
                            int amountActiveChannels = int.Parse(channelCountOutput.Replace("active channels", "").Trim());

                            // Skip(1) passes over the header line, and Take limits the scan to the
                            // counted channel lines that follow it.
                            foreach (string channelLine in currentChannels.Result.Skip(1).Take(amountActiveChannels).ToList())
                            {
                                // The channel name is the first space-separated token, such as
                                // SIP/201-0000001a. Each channel costs one GetVar round trip to
                                // read its BririnexOriginated variable.
                                string channelID = channelLine.Split(' ').First();
                                string contextVariableOfChannel = GetVar("BririnexOriginated", channelID);
                                // BririnexOriginated holds "number:extension", as HandleCommandline
                                // builds it. For "0201234567:201", element 0 is the dialled number
                                // and element 1 is the caller's own extension. A channel without
                                // the variable gives null here, and the ?. operators make the
                                // comparisons below false instead of throwing; a value without a
                                // colon has no element 1, which ElementAtOrDefault makes null.
                                string[] contextVariables = contextVariableOfChannel?.Split(':');

                                if(!string.IsNullOrEmpty(numberParam))
                                {
                                    if (contextVariables?.ElementAt(0) == numberParam)
                                    {
                                        hangupCall.Channel = channelID;

                                        _bririnexAsteriskConnection.SendAction(hangupCall, 3 * Seconds);
                                        return;
                                    }
                                }
                                else
                                {
                                    if (contextVariables?.ElementAtOrDefault(1) == defAccount.Extension)
                                    {
                                        hangupCall.Channel = channelID;

                                        _bririnexAsteriskConnection.SendAction(hangupCall, 3 * Seconds);
                                        return;
                                    }
                                }
                            }

                            // The loop body runs at most once; this break ends it after one pass
                            // over the channels.
                            break;
                        }

                        //Fall back netting if context variable lookup is unavailable.
                        hangupCall.Channel = string.Format("/^.*\\/{0}-.*$/", defAccount.Extension);
                        _bririnexAsteriskConnection.SendAction(hangupCall, 3 * Seconds);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Reads a channel variable with a GetVar action, waiting up to 5000 ms. Returns null when
        /// not connected.
        /// </summary>
        public string GetVar(string key, string channelId)
        {
            if (_bririnexAsteriskConnection != null && _bririnexAsteriskConnection.IsConnected())
            {
                GetVarAction getVarAction = new GetVarAction();
                getVarAction.Channel = channelId;
                getVarAction.Variable = key;
                ManagerResponse res = _bririnexAsteriskConnection.SendAction(getVarAction, 5 * Seconds);
                
                string result = "";
                // TryGetValue assigns its out argument even when the key is missing, so a response
                // without a value attribute gives null, not the empty string set above.
                res.Attributes.TryGetValue("value", out result);
                return result;
            }

            return null;
        }

        /// <summary>
        /// Places an outgoing call from the default account's channel to a cleaned number, using a
        /// synchronous Originate. delayed is true only for the redial after a login, so that call
        /// cannot trigger another connect. It returns false early for an empty number or one that
        /// cleans to empty. When auto-connect on calling is on and no connection is open, it queues
        /// the number and starts Connect instead.
        /// </summary>
        public bool SetupCall(string phoneNumber, bool delayed = false, Dictionary<string, string> vars = null)
        {
            //booleans
            bool successfullOrNew = false;
            //strings
            string logMessage = "NR: " + phoneNumber + System.Environment.NewLine;

            #region Startup Connection
            if (My.MySettingsProperty.Settings.AutoConnectOnCalling)
            {
                if (_bririnexAsteriskConnection == null || !_bririnexAsteriskConnection.IsConnected())
                {
                    if (!delayed)
                    {
                        // Picked up by bririnexCurrentStateManager_ConnectionStatusChanged once the
                        // login succeeds, so it is queued before the connect raises that event.
                        // True here only means the call was queued, not that it was placed.
                        dialAfterConnect = phoneNumber;
                        Connect();
                        successfullOrNew = true;
                    }
                    else
                    {
                        // A delayed call that arrives without a connection is dropped rather than
                        // queued again.
                        successfullOrNew = false;
                    }
                    //(1)
                    return successfullOrNew;
                }
            }
            #endregion
            #region Cleaning

            if (String.IsNullOrEmpty(phoneNumber))
            {
                successfullOrNew = false;
                return successfullOrNew; //(2)
            }

            try
            {

                // Runs the account's cleaning rules; an exception from them lands in the outer
                // catch below.
                var phoneNumberClean = CleanPhoneNumber(phoneNumber);

                if (string.IsNullOrEmpty(phoneNumberClean))
                {
                    successfullOrNew = false;
                    return successfullOrNew; //(3)
                }

                #endregion
                #region Creating Originate Action

                // No call is made without a connection, or with one that is not connected; that
                // can happen here when auto-connect on calling is off.
                if (_bririnexAsteriskConnection != null)
                {
                    if (_bririnexAsteriskConnection.IsConnected())
                    {
                        SettingsAccount defAccount = SettingsAccountWrapper.GetDefaultCalloutAccount();

                        string extension = defAccount.Extension;
                        if (!extension.Contains("/"))
                        {
                            extension = "PJSIP/" + extension;
                        }
                        // A bare channel name gets the SIP technology prefix: "201" becomes
                        // "SIP/201", while "PJSIP/201" stays as it is. The Originate starts on
                        // this channel and continues to the cleaned number in the account's
                        // context, at priority 1.
                        string channel = defAccount.Channel;
                        if (!channel.Contains("/"))
                        {
                            channel = "SIP/" + channel;
                        }

                        
                        My.MyApplication.WriteToEventLog(EventLogEntryType.Information, "calling " + phoneNumberClean);
                        
                        OriginateAction originateCall = new OriginateAction();
                        
                        originateCall.Channel = channel;
                        originateCall.Context = defAccount.Context;
                        originateCall.Exten = phoneNumberClean;
                        originateCall.Priority = "1";
                        // The caller id, for example Call-0201234567, carries the dialled number.
                        originateCall.CallerId = "Call-" + phoneNumberClean;

                        // Extra channel variables, such as BririnexOriginated from
                        // HandleCommandline, which EndCall later reads back.
                        if(vars != null)
                        {
                            originateCall.SetVariables(vars);
                        }

                        // 30000 ms. With Async false, the same value is used below as the wait for
                        // the response, so SendAction can block for up to 30 s while the call is
                        // set up.
                        originateCall.Timeout = 30000; //timeout = 30 seconds
                        originateCall.Async = false;

                        if (My.MySettingsProperty.Settings.AutoPickupOnDial)
                        {
                            // Adds a SIP header through Asterisk's SIPADDHEADER variable. The
                            // double underscore prefix makes channels created from this one
                            // inherit the variable.
                            originateCall.SetVariable("__SIPADDHEADER51", "Call-Info: answer-after=0");
                        }
                        // The time of day plus the action's hash code, for example
                        // "143005.46104728". The same id goes to the call log and to the
                        // OnOriginated event parameters, which links them.
                        originateCall.ActionId = DateTime.UtcNow.ToString("HHmmss") + "." + originateCall.GetHashCode();
#endregion
#region Post creation
                        if (bririnexCallLogger != null)
                        {
                            // Logged before sending, so a failed originate still appears in the
                            // call log.
                            bririnexCallLogger.LogOriginate(originateCall);
                        }

                        #endregion

                        // OnOriginated user events fire before the call is sent, with the dialled
                        // number as the other party and the default extension as the own leg.
                        HandleUserAttachedEvents(Enums.SettingsBRIRINEXEventType.OnOriginated, defAccount, new UserAttachedEventParameters(new CallLeg(phoneNumberClean), new CallLeg(defAccount.Extension), -1, originateCall.ActionId, DateTime.Now));

                        try
                        {
                            // Blocks until Asterisk responds or the 30 s timeout passes.
                            ManagerResponse originateResult = _bririnexAsteriskConnection.SendAction(originateCall, originateCall.Timeout);
                            logMessage = "NR: " + phoneNumberClean + System.Environment.NewLine;
                            string notificationText = logMessage + "SRV: " + originateResult.Message;
                            My.MyApplication.WriteToEventLog(System.Diagnostics.EventLogEntryType.Warning, notificationText + originateResult.Response);


                            // Success or failure shows as an info or an error balloon carrying the
                            // server's message; the tags T0 and T1 tell the two apart.
                            if (originateResult.IsSuccess())
                            {
                                _mFormMessaging.ShowBalloon(Enums.BalloonType.InfoBalloon, notificationText, originateResult.Response, "T0", 3 * Seconds);
                            }
                            else
                            {
                                _mFormMessaging.ShowBalloon(Enums.BalloonType.ErrorBalloon, notificationText, originateResult.Response, "T1", 3 * Seconds);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors while sending are shown with tag T2 and written to the event
                            // log.
                            _mFormMessaging.ShowBalloon(Enums.BalloonType.ErrorBalloon, logMessage + ex.Message, ex.StackTrace + ex.ToString(), "T2", 3 * Seconds);
                            My.MyApplication.WriteToEventLog(ex);
                            successfullOrNew = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors before sending, such as a null cleaning rule list or a missing default
                // account, get tag T3.
                _mFormMessaging.ShowBalloon(Enums.BalloonType.ErrorBalloon, logMessage + ex.Message, ex.StackTrace + ex.ToString(), "T3", 3 * Seconds);
                My.MyApplication.WriteToEventLog(ex);
                successfullOrNew = false;
            }

            return successfullOrNew;
        }

        /// <summary>
        /// Applies the default account's cleaning rules in order, each to the output of the one
        /// before. Each rule is (isRegex, match, replacement). For example, a regex rule
        /// ("[^0-9+]", "") turns "+31 (20) 1234567" into "+31201234567", and a literal rule after
        /// it ("+31", "0") then gives "0201234567". Rules with an empty match are skipped but still
        /// counted in i.
        /// </summary>
        private string CleanPhoneNumber(string dirtyPhoneNumber)
        {
            List<Tuple<bool, string, string>> cleaningRules = SettingsAccountWrapper.GetCleaningRows(SettingsAccountWrapper.GetDefaultCalloutAccount());

            int i = 1;
            foreach (Tuple<bool, string, string> cleaningRule in cleaningRules) 
            {
                if (!string.IsNullOrEmpty(cleaningRule.Item2)) //Check "match value" for empty value
                {
                    if (cleaningRule.Item1) //regular expression
                    {
                        try
                        {
                            // A new Regex is built for each rule on each call; an invalid pattern
                            // throws here.
                            dirtyPhoneNumber = new Regex(cleaningRule.Item2).Replace(dirtyPhoneNumber, cleaningRule.Item3);
                        }
                        catch (Exception)
                        {
                            // A failing regex rule leaves the number unchanged and shows a 15 s
                            // warning naming the rule's 1-based position. The remaining rules
                            // still run.
                            _mFormMessaging.ShowBalloon(Enums.BalloonType.WarningBalloon, "Problem when processing row [" + i + "]", "Problem cleaning phonenumber", "RXNC_" + i, 15 * Seconds);
                        }
                    }
                    else //Change to Replace()
                    {
                        // Literal rules replace every occurrence, not only a prefix: the rule
                        // ("0", "") would remove all zeros.
                        string localReplaceValue = cleaningRule.Item3;

                        if(string.IsNullOrEmpty(localReplaceValue))
                        {
                            dirtyPhoneNumber = dirtyPhoneNumber.Replace(cleaningRule.Item2, "");
                        }
                        else
                        {
                            dirtyPhoneNumber = dirtyPhoneNumber.Replace(cleaningRule.Item2, localReplaceValue);
                        }                        
                    }
                }
                i++;
            }
            return dirtyPhoneNumber;
        }

        /// <summary>
        /// Turns the own extension's state text from GetExtensionState into an ApplicationStatus.
        /// The comparisons are case-sensitive. "In Use", "Ringing" and "Busy" map to their own
        /// statuses; any other text, such as "Idle", "", "Extension not found" or an "available"
        /// presence text, counts as LoggedIn.
        /// </summary>
        public Enums.ApplicationStatus GetStatus()
        {
            Enums.ApplicationStatus result;

            if (!(_bririnexAsteriskConnection is null))
            {
                if (_bririnexAsteriskConnection.IsConnected())
                {
                    string statusState = GetExtensionState();
                    if (string.Compare(statusState, "In Use", false) == 0)
                    {
                        result = Enums.ApplicationStatus.InCall;
                    }
                    else if(string.Compare(statusState, "Ringing", false) == 0)
                    {
                        result = Enums.ApplicationStatus.Ringing;
                    }
                    else if(string.Compare(statusState, "Busy", false) == 0)
                    {
                        result = Enums.ApplicationStatus.Busy;
                    }
                    else
                    {
                        result = Enums.ApplicationStatus.LoggedIn;
                    }

                    return result;
                }
            }

            result = Enums.ApplicationStatus.NotLoggedIn; // others are off then
            return result;
        }

        /// <summary>
        /// Applies a connect or disconnect to the account found for the connection. On connect, it
        /// ensures the flash panel, seeds each monitored extension's state with one ExtensionState
        /// query per extension, fires OnAccountConnected and raises LoggedIn. On disconnect, it
        /// fires OnAccountLogoff, marks the panel disconnected and raises NotLoggedIn. An unknown
        /// connection changes nothing.
        /// </summary>
        private void SetApplicationStateConnected(bool connected, BRIRINEXConnection connection)
        {
            SettingsAccount accountUsed = SettingsAccountWrapper.GetAccountByConnection(connection);

            if (accountUsed != null)
            {
                if (connected)
                {
                    if (!CheckFormAvailibility(_mPanelFlash))
                    {
                        mPanelFlash = new FrmFlashPanel();
                        _mPanelFlash.LoadData();
                    }

                    if (accountUsed.MonitoringExtensions != null)
                    {
                        foreach (SettingsMonitoringExtension extension in accountUsed.MonitoringExtensions)
                        {
                            // Initial seeding passes false as the third argument; later changes
                            // reach the panel through UpdateFlashPanel.
                            _mPanelFlash.SetExtensionState(extension.Extension, GetExtensionState(extension.Extension), false);
                        }
                    }

                    // Connection events carry no call, so the other party is empty and the time is
                    // DateTime.MinValue.
                    HandleUserAttachedEvents(Enums.SettingsBRIRINEXEventType.OnAccountConnected, accountUsed, new UserAttachedEventParameters(new CallLeg(""), new CallLeg(accountUsed.Extension), -1, "", DateTime.MinValue));

                    if (ConnectionStatusChanged != null)
                    {
                        ConnectionStatusChanged(this, new Events.BRIRINEXStatusEventArgs(Enums.ApplicationStatus.LoggedIn));
                    }
                }
                else
                {
                    HandleUserAttachedEvents(Enums.SettingsBRIRINEXEventType.OnAccountLogoff, accountUsed, new UserAttachedEventParameters(new CallLeg(""), new CallLeg(accountUsed.Extension), -1, "", DateTime.MinValue));

                    if(CheckFormAvailibility(_mPanelFlash))
                    {
                        _mPanelFlash.SetDisconnected(accountUsed);
                    }

                    if (ConnectionStatusChanged != null)
                    {
                        ConnectionStatusChanged(this, new Events.BRIRINEXStatusEventArgs(Enums.ApplicationStatus.NotLoggedIn));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the default account's state as display text. It gives "NotConnected" without an
        /// open link, and "" when the extension query fails or returns an unlisted status. It gives
        /// a presence text when presence overrides an idle-like state, and otherwise one of the
        /// mapped texts below. Two actions are sent, presence and then extension state, each
        /// waiting up to 1000 ms.
        /// </summary>
        private string GetExtensionState()
        {
            string result = "NotConnected";
            if (!(_bririnexAsteriskConnection is null))
            {
                if (_bririnexAsteriskConnection.IsConnected())
                {
                    result = "";
                    SettingsAccount defAccount = SettingsAccountWrapper.GetDefaultCalloutAccount();

                    string localPauseStatus = "";
                    // The presence of the default extension is asked first. A state that does not
                    // start with "available", in any letter case, becomes "Busy".
                    PresenceStateAction presenceAction = new PresenceStateAction(defAccount.Extension);
                    try
                    {
                        ManagerResponse localPresenceResponse = _bririnexAsteriskConnection.SendAction(presenceAction, 1 * Seconds);

                        // If the response has no state attribute, the out value becomes null and
                        // StartsWith throws. The catch then leaves the value null, so presence is
                        // ignored below.
                        localPresenceResponse.Attributes.TryGetValue("state", out localPauseStatus);
                        if (!localPauseStatus.StartsWith("available", StringComparison.OrdinalIgnoreCase))
                        {
                            localPauseStatus = "Busy";
                        }
                    }
                    catch(Exception)
                    {
                        //ignore it, as it is not fatal.
                    }

                    // The extension state is asked in the default account's own context, unlike
                    // GetExtensionState(string), which uses from-internal.
                    ExtensionStateAction extensionAction = new ExtensionStateAction();
                    extensionAction.Exten = defAccount.Extension;
                    extensionAction.Context = defAccount.Context;

                    ManagerResponse response;
                    //General response
                    try
                    {
                        response = _bririnexAsteriskConnection.SendAction(extensionAction, 1 * Seconds);
                    }
                    catch(Exception)
                    {
                        // A failed query returns "" rather than "NotConnected", and GetStatus
                        // counts "" as LoggedIn.
                        return "";
                    }

                    //ExtensionState(2) response which contains statusinfo
                    if (response is ExtensionStateResponse)
                    {
                        ExtensionStateResponse esr = (ExtensionStateResponse)response;

                        // Presence only overrides the phone state while the phone is idle-like. In
                        // Use, Busy, Unavailable, On Hold, Ringing and Ring-in-use always win over a
                        // pause.
                        if (!string.IsNullOrWhiteSpace(localPauseStatus))
                        { 
                            // Example: presence "away" has become "Busy". With the phone idle,
                            // "Busy" is returned and GetStatus reports Busy. With the phone in
                            // use, the switch below answers "In Use" instead.
                            if(esr.Status != (int) Enums.AsteriskStatusValues.Unavailable && esr.Status != (int) Enums.AsteriskStatusValues.Inuse && esr.Status != (int) Enums.AsteriskStatusValues.Busy
                                && esr.Status != (int) Enums.AsteriskStatusValues.OnHold && esr.Status != (int)Enums.AsteriskStatusValues.Ringing
                                && esr.Status != (int)Enums.AsteriskStatusValues.Ringinuse)
                            {
                                if ((localPauseStatus != null))
                                {
                                    return localPauseStatus;
                                }
                            }
                        }
                        //Unable to find the right status descriptions; these are some guesses
                        switch (esr.Status)
                        {
                            // Unavailable and OnHold both show as "In Use", and Ringinuse shows as
                            // "Ringing". "Extension not found" is not one of the texts GetStatus
                            // checks.
                            case (int)Enums.AsteriskStatusValues.Removed:
                                result = "Extension not found";
                                break;
                            case (int)Enums.AsteriskStatusValues.Not_Inuse:
                                result = "Idle";
                                break;
                            case (int)Enums.AsteriskStatusValues.Inuse:
                                result = "In Use";
                                break;
                            case (int)Enums.AsteriskStatusValues.Busy:
                                result = "Busy";
                                break;
                            case (int)Enums.AsteriskStatusValues.Unavailable:
                                result = "In Use";
                                break;
                            case (int)Enums.AsteriskStatusValues.Ringing:
                                result = "Ringing";
                                break;
                            case (int)Enums.AsteriskStatusValues.Ringinuse:
                                result = "Ringing";
                                break;
                            case (int)Enums.AsteriskStatusValues.OnHold:
                                result = "In Use";
                                break;
                            // Any other status keeps result at "", which GetStatus reads as
                            // LoggedIn.
                            default:
                                break;
                       }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Maps a monitored extension's state, looked up in the fixed from-internal context, to an
        /// ApplicationStatus for the flash panel. A failed query counts as LoggedIn, as does any
        /// status outside the cases below, Ringinuse included. Removed and Unavailable count as
        /// NotLoggedIn. A null connection throws inside the try, so it also yields LoggedIn.
        /// </summary>
        private Enums.ApplicationStatus GetExtensionState(string extension)
        {
            Enums.ApplicationStatus result;

            ExtensionStateAction extensionAction = new ExtensionStateAction();
            extensionAction.Exten = extension;
            extensionAction.Context = "from-internal";

            ManagerResponse response;
            //General response
            try
            {
                response = _bririnexAsteriskConnection.SendAction(extensionAction, 1 * Seconds);
            }
            catch (Exception)
            {
                return Enums.ApplicationStatus.LoggedIn;
            }

            //ExtensionState(2) response which contains statusinfo
            if (response is ExtensionStateResponse)
            {
                ExtensionStateResponse esr = (ExtensionStateResponse)response;

                switch (esr.Status)
                {
                    case (int)Enums.AsteriskStatusValues.Removed:
                        return Enums.ApplicationStatus.NotLoggedIn;
                    case (int)Enums.AsteriskStatusValues.Not_Inuse:
                        return Enums.ApplicationStatus.LoggedIn;
                    case (int)Enums.AsteriskStatusValues.Inuse:
                        return Enums.ApplicationStatus.InCall;
                    case (int)Enums.AsteriskStatusValues.Busy:
                        return Enums.ApplicationStatus.Busy;
                    case (int)Enums.AsteriskStatusValues.Unavailable:
                        return Enums.ApplicationStatus.NotLoggedIn;
                    case (int)Enums.AsteriskStatusValues.Ringing:
                        return Enums.ApplicationStatus.Ringing;
                    case (int)Enums.AsteriskStatusValues.OnHold:
                        return Enums.ApplicationStatus.InCall;
                }
            }

            result = Enums.ApplicationStatus.LoggedIn;

            return result;
        }

        /// <summary>
        /// Sends a QueuePause action to pause or unpause the default extension. A bare extension
        /// becomes a Local channel: "201" gives the interface "local/201@from-internal/n", and
        /// "PJSIP/201" gives "PJSIP/201@from-internal/n". No queue is named. Returns true once the
        /// action is sent, whatever the server answers, and false when not connected.
        /// </summary>
        private bool SetPauseStatus(bool setPauze)
        {
            if (_bririnexAsteriskConnection != null && _bririnexAsteriskConnection.IsConnected())
            {
                SettingsAccount defAccount = SettingsAccountWrapper.GetDefaultCalloutAccount();

                string extension = defAccount.Extension;

                if (!extension.Contains("/"))
                {
                    extension = "local/" + extension;
                }

                QueuePauseAction qpAction = new QueuePauseAction();
                qpAction.Interface = extension + "@from-internal/n";
                qpAction.Paused = setPauze;
                // Sent without a timeout argument, so the connection's default response timeout
                // applies.
                _bririnexAsteriskConnection.SendAction(qpAction);

                return true;
            }

            return false;
        }

        #region Commandline actions
        //Grabs commandline
        public void StartupBRIRINEX(ReadOnlyCollection<string> commandlineArguments, bool isFirstInstance)
        {
            // isFirstInstance is not used; every start hands its arguments to HandleCommandline.
            HandleCommandline(commandlineArguments);
        }

        /// <summary>
        /// Handles a callto: or tel: link passed as the first command-line argument; later
        /// arguments are ignored. Nothing happens unless a connection is open or auto-connect on
        /// startup is on. "hangup" ends the own call and "hangup/&lt;number&gt;" ends the call to
        /// that number. While in a call, any other argument ends the call. Otherwise the number is
        /// dialled or, when there is no connection object yet, queued.
        /// </summary>
        private void HandleCommandline(ReadOnlyCollection<string> commandlineArguments)
        {
            if (commandlineArguments != null && commandlineArguments.Count > 0)
            {
                if ((_bririnexAsteriskConnection != null && _bririnexAsteriskConnection.IsConnected()) || My.MySettingsProperty.Settings.AutoConnectOnStartup)
                {
                    //Handle URL request with call as main function OR context function//
                    //Gather context from URL
                    string callNumberToProcess = commandlineArguments[0];

                    if (callNumberToProcess.ToLower().StartsWith("callto:"))
                    {
                        // ToLower applies to the whole argument, and Replace removes every
                        // "callto:", not only the leading one.
                        callNumberToProcess = callNumberToProcess.ToLower().Replace("callto:", "");
                    }
                    else if (callNumberToProcess.ToLower().StartsWith("tel:"))
                    {
                        callNumberToProcess = callNumberToProcess.ToLower().Replace("tel:", "");
                    }


                    //Just incase, clean up the command, to remove junk.
                    if (callNumberToProcess.StartsWith("//"))
                    {
                        callNumberToProcess = callNumberToProcess.Remove(0, "//".Length);
                    }

                    if (callNumberToProcess.EndsWith("/"))
                    {
                        callNumberToProcess = callNumberToProcess.Remove(callNumberToProcess.Length - "/".Length, "/".Length);
                    }

                    //Similarly, cancel any call
                    if (callNumberToProcess.Equals("hangup", StringComparison.OrdinalIgnoreCase))
                    {
                        EndCall();
                        return;
                    }
                    if (callNumberToProcess.StartsWith("hangup/", StringComparison.OrdinalIgnoreCase))
                    {
                        // The part after hangup/ goes to EndCall, which compares it with the
                        // number in BririnexOriginated; "callto:hangup/0201234567" ends the call
                        // placed to 0201234567.
                        EndCall(callNumberToProcess.ToLower().Replace("hangup/", ""));
                        return;
                    }

                    //Considered a generic cancel/end button

                    if (GetStatus() == Enums.ApplicationStatus.InCall)
                    {
                        // While the own extension is in a call, any link acts as a hang-up,
                        // whatever number it carries.
                        EndCall();
                        return;
                    }

                    //So it is a call command
                    if (_bririnexAsteriskConnection == null)
                    {
                        // On a first start the connection is made later, in Load: the number is
                        // dialled once it is logged in.
                        dialAfterConnect = callNumberToProcess;
                        return;
                    }
                    // The account is looked up by the connection's host and port, so its extension
                    // can go into the variable below.
                    SettingsAccount settingsOfAccount = SettingsAccountWrapper.GetAccountByConnection(new BRIRINEXConnection(_bririnexAsteriskConnection.Hostname, _bririnexAsteriskConnection.Port));
                    // Example: number 0201234567 from account extension 201 sets
                    // BririnexOriginated to "0201234567:201", which EndCall uses to find this
                    // call's channel.
                    SetupCall(callNumberToProcess, false, new Dictionary<string, string> { { "BririnexOriginated", string.Format("{0}:{1}", callNumberToProcess, settingsOfAccount.Extension) }, { "Test", "FromBRIRINEX" } });
                }
            }
        }
        #endregion


        #region Start and Exit ... Hide and Show

        /// <summary>
        /// Exiting goes through the full Dispose sequence, which saves settings and logs off.
        /// </summary>
        public void ExitBRIRINEX()
        {
            Dispose();
        }

        public void HideBRIRINEX()
        {
           My.MyProject.Forms.FormBRIRINEX.Hide();
        }

        /// <summary>
        /// Shows the main form with the given text placed in the dial box, such as the text the
        /// hotkey grabbed.
        /// </summary>
        public void ShowBRIRINEX(String prefillDialBox = "")
        {
            My.MyProject.Forms.FormBRIRINEX.Show();
            My.MyProject.Forms.FormBRIRINEX.SetPhoneNumber(prefillDialBox);
            My.MyProject.Forms.FormBRIRINEX.ShowThisForm();
            My.MyProject.Forms.FormBRIRINEX.Activate();
        }
        public bool BringToFrontOnStart
        {
            get
            {
                return My.MySettingsProperty.Settings.ShowBRIRINEXOnStart;
            }
        }

        #endregion

        /// <summary>
        /// The configuration form is built once and reused. Its hotkey-editing and save-warning
        /// events are wired when it is created, so a re-created form gets them again.
        /// </summary>
        public void ShowSettings()
        {
            if (!CheckFormAvailibility(_formConfiguration))
            {
                _formConfiguration = new FormConfiguration();
                _formConfiguration.HotkeyEditing += new FormConfiguration.HotkeyEditingEventHandler(EditingHotkey);
                _formConfiguration.WarningDuringSave += new FormConfiguration.WarningDuringSaveEventHandler(WarningWhileSavingSettings);
            }

            _formConfiguration.Show();
        }

        /// <summary>
        /// Shows the call log, retrying the database once if the form has no data layer yet. A form
        /// without a data layer is still shown, after a 15 s error balloon.
        /// </summary>
        public void ShowCallLog()
        {
            if(!CheckFormAvailibility(formCallLog))
            {
                formCallLog = new FormCallLog();
            }

            if(formCallLog == null)
            {
                _mFormMessaging.ShowBalloon(Enums.BalloonType.ErrorBalloon, "Call Log is unavailable. No SQLite connection!", "Callog is not available", "CLNSQL", 15 * Seconds);
                return;
            }

            if (formCallLog.DataLayer == null)
            {
                formCallLog.DataLayer = GetCallLogDatabase();
            }

            if (formCallLog.DataLayer == null)
            {
                _mFormMessaging.ShowBalloon(Enums.BalloonType.ErrorBalloon, "Call Log is unavailable. Incoming and outgoing calls might not be stored!", "CallLog could not be initialized", "CLIF", 15 * Seconds);
            }

            formCallLog.Show();
        }

        /// <summary>
        /// Picks the directory for data.dat. The DatabaseFileLocation setting is used when
        /// File.Exists finds it; otherwise the default folder from GetDefaultDatabaseFileLocation
        /// is used, which may create it.
        /// </summary>
        private  String GetDatabaseLocation(bool createIfNotExist=true)
        {
            String localDBLocation = String.Empty;

            if(!String.IsNullOrEmpty(My.MySettingsProperty.Settings.DatabaseFileLocation))
            {
                if(File.Exists(My.MySettingsProperty.Settings.DatabaseFileLocation))
                {
                    localDBLocation = My.MySettingsProperty.Settings.DatabaseFileLocation;
                }
            }

            if(String.IsNullOrEmpty(localDBLocation))
            {
                return GetDefaultDatabaseFileLocation(createIfNotExist);
            }
            else
            {
                return localDBLocation;
            }
        }

        /// <summary>
        /// Builds &lt;base&gt;\&lt;company&gt;\&lt;assembly&gt;, where the base is the roaming
        /// application-data folder for administrators and the Documents folder for other users. A
        /// company named "Example Co" becomes "Example_Co". Missing folders are created unless
        /// createIfNotExist is false; then the empty string is returned at the first missing level.
        /// </summary>
        private String GetDefaultDatabaseFileLocation(bool createIfNotExist=true)
        {
            string fileSaveLocation = String.Empty;

            if (UACSecurity.IsAdmin())
            {
                fileSaveLocation = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            }
            else
            {
                fileSaveLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            var companyNameSafe = GetSafeDirectoryName(My.MyProject.Application.Info.CompanyName).Replace(" ", "_");
            var assemblyNameSafe = GetSafeDirectoryName(My.MyProject.Application.Info.AssemblyName);


            if (System.IO.Directory.Exists(fileSaveLocation + @"\" + companyNameSafe))
            {
                fileSaveLocation = fileSaveLocation + "\\" + companyNameSafe;
            }
            else
            {
                if(!createIfNotExist)
                {
                    return string.Empty;
                }
                fileSaveLocation = System.IO.Directory.CreateDirectory(fileSaveLocation + @"\" + companyNameSafe).FullName;
            }

            if (System.IO.Directory.Exists(fileSaveLocation + @"\" + assemblyNameSafe))
            {
                fileSaveLocation = fileSaveLocation + "\\" + assemblyNameSafe;
            }
            else
            {
                if (!createIfNotExist)
                {
                    return string.Empty;
                }
                fileSaveLocation = System.IO.Directory.CreateDirectory(fileSaveLocation + @"\" + assemblyNameSafe).FullName;
            }

            return fileSaveLocation;
        }

        /// <summary>
        /// Lets callers learn the location without creating folders. The result is empty when the
        /// default folders do not exist yet.
        /// </summary>
        public String GetDatabaseFileLocationNotCreate()
        {
            return GetDatabaseLocation(false);
        }

        /// <summary>
        /// Removes only the characters listed by Path.GetInvalidPathChars; the rest of the name is
        /// kept as it is.
        /// </summary>
        private string GetSafeDirectoryName(string unsafeName)
        {
            string safeName = unsafeName;

            foreach(char invalid in Path.GetInvalidPathChars())
            {
                safeName = safeName.Replace(invalid.ToString(), "");
            }

            return safeName;
        }


        /// <summary>
        /// Opens the SQLite call log at &lt;location&gt;\data.dat, creating the file, the tables
        /// and the StateInfo defaults as needed. Returns null when no location is found or when
        /// either script fails, and throws when the file cannot be created.
        /// </summary>
        private cDatabase GetCallLogDatabase()
        {
            cDatabase db = new cDatabase(My.MyProject.Application.Info.ProductName + " SQLite Database");

            string dataPath = string.Empty;

            string localDBLocation = GetDatabaseLocation(true);

            if (!String.IsNullOrEmpty(localDBLocation))
            {
                dataPath = localDBLocation + @"\data.dat";

                db.CreateConnectionString(dataPath);

                bool databaseFileAvailable;

                if (!File.Exists(dataPath))
                {
                    try
                    {
                        File.Create(dataPath).Dispose(); //Force the system to release its spot on the file.
                    }
                    catch(Exception)
                    {
                        // This exception reaches the callers: InitializeComponents catches it,
                        // while the call from ShowCallLog has no catch.
                        throw new Exception("Unable to create SQLite database");
                    }

                    // A newly created file is empty, so the tables are created below.
                    databaseFileAvailable = false;
                }
                else
                {
                    // For an existing file, the tables are created only when the count query finds
                    // no table named like the logged-calls table.
                    databaseFileAvailable = db.GetFirstField<int>(My.Resources.Resources.SQL_SELECT_COUNT_TablesNamedLoggedCalls) >= 1;
                }

                if (!databaseFileAvailable)
                {
                    try
                    {
                        db.ExecuteNonQuery(My.Resources.Resources.SQL_Create_AllTables, true);
                    }
                    catch (Exception ex)
                    {
                        My.MyLogManagerProperty.LogManager.WriteEntry("SQLite database cannot be initialized","Exception: "+ ex.ToString() + ". Create script: " + My.Resources.Resources.SQL_Create_AllTables, EventLogEntryType.Warning);
                        db = null;
                    }
                }

                //Check for stateinfo table with values
                if (db != null)
                {
                    // Fewer than three StateInfo rows triggers the reset script, for new and
                    // existing files alike.
                    if (db.GetFirstField<int>(My.Resources.Resources.SQL_SELECT_COUNT_StateInfoRecords) < 3)
                    {
                        try
                        {
                            db.ExecuteNonQuery(My.Resources.Resources.SQL_RESET_StateInfo, true);
                        }
                        catch (Exception ex)
                        {
                            My.MyLogManagerProperty.LogManager.WriteEntry("Unable to fill default values for StateInfo", "Exception: " + ex.ToString() + ". Reset script: " + My.Resources.Resources.SQL_RESET_StateInfo, EventLogEntryType.Warning);
                            db = null;
                        }
                    }
                }

                return db;
            }
            else
            {
                My.MyLogManagerProperty.LogManager.WriteEntry("SQLite database cannot be located or created", "Unable to get database location", EventLogEntryType.Warning);
                return null;
            }
        }

        /// <summary>
        /// ShowHistory and ShowDebug share one console form and differ only in the tab they select.
        /// </summary>
        public void ShowHistory()
        {
            if (!CheckFormAvailibility(formHistoryDebug))
            {
                formHistoryDebug = new FormDebugConsole();
            }

            formHistoryDebug.Show();
            formHistoryDebug.tcTabs.SelectTab(formHistoryDebug.tpHistory);
        }

        public void ShowDebug()
        {
            if (!CheckFormAvailibility(formHistoryDebug))
            {
                formHistoryDebug = new FormDebugConsole();
            }

            formHistoryDebug.Show();
            formHistoryDebug.tcTabs.SelectTab(formHistoryDebug.tpDebug);
        }

        public void ShowAbout()
        {
            if (!CheckFormAvailibility(formAbout))
            {
                formAbout = new FormAbout();
            }

            formAbout.Show();
        }

        /// <summary>
        /// A form counts as usable only when it exists and is neither disposed nor being disposed.
        /// Closing a modeless form disposes it, and the Show methods then create a new one.
        /// </summary>
        private bool CheckFormAvailibility(Form formToCheck)
        {
            return formToCheck != null && !formToCheck.IsDisposed && !formToCheck.Disposing;
        }

        /// <summary>
        /// Creates the tray icon in its disconnected look, with the given context menu. It assigns
        /// the backing field, so the property setter's wiring does not run: clicks and mouse-over
        /// are wired here, and the balloon click in LoadEvents. A tray click runs both
        /// ClickedTrayIcon handlers in the order added, the settings window first and then the main
        /// form.
        /// </summary>
        public void LoadTrayManager(ContextMenuStrip cmIconMenuStrip)
        {
            _bririnexTrayIcon = new TrayManager(Enums.TrayIcon.Disconnected, true);
            _bririnexTrayIcon.LoadContextMenu(cmIconMenuStrip);
            _bririnexTrayIcon.ClickedTrayIcon += new TrayManager.ClickedTrayIconEventHandler(BririnexTrayIcon_ClickedTrayIcon);
            _bririnexTrayIcon.ClickedTrayIcon += new TrayManager.ClickedTrayIconEventHandler((sender, e) => bririnexTrayIcon_ClickedTrayIcon());
            _bririnexTrayIcon.MouseEnteredTrayIcon += new TrayManager.MouseEnteredTrayIconEventHandler((sender, e) => bririnexTrayIcon_MouseEntered());
        }

        private void BririnexTrayIcon_ClickedTrayIcon(object sender, EventArgs e)
        {
            ShowSettings();
        }


        #region Diagnose and repair(?)

        public bool DoDiagnosticsAndRestore()
        {
            return true;
        }

        #endregion


        /// <summary>
        /// The filter string is passed unchanged to Contacts.GetContacts.
        /// </summary>
        public DataTable GetContacts(string filter = "")
        {
            return _managerContacts.GetContacts(filter);
        }

        /// <summary>
        /// Locking or unlocking the Windows session fires the matching user events of the default
        /// account; other switch reasons are only logged.
        /// </summary>
        private void SystemEvents_SessionSwitch(object sender, Microsoft.Win32.SessionSwitchEventArgs e)
        {
            My.MyLogManagerProperty.LogManager.WriteEntry("Incomming sessionswitch event: [" + e.Reason.ToString() + "]");

            switch (e.Reason)
            {
                case Microsoft.Win32.SessionSwitchReason.SessionLock:
                    HandleUserAttachedEvents(Enums.SettingsBRIRINEXEventType.OnSessionLock);
                    break;
                case Microsoft.Win32.SessionSwitchReason.SessionUnlock:
                    HandleUserAttachedEvents(Enums.SettingsBRIRINEXEventType.OnSessionUnlock);
                    break;
            }
        }

        private bool _spmWasConnectedBeforeSuspend = false;
        /// <summary>
        /// On suspend, remembers whether the link was up. On resume, reconnects only if it was up
        /// and auto-connect on startup is on, using Connect(true), which suppresses the no-account
        /// message box. The flag is not reset after resume, so it holds the value from the last
        /// suspend that had a connection object.
        /// </summary>
        private void SystemEvents_PowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
        {
            switch (e.Mode)
            {
                case Microsoft.Win32.PowerModes.Suspend:
                    if(_bririnexAsteriskConnection != null)
                    {
                        _spmWasConnectedBeforeSuspend = _bririnexAsteriskConnection.IsConnected();
                    }
                    break;
                case Microsoft.Win32.PowerModes.Resume:
                    if(_spmWasConnectedBeforeSuspend && My.MySettingsProperty.Settings.AutoConnectOnStartup)
                    {
                        Connect(true);
                    }
                    break;
            }
        }

        #region TrayIconHandling
        /// <summary>
        /// A tray balloon click carries no call data, so both balloon user-event types fire for the
        /// default account, with no parameters.
        /// </summary>
        private void bririnexTrayIcon_ClickedBalloon(object sender, TallaLor.BalloonEventArgs e)
        {
            HandleUserAttachedEvents(Enums.SettingsBRIRINEXEventType.OnBalloonClickOnRing);
            HandleUserAttachedEvents(Enums.SettingsBRIRINEXEventType.OnBalloonClickOnOutgoingCall);
        }

        private void bririnexTrayIcon_ClickedTrayIcon()
        {
            ShowBRIRINEX();
        }

        /// <summary>
        /// Before SetMainformLoaded the panel may not exist yet, so mouse-over is ignored until the
        /// state is Running.
        /// </summary>
        private void bririnexTrayIcon_MouseEntered()
        {
            if(ApplicationState == Enums.ApplicationState.Running)
            {
                foreach (SettingsAccount account in SettingsAccountWrapper.GetAccounts())
                {
                    if (account.MonitoringExtensions.Length > 0)
                    {
                        // The panel opens once, and only if some account watches extensions.
                        _mPanelFlash.ShowMe(true, 2 * Seconds);
                        break;
                    }
                }
            }
        }

        private void bririnexTrayIcon_MouseLeft()
        {
        }
        #endregion

        /// <summary>
        /// A contacts loading error appears as a 3 s error balloon.
        /// </summary>
        private void ManagerContacts_LoadError(string message)
        {
            _mFormMessaging.ShowBalloon(Enums.BalloonType.ErrorBalloon, message, "Error while loading contacts data", null, 3 * Seconds);
        }

        /// <summary>
        /// Balloons whose data is a postponed user event, such as the dial and ringing balloons,
        /// replay that event when clicked. String tags and null data are ignored.
        /// </summary>
        private void mFormMessaging_ClickedBalloon(object sender, object balloonData)
        {
            if(balloonData != null)
            {
                if(balloonData is UserAttachedEventPostponedHandler)
                {
                    HandleUserAttachedEvents((UserAttachedEventPostponedHandler)balloonData);
                }
            }
        }

        /// <summary>
        /// Unpacks the stored event type, account and parameters for the overload below.
        /// </summary>
        private void HandleUserAttachedEvents(UserAttachedEventPostponedHandler ppuaeh)
        {
            HandleUserAttachedEvents(ppuaeh.EventType, ppuaeh.Account, ppuaeh.Parameters);
        }

        /// <summary>
        /// Runs every enabled definition of the account whose type matches, in list order. A null
        /// account means the default call-out account; without one, nothing runs. URIs starting
        /// with # are internal commands: #PAUSE and #UNPAUSE, in any letter case, call
        /// SetPauseStatus, and other # commands do nothing. All other URIs go to
        /// UserAttachedEventHelper.FireEvent, which receives the parameters and account by
        /// reference.
        /// </summary>
        private void HandleUserAttachedEvents(Enums.SettingsBRIRINEXEventType eventType, SettingsAccount account = null, UserAttachedEventParameters parameters = null)
        {
            if (Information.IsNothing(account))
            {
                account = SettingsAccountWrapper.GetDefaultCalloutAccount();
                if (Information.IsNothing(account))
                {
                    return;
                }
            }

            if (!Information.IsNothing(account.EventCatchList)) 
            {
                foreach(UserAttachedEventDefinition definition in account.EventCatchList)
                {
                    if(definition.Enabled && definition.EventType == eventType)
                    {
                        if(definition.URI.StartsWith("#"))
                        {
                            string s = definition.URI.ToUpper();

                            switch (s)
                            {
                                case "#PAUSE":
                                    SetPauseStatus(true);
                                    break;
                                case "#UNPAUSE":
                                    SetPauseStatus(false);
                                    break;
                            }
                        }
                        else
                        {
                            UserAttachedEventHelper.FireEvent(definition, ref parameters, ref account);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A flash-panel contact click dials the clicked extension through SetupCall, without extra
        /// variables.
        /// </summary>
        private void mPanelFlash_ClickedContact(object sender, ContactClickedEventArgs e)
        {
            SetupCall(e.Extension);
        }

        /// <summary>
        /// The flag makes the settings save triggered by a window move skip reinitialization; see
        /// NotifySaveConfig.
        /// </summary>
        public void SaveNewMainformLocation()
        {
            _saveMove = true;
            My.MySettingsProperty.Settings.Save();
        }

        #region Testing Methods
        public void TestReloadContacts()
        {
            _managerContacts.LoadContactsData();
        }

        public void TestBloon(int i)
        {
            switch(i)
            {
                case 0:
                    _mFormMessaging.ShowBalloon(Enums.BalloonType.InfoBalloon, "Informative balloon", "Balloon tester", "T0");
                    break;
                case 1:
                    _mFormMessaging.ShowBalloon(Enums.BalloonType.WarningBalloon, "Warning balloon", "Balloon tester", "T1");
                    break;
                case 2:
                    _mFormMessaging.ShowBalloon(Enums.BalloonType.ErrorBalloon, "Error balloon", "Balloon tester", "T2");
                    break;
                case 3:
                    _mFormMessaging.ShowBalloon(Enums.BalloonType.GenericBalloon, "Default balloon", "Balloon tester", "T3");
                    break;
                default:
                    _mFormMessaging.ShowBalloon(Enums.BalloonType.GenericBalloon, "Default balloon (Or not specified)", "Balloon tester", "TX");
                    break;
            }
        }

        /// <summary>
        /// Fills an empty title from the product name and the balloon type; an error balloon, for
        /// example, gets "&lt;product&gt; error". GenericBalloon and other types keep just the
        /// product name, with the trailing space trimmed.
        /// </summary>
        public void ShowBalloon(Enums.BalloonType balloonType, string balloonText, string balloonTitle = "", string balloonTag = "")
        {
            if(string.IsNullOrEmpty(balloonTitle))
            {
                balloonTitle = My.MyProject.Application.Info.ProductName + " ";

                switch(balloonType)
                {
                    case Enums.BalloonType.InfoBalloon:
                        balloonTitle += "info";
                        break;
                    case Enums.BalloonType.WarningBalloon:
                        balloonTitle += "warning";
                        break;
                    case Enums.BalloonType.ErrorBalloon:
                        balloonTitle += "error";
                        break;
                }

                balloonTitle = balloonTitle.Trim();
            }

            _mFormMessaging.ShowBalloon(balloonType, balloonText, balloonTitle, balloonTag);
        }
        #endregion

        /// <summary>
        /// Releases the hotkey's keys, reads the globally selected text through ClipboardHelper,
        /// then dials it directly or shows it in the dial box, depending on HotkeyDirectDial. A
        /// read error is logged and nothing else happens.
        /// </summary>
        private void TTTHotKey_HotkeyPressed()
        {
            //Make sure every single key of the hotkey is unpressed, before sending the signal to the copy method
            _TTTHotKey.PreReleaseHotkeyKeys();

            string text;
            try
            {
                text = ClipboardHelper.getGlobalSelectedText();
            }
            catch(Exception ex)
            {
                //Unable to read selected text from external application
                My.MyLogManagerProperty.LogManager.WriteEntry("Error while grabbing global selected text.", "Unable to read text from external application to clipboard. Exception: " + ex.ToString(), EventLogEntryType.Warning);
                return;
            }

            My.MyApplication.WriteToEventLog(EventLogEntryType.Information, "GOT HOTKEY WITH RAW: " + text);

            if (My.MySettingsProperty.Settings.HotkeyDirectDial)
            {
                // The raw text goes to SetupCall, whose cleaning rules turn it into a number to
                // dial.
                SetupCall(text);
            }
            else
            {
                ShowBRIRINEX(text);
            }
        }

        public void RefreshConnectionState()
        {
            UpdateTrayConnectionStatus();
        }

        /// <summary>
        /// Called by the configuration form while it edits the hotkey. Unregistering lets the
        /// combination be typed without placing a call, and the hotkey is registered again when
        /// editing ends, whether it changed or not.
        /// </summary>
        private void EditingHotkey(object sender, bool nowEditing)
        {
            if(nowEditing)
            {
                _TTTHotKey.Unregister();
            }
            else
            {
                _TTTHotKey.Register();
            }
        }
        
        #region BririnexStateManager handlers
        /// <summary>
        /// Handles the state manager's connection event. The account is found from the host and
        /// port of the triggering event, falling back to the current connection. The account state
        /// is then applied, a queued number is dialled on connect, and the tray and status light
        /// are refreshed.
        /// </summary>
        private void bririnexCurrentStateManager_ConnectionStatusChanged(object sender, Events.StateManager.ConnectionStatusChangedEventArgs e)
        {
            BRIRINEXConnection eventConnection = null;
            if(e.TriggeringEvent != null)
            {
                try
                {
                    // Reading the event source can throw, for example when it is missing; the
                    // fallback below covers that case.
                    eventConnection = new BRIRINEXConnection(e.TriggeringEvent.Source.Hostname, e.TriggeringEvent.Source.Port);
                }
                catch(Exception)
                {
                    eventConnection = null;
                }
            }

            if (eventConnection == null && _bririnexAsteriskConnection != null) //also check if in the account list
            {
                eventConnection = new BRIRINEXConnection(_bririnexAsteriskConnection.Hostname, _bririnexAsteriskConnection.Port);
            }

            SetApplicationStateConnected(e.ConnectionState, eventConnection);

            if (e.ConnectionState && dialAfterConnect != null && !String.IsNullOrEmpty(dialAfterConnect))
            {
                string connectDial = dialAfterConnect;
                // Cleared before dialling, so the number is dialled once even if SetupCall fails.
                // delayed true keeps SetupCall from queueing it again.
                dialAfterConnect = String.Empty;
                SetupCall(connectDial, true);
            }

            UpdateTrayConnectionStatus();

            UpdateStatusLight();
        }
        //Happens during registration, and when a customer call arrives already in a queue
        private void bririnexCurrentStateManager_MonitoredExtensionStateChange(object sender, Events.StateManager.MonitoredExtensionStatusChangedEventArgs e)
        {
            // Handles status changes of watched extensions on the flash panel. Only ByNewState
            // events are used. The status comes from the triggering ExtensionStatusEvent; a
            // different event type fails the cast and leaves -1, which no case handles.
            if(e.EventType == Enums.StateManager.StatusChangedType.ByNewState)
            {
                int statusOfCall = -1;
                try
                {
                    statusOfCall = ((ExtensionStatusEvent)e.TriggeringEvent).Status;
                }
                catch(SystemException)
                {
                    statusOfCall = -1;
                }



                // The presence of a monitored extension is checked first. Any value other than
                // exactly "available" in the "state" attribute shows the extension as Busy and
                // skips the channel state.
                PresenceStateAction presenceAction = new PresenceStateAction(e.AboutExtension);

                try
                {
                    // Unlike GetExtensionState, which accepts any text starting with "available"
                    // in any letter case, this needs the exact lowercase word. A missing attribute
                    // leaves null, which also shows Busy. A failed presence query falls through to
                    // the channel state.
                    ManagerResponse localPresenceResponse = _bririnexAsteriskConnection.SendAction(presenceAction, 1 * Seconds);

                    string localPauseStatus = "";
                    localPresenceResponse.Attributes.TryGetValue("state", out localPauseStatus);
                    if (localPauseStatus != "available")
                    {
                        UpdateFlashPanel(e.AboutExtension, Enums.ApplicationStatus.Busy);
                        return;
                    }
                }
                catch (Exception)
                {
                    //ignore it, as it is not fatal.
                }

                switch (statusOfCall)
                {
                    // Removed changes nothing. Unavailable shows InCall here, whereas
                    // GetExtensionState(string) gives NotLoggedIn for it.
                    case (int)Enums.AsteriskStatusValues.Removed:
                        //After registering...
                        break;
                    case (int)Enums.AsteriskStatusValues.Not_Inuse:
                        UpdateFlashPanel(e.AboutExtension, Enums.ApplicationStatus.LoggedIn);
                        break;
                    case (int)Enums.AsteriskStatusValues.Inuse:
                        UpdateFlashPanel(e.AboutExtension, Enums.ApplicationStatus.InCall);
                        break;
                    case (int)Enums.AsteriskStatusValues.Busy:
                        UpdateFlashPanel(e.AboutExtension, Enums.ApplicationStatus.Busy);
                        break;
                    case (int)Enums.AsteriskStatusValues.Unavailable:
                        UpdateFlashPanel(e.AboutExtension, Enums.ApplicationStatus.InCall);
                        break;
                    case (int)Enums.AsteriskStatusValues.Ringing:
                        UpdateFlashPanel(e.AboutExtension, Enums.ApplicationStatus.Ringing);
                        break;
                    case (int)Enums.AsteriskStatusValues.Ringinuse:
                        UpdateFlashPanel(e.AboutExtension, Enums.ApplicationStatus.Ringing);
                        break;
                    case (int)Enums.AsteriskStatusValues.OnHold:
                        UpdateFlashPanel(e.AboutExtension, Enums.ApplicationStatus.InCall);
                        break;
                    default:
                        break;
                }
            }


        }

        //Happens when a customer call arrives already in a queue, a queue call (out+In) arrives
        private void bririnexCurrentStateManager_OriginateResponseReceived(object sender, Events.StateManager.OriginateResponseReceivedEventArgs e)
        {
            // An originate response only triggers a refresh; both calls query the own extension's
            // state again.
            UpdateTrayConnectionStatus();
            UpdateStatusLight();
        }

        /// <summary>
        /// Handles own-extension events. ByDial shows an incoming or outgoing balloon whose click
        /// replays the matching balloon-click event. ByNewState shows the ringing balloon and fires
        /// OnRing, or fires OnAnswered when an incoming call goes up. ByHangup fires OnHangup only
        /// for incoming calls the call logger saw answered. Every event type ends with a
        /// status-light refresh.
        /// </summary>
        private void bririnexCurrentStateManager_OwnExtensionStateChanged(object sender, Events.StateManager.OwnExtensionStateChangedEventArgs e)
        {
            if(e.EventType == Enums.StateManager.StatusChangedType.ByDial)
            {
                // ByDial events are read as a DialEvent; any other type fails this cast.
                DialEvent dialEvent = (DialEvent)e.TriggeringEvent;

                SettingsAccount account = SettingsAccountWrapper.GetAccountByConnection(new BRIRINEXConnection(dialEvent.Source.Hostname, dialEvent.Source.Port));

                // The other party's number comes from CallerId or CallerIdNum through
                // GetValueFromMultiversionObject, and its name from CallerIdName. The own leg
                // pairs the extension with the dial destination.
                CallLeg otherParty = new CallLeg(GenericFunctions.GetValueFromMultiversionObject(dialEvent.CallerId, dialEvent.CallerIdNum), dialEvent.CallerIdName);
                CallLeg ownExtension = new CallLeg(e.AboutExtension, dialEvent.Destination);

                UserAttachedEventPostponedHandler uaeph = null;
                if (e.CallDirection == Enums.StateManager.CallDirection.CallIn)
                {
                    // Incoming registers the click as OnBalloonClickOnRing with the destination id,
                    // outgoing as OnBalloonClickOnOutgoingCall with the source id.
                    uaeph = UserAttachedEventPostponedHandler.Generate(Enums.SettingsBRIRINEXEventType.OnBalloonClickOnRing, account, new UserAttachedEventParameters(otherParty, ownExtension, -1, dialEvent.DestUniqueId, DateTime.Now));
                }
                else if (e.CallDirection == Enums.StateManager.CallDirection.CallOut)
                {
                    string dialEventFetchedid = GenericFunctions.GetValueFromMultiversionObject(dialEvent.SrcUniqueId, dialEvent.UniqueId);
                    uaeph = UserAttachedEventPostponedHandler.Generate(Enums.SettingsBRIRINEXEventType.OnBalloonClickOnOutgoingCall, account, new UserAttachedEventParameters(otherParty, ownExtension, -1, dialEventFetchedid, DateTime.Now));
                }

                string mprefix = "";
                string mpostfix = "";
                // A direction that is neither in nor out leaves both texts empty and uaeph null,
                // so the balloon reads ": <party>" and a click replays nothing.
                if (e.CallDirection == Enums.StateManager.CallDirection.CallIn)
                {
                    mprefix = "Incoming call";
                    mpostfix = "Ringing";
                }
                else if (e.CallDirection == Enums.StateManager.CallDirection.CallOut)
                {
                    mprefix = "Outgoing call";
                    mpostfix = "Dialing";
                }


                // The balloon title is the receive time, formatted dd-MM-yyyy HH:mm:ss, plus " |
                // Ringing..." or " | Dialing...". The balloon stays for DefaultBalloonTimeout
                // seconds.
                _mFormMessaging.ShowBalloon(Enums.BalloonType.InfoBalloon, mprefix + ": " + otherParty.ToString(), ((ManagerEvent)dialEvent).DateReceived.ToString("dd-MM-yyyy HH:mm:ss") + " | " + mpostfix + "...", uaeph, My.MySettingsProperty.Settings.DefaultBalloonTimeout * Seconds);
            }
            else if(e.EventType == Enums.StateManager.StatusChangedType.ByNewState)
            {
                NewStateEvent ownStateEvent = (NewStateEvent)e.TriggeringEvent;
                UpdateTrayConnectionStatus();

                //eventhandler - inBound

                string ownStateString = GenericFunctions.GetValueFromMultiversionObject(ownStateEvent.State, ownStateEvent.ChannelStateDesc).ToLower();
                // The state text comes from State or ChannelStateDesc and is lowercased, so
                // "Ringing" and "Up" match the comparisons.
                if (string.Compare(ownStateString, "ringing", false) == 0)
                {
                    //Usual ringing balloon
                    SettingsAccount account = SettingsAccountWrapper.GetAccountByConnection(new BRIRINEXConnection(ownStateEvent.Source.Hostname, ownStateEvent.Source.Port));
                    // On ringing, the connected line is the other party, and the own leg takes the
                    // caller id name.
                    CallLeg otherParty = new CallLeg(ownStateEvent.Connectedlinenum, ownStateEvent.ConnectedLineName);
                    CallLeg ownExtension = new CallLeg(e.AboutExtension, ownStateEvent.CallerIdName);

                    UserAttachedEventPostponedHandler uaeph = UserAttachedEventPostponedHandler.Generate(Enums.SettingsBRIRINEXEventType.OnBalloonClickOnRing, account, new UserAttachedEventParameters(otherParty, ownExtension, -1, ownStateEvent.UniqueId, DateTime.Now));

                    _mFormMessaging.ShowBalloon(Enums.BalloonType.InfoBalloon, "Incoming call" +": " + ownStateEvent.ConnectedLineName.ToString(), ((ManagerEvent)ownStateEvent).DateReceived.ToString("dd-MM-yyyy HH:mm:ss") + " | " + "Ringing...", uaeph, My.MySettingsProperty.Settings.DefaultBalloonTimeout * Seconds);

                    // The OnRing parameters are rebuilt from the event and the call log, so their
                    // other party is the first logged dial with this unique id, not the connected
                    // line shown in the balloon.
                    UserAttachedEventParameters uawarp = BuildEventParameters(ownStateEvent);

                    HandleUserAttachedEvents(Enums.SettingsBRIRINEXEventType.OnRing, account, uawarp);
                }
                else if (string.Compare(ownStateString, "up", false) == 0)
                {
                    // An outgoing call going up fires nothing.
                    if (e.CallDirection == Enums.StateManager.CallDirection.CallIn)
                    {
                        SettingsAccount account = SettingsAccountWrapper.GetAccountByConnection(new BRIRINEXConnection(ownStateEvent.Source.Hostname, ownStateEvent.Source.Port));

                        UserAttachedEventParameters uawarp = BuildEventParameters(ownStateEvent);

                        HandleUserAttachedEvents( Enums.SettingsBRIRINEXEventType.OnAnswered, account, uawarp);
                    }
                }
            }
            else if (e.EventType == Enums.StateManager.StatusChangedType.ByHangup)
            {
                HangupEvent hangupEvent = (HangupEvent)e.TriggeringEvent;
                UpdateTrayConnectionStatus();

                //Only let inbound call be handled
                if (e.CallDirection == Enums.StateManager.CallDirection.CallIn && bririnexCallLogger != null && bririnexCallLogger.CallHasUpEvent(hangupEvent.UniqueId))
                {


                    // Only incoming calls with a logged up event count, so an unanswered incoming
                    // call fires no OnHangup.
                    SettingsAccount account = SettingsAccountWrapper.GetAccountByConnection(new BRIRINEXConnection(hangupEvent.Source.Hostname, hangupEvent.Source.Port));

                    UserAttachedEventParameters uawarp = BuildEventParameters(hangupEvent);

                    HandleUserAttachedEvents( Enums.SettingsBRIRINEXEventType.OnHangup, account, uawarp);
                }
            }

            UpdateStatusLight();
        }

        /// <summary>
        /// Every extension event updates the flash panel. Events about the current account also set
        /// the status light straight from the event state and refresh the tray, which queries the
        /// server.
        /// </summary>
        private void bririnexCurrentStateManager_ExtensionStateChanged(object sender, Events.StateManager.ExtensionStateChangedEventArgs e)
        {
            UpdateFlashPanel(e.Extension, e.State);

            if (e.AboutCurrentAccount)
            {
                UpdateStatusLight(e.State);
                UpdateTrayConnectionStatus();
            }
        }

        /// <summary>
        /// The own leg comes from the caller id fields of the event.
        /// </summary>
        private CallLeg GetOwnExtensionFromEvent(NewStateEvent e)
        {
            return GetOwnExtension(GenericFunctions.GetValueFromMultiversionObject(e.CallerId, e.CallerIdNum), e.CallerIdName);
        }

        private CallLeg GetOwnExtensionFromEvent(HangupEvent e)
        {
            return GetOwnExtension(GenericFunctions.GetValueFromMultiversionObject(e.CallerId, e.CallerIdNum), e.CallerIdName);
        }


        private CallLeg GetOwnExtension(string ownID, string ownName)
        {
            return new CallLeg(ownID, ownName);
        }

        #region Building boilerplating
        /// <summary>
        /// Adds the event's receive time to the parameters built from its unique id.
        /// </summary>
        private UserAttachedEventParameters BuildEventParameters(NewStateEvent eventToConvert)
        {
            UserAttachedEventParameters uawarp = BuildEventParameters(eventToConvert.UniqueId, GetOwnExtensionFromEvent(eventToConvert));
            uawarp.TimeOfEvent = eventToConvert.DateReceived;
            return uawarp;
        }

        private UserAttachedEventParameters BuildEventParameters(HangupEvent eventToConvert)
        {
            UserAttachedEventParameters uawarp = BuildEventParameters(eventToConvert.UniqueId, GetOwnExtensionFromEvent(eventToConvert));
            uawarp.TimeOfEvent = eventToConvert.DateReceived;
            return uawarp;
        }

        /// <summary>
        /// Builds the event parameters: the own leg as given, the other party from the call log,
        /// DateTime.MinValue as the time until the overloads above set it, and -1 as the third
        /// argument, as elsewhere in this class.
        /// </summary>
        private UserAttachedEventParameters BuildEventParameters(string uniqueId, CallLeg ownExtension)
        {
            DataSet dialDataset = bririnexCallLogger?.FindDialByAsteriskID(uniqueId);
            CallLeg otherParty = null;
            // Only the first logged dial with this Asterisk id supplies the other party. Without a
            // match or a call log, the other party stays null.
            if (dialDataset != null && dialDataset.Tables[0] != null && dialDataset.Tables[0].Rows.Count > 0)
            {
                DataRow row = dialDataset.Tables[0].Rows[0];
                otherParty = new CallLeg(TTT.database.Generic.dStr(row["callerID"]), TTT.database.Generic.dStr(row["callerName"]));
            }

            UserAttachedEventParameters uawarp = new UserAttachedEventParameters(otherParty, ownExtension, -1, uniqueId, DateTime.MinValue);
            return uawarp;
        }
        #endregion
        #endregion



        /// <summary>
        /// A configuration-save warning is logged together with whether the save still succeeded,
        /// and shown as a 15 s warning balloon with the warning text first.
        /// </summary>
        private void WarningWhileSavingSettings(object sender, BRIRINEX.Events.WarningDuringSaveEventArgs e)
        {
            string outcomemessage;
            if (e.SuccessfulSave)
            {
                outcomemessage = BRIRINEX.My.Resources.Resources.WMSaveProblemCaseSaveSucces;
            }
            else
            {
                outcomemessage = BRIRINEX.My.Resources.Resources.WMSaveProblemCaseSaveFailed;
            }

            My.MyLogManagerProperty.LogManager.WriteEntry("Warning encountered during save of configuration. " + outcomemessage, "Exception: \r\n" + e.ToString(), EventLogEntryType.Warning);
            _mFormMessaging.ShowBalloon(BRIRINEX.Enums.BalloonType.WarningBalloon, e.WarningMessage + "\r\n" + outcomemessage, BRIRINEX.My.Resources.Resources.WMSaveProblemBalloonHeader, null, 15 * Seconds);
        }
    }
}

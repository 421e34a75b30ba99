/*
 * Identifies a server by name and port, builds that pair from a "server:port" string or from
 * separate values, compares two pairs with the server name's case ignored, and prints them back as
 * "server:port".
 */
namespace BRIRINEX {
    public class BRIRINEXConnection {
        private string _server;

        private int _port;

        // Properties
        public string Server {
            get {
                return this._server;
            }
            set {
                this._server = value;
            }
        }

        public int Port {
            get {
                return this._port;
            }
            set {
                // Zero passes this check, although both constructors store only ports above zero.
                if (value < 0) {
                    throw new System.ArgumentOutOfRangeException("value", "Port cannot be smaller than 0");
                }
                this._port = value;
            }
        }

        // Methods
        public BRIRINEXConnection() {
        }

        /// <summary>
        /// Exactly one colon is required, so "pbx:5038" gives server "pbx" and port 5038. No colon,
        /// or two colons, throws ArgumentException, and a null string throws on the Contains call.
        /// A port that is not a number or not above zero, as in "pbx:abc" or "pbx:0", raises no
        /// error and leaves server null and port 0.
        /// </summary>
        public BRIRINEXConnection(string connectionString) {
            if (!(connectionString.Contains(":") & (connectionString.IndexOf(':') == connectionString.LastIndexOf(':')))) {
                throw new System.ArgumentException("Invalid format of argument 'connectionString'. Expecting: [Servername]:[PortNumber]", "connectionString");
            }
            string[] array = connectionString.Split(new char[] {
                    ':'
                });
            // After the single-colon check the split always yields two parts, even for "pbx:"
            // where the second part is empty.
            if (array.Length == 2) {
                int port = -1;
                if (int.TryParse(array[1], out port) && port > 0) {
                    this._server = array[0];
                    this._port = port;
                }
            }
        }

        /// <summary>
        /// A port of zero or less is ignored without error, and both fields keep their defaults of
        /// null and 0.
        /// </summary>
        public BRIRINEXConnection(string serverAddress, int portNumber) {
            if (portNumber > 0) {
                this._server = serverAddress;
                this._port = portNumber;
            }
        }

        public override bool Equals(object obj) {
            BRIRINEXConnection connection = obj as BRIRINEXConnection;
            // Server names are compared case-insensitively under the current culture, so
            // "PBX:5038" equals "pbx:5038". Ports must be exactly equal.
            return connection != null && string.Equals(connection._server, this._server, System.StringComparison.CurrentCultureIgnoreCase) && connection._port.Equals(this._port);
        }

        public override string ToString() {
            return this._server + ":" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this._port);
        }
    }
}

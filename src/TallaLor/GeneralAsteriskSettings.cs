/*
 * Plain holder for Asterisk connection and debug settings, with no validation and only the type
 * defaults of 0, false and null.
 */
namespace TallaLor {
    public class GeneralAsteriskSettings {
        public int ConnectionResponseTimeout { get; set; }
        public bool DebugEvents { get; set; }
        public int MaxRetries { get; set; }
        public string ServerName { get; set; }
        public string ServerPassword { get; set; }
        public int ServerPort { get; set; }
        public string ServerUser { get; set; }
    }
}

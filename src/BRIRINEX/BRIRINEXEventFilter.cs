/*
 * Decides whether an AsterNET manager event concerns the local account or one of its monitored
 * extensions. Each public method builds a BRIRINEXConnection from the event's source host and port
 * and looks up the account configured for that connection. It then compares the account's
 * extension, or each monitored extension, with a channel or extension name taken from the event.
 * IsAboutExtension does the matching by turning a configured extension into an anchored regular
 * expression, so a channel such as "SIP/201-0001" counts as extension 201. Event kinds are told
 * apart by runtime type name, and events of unlisted kinds give false.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using AsterNET.Manager.Event;
using Microsoft.VisualBasic.CompilerServices;

namespace BRIRINEX {
    public class BRIRINEXEventFilter {

        // Fields
        ArrayList ListOfIDsWorkingOn;

        // Methods
        public bool IsEventCausedByMe(AsterNET.Manager.Event.ManagerEvent asteriskEvent, string foundAtExtension = "") {
            // Only a DialEvent is examined, and only its calling side is matched: the value
            // GetValueFromMultiversionObject picks from Src and Channel. foundAtExtension is
            // passed by value here, so a found extension is not handed back to the caller.
            bool result = false;
            // Versioned.TypeName returns the short class name, so a subclass with a different name
            // is not treated as a DialEvent.
            string varTypeName = Versioned.TypeName(asteriskEvent);
            if (Operators.CompareString(varTypeName, "DialEvent", false) == 0) {
                DialEvent dialEvent = (DialEvent)asteriskEvent;
                string value = GenericFunctions.GetValueFromMultiversionObject(dialEvent.Src, dialEvent.Channel, true);
                BRIRINEX.BRIRINEXConnection pMyConnection = new BRIRINEX.BRIRINEXConnection(dialEvent.Source.Hostname, dialEvent.Source.Port);
                result = this.IsAboutMe(ref pMyConnection, value, ref foundAtExtension);
            }
            return result;
        }

        public bool IsEventAboutMe(AsterNET.Manager.Event.AbstractChannelEvent asteriskEvent, ref string foundAtExtension) {
            // HangupEvent and NewStateEvent are matched on their Channel, and the matching account
            // extension is written back through foundAtExtension.
            bool result = false;
            string varTypeName = Versioned.TypeName(asteriskEvent);
            if (Operators.CompareString(varTypeName, "HangupEvent", false) == 0) {
                HangupEvent hangupEvent = (HangupEvent)asteriskEvent;
                BRIRINEX.BRIRINEXConnection pMyConnection = new BRIRINEX.BRIRINEXConnection(hangupEvent.Source.Hostname, hangupEvent.Source.Port);
                result = this.IsAboutMe(ref pMyConnection, hangupEvent.Channel, ref foundAtExtension);
            } else {
                if (Operators.CompareString(varTypeName, "NewStateEvent", false) == 0) {
                    NewStateEvent newStateEvent = (NewStateEvent)asteriskEvent;
                    BRIRINEX.BRIRINEXConnection pMyConnection = new BRIRINEX.BRIRINEXConnection(newStateEvent.Source.Hostname, newStateEvent.Source.Port);
                    result = this.IsAboutMe(ref pMyConnection, newStateEvent.Channel, ref foundAtExtension);
                }
            }
            return result;
        }

        /// <summary>
        /// A DialEvent counts here if either its Destination or its calling-side value matches, and
        /// Destination is tried first. foundAtExtension is by value, so the caller does not see
        /// which extension matched.
        /// </summary>
        public bool IsEventAboutMe(AsterNET.Manager.Event.ManagerEvent asteriskEvent, string foundAtExtension="") {
           bool result = false;
            string varTypeName = Versioned.TypeName(asteriskEvent);
            if (Operators.CompareString(varTypeName, "DialEvent", false) == 0) {
                DialEvent dialEvent = (DialEvent)asteriskEvent;
                BRIRINEX.BRIRINEXConnection pMyConnection = new BRIRINEX.BRIRINEXConnection(dialEvent.Source.Hostname, dialEvent.Source.Port);
                string value = GenericFunctions.GetValueFromMultiversionObject(dialEvent.Src, dialEvent.Channel, true);
                result = (this.IsAboutMe(ref pMyConnection, dialEvent.Destination, ref foundAtExtension) || this.IsAboutMe(ref pMyConnection, value, ref foundAtExtension));
            }
            return result;
        }

        /// <summary>
        /// The account is chosen by connection alone, so every event from one server is compared
        /// with that server's single account extension. foundAtExtension is left unchanged when
        /// nothing matches.
        /// </summary>
        public bool IsAboutMe(ref BRIRINEX.BRIRINEXConnection aboutConnection, string channelOrExtension, ref string foundAtExtension) {
            BRIRINEX.Settings.SettingsAccount accountByConnection = BRIRINEX.Settings.SettingsAccountWrapper.GetAccountByConnection(aboutConnection);
            bool result;
            if (this.IsAboutExtension(accountByConnection.Extension, channelOrExtension)) {
                foundAtExtension = accountByConnection.Extension;
                result = true;
            } else {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Exact, case-sensitive comparison of Exten with the account extension. No channel pattern
        /// is applied here, so "SIP/201" does not equal "201".
        /// </summary>
        public bool IsAboutMe(AsterNET.Manager.Event.ExtensionStatusEvent sourceEvent) {
            BRIRINEX.BRIRINEXConnection pMyConnection = new BRIRINEX.BRIRINEXConnection(sourceEvent.Source.Hostname, sourceEvent.Source.Port);
            BRIRINEX.Settings.SettingsAccount accountByConnection = BRIRINEX.Settings.SettingsAccountWrapper.GetAccountByConnection(pMyConnection);
            return Operators.CompareString(accountByConnection.Extension, sourceEvent.Exten, false) == 0;
        }

        /// <summary>
        /// Uses the same exact comparison as the method above, but against an extension the caller
        /// supplies.
        /// </summary>
        public bool IsAboutMe(AsterNET.Manager.Event.ManagerEvent sourceEvent, string extension) {
            BRIRINEX.BRIRINEXConnection pMyConnection = new BRIRINEX.BRIRINEXConnection(sourceEvent.Source.Hostname, sourceEvent.Source.Port);
            BRIRINEX.Settings.SettingsAccount accountByConnection = BRIRINEX.Settings.SettingsAccountWrapper.GetAccountByConnection(pMyConnection);
            return Operators.CompareString(accountByConnection.Extension, extension, false) == 0;
        }

        /// <summary>
        /// Returns the monitored extension that the event's Channel matches, or an empty string.
        /// </summary>
        public string IsEventAboutMonitoredExtension(AsterNET.Manager.Event.ManagerEvent asteriskEvent) {
                return this.IsMonitoredExtension(asteriskEvent.Channel, new BRIRINEX.BRIRINEXConnection(asteriskEvent.Source.Hostname, asteriskEvent.Source.Port));
        }

        /// <summary>
        /// Matches on Exten rather than on Channel.
        /// </summary>
        public string IsEventAboutMonitoredExtension(AsterNET.Manager.Event.ExtensionStatusEvent asteriskEvent) {
                return this.IsMonitoredExtension(asteriskEvent.Exten, new BRIRINEX.BRIRINEXConnection(asteriskEvent.Source.Hostname, asteriskEvent.Source.Port));
        }

        public string IsEventAboutMonitoredExtension(AsterNET.Manager.Event.AbstractChannelEvent asteriskEvent) {
                return this.IsMonitoredExtension(asteriskEvent.Channel, new BRIRINEX.BRIRINEXConnection(asteriskEvent.Source.Hostname, asteriskEvent.Source.Port));
        }

        /// <summary>
        /// Walks the account's monitored extensions in array order and returns the first one that
        /// matches, testing exact equality first and then the channel pattern. A null name, a
        /// missing list or no match gives an empty string. For example, with monitored extensions
        /// "200" and "201" and the channel "SIP/201-0001", "200" fails both tests and "201" is
        /// returned.
        /// </summary>
        private string IsMonitoredExtension(string aboutExtension, BRIRINEX.BRIRINEXConnection connection) {
            string result;
            if (aboutExtension == null) {
                result = "";
            } else {
                BRIRINEX.Settings.SettingsAccount accountByConnection = BRIRINEX.Settings.SettingsAccountWrapper.GetAccountByConnection(connection);
                if (accountByConnection.MonitoringExtensions != null) {
                    for (int i = 0; i < accountByConnection.MonitoringExtensions.Length; i++) {
                        BRIRINEX.Settings.SettingsMonitoringExtension settingsMonitoringExtension = accountByConnection.MonitoringExtensions[i];
                        if (settingsMonitoringExtension.Extension.Equals(aboutExtension)) {
                            result = settingsMonitoringExtension.Extension;
                            return result;
                        }
                        if (this.IsAboutExtension(settingsMonitoringExtension.Extension, aboutExtension)) {
                            result = settingsMonitoringExtension.Extension;
                            return result;
                        }
                    }
                }
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Builds an anchored regex from the configured extension and tests the channel or
        /// extension against it; a null or empty value on either side gives false. The configured
        /// text goes into the pattern unescaped, so characters with regex meaning keep that
        /// meaning. An optional "-suffix" is always allowed, as in channel names like
        /// "SIP/201-00000001".
        /// </summary>
        private bool IsAboutExtension(string aboutExtension, string sChannelOrExtension) {
            bool result;
            if (string.IsNullOrEmpty(sChannelOrExtension) || string.IsNullOrEmpty(aboutExtension)) {
                result = false;
            } else {
                string pattern;
                if (aboutExtension.Contains("/")) {
                    // With "SIP|IAX/201", the pattern becomes ^(SIP|IAX)/201..., the protocol list
                    // before the slash and the extension after it.
                    if (aboutExtension.Substring(0, aboutExtension.IndexOf("/")).Contains("|")) {
                        pattern = string.Concat(new string[] {
                            "(^(",
                            string.Join("|", this.ProtocolSeperator(aboutExtension.Substring(0, aboutExtension.IndexOf("/")))),
                            ")/",
                            aboutExtension.Substring(aboutExtension.IndexOf("/") + 1),
                            "(-.*)?$)"
                        });
                    } else {
                        // A single protocol such as "SIP/201" gives ^SIP/201(-.*)?$, which matches
                        // "SIP/201" and "SIP/201-0001" but not "IAX/201".
                        pattern = "(^" + aboutExtension + "(-.*)?$)";
                    }
                } else {
                    // With no protocol, any prefix ending in "/" is accepted. So "201" matches
                    // "201", "SIP/201-0001" and "IAX2/201", but not "2010" or "SIP/2010".
                    pattern = "(^(.*/)?" + aboutExtension + "(-.*)?$)";
                }
                Regex regex = new Regex(pattern);
                // Matching is case-sensitive, so "sip/201" does not match a configured "SIP/201".
                result = regex.Match(sChannelOrExtension).Success;
            }
            return result;
        }

        /// <summary>
        /// Splits on '|' and drops empty parts, so "SIP||IAX" yields SIP and IAX.
        /// </summary>
        public string[] ProtocolSeperator(string protocols) {
            return protocols.Split(new char[] {
                '|'
            }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}

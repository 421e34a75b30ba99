// Replaces AsterNET for this program, written from its calls: the answers to its actions.
// ManagerConnection fills the properties from the response headers, whatever their case.
namespace AsterNET.Manager.Response
{
    using System;
    using System.Collections.Generic;

    public class ManagerResponse
    {
        public string Response { get; set; }
        public string Message { get; set; }

        // Every header, keyed by its lower-cased name and looked up without regard to case.
        public Dictionary<string, string> Attributes { get; set; }

        public bool IsSuccess()
        {
            return string.Equals(Response, "Success", StringComparison.OrdinalIgnoreCase);
        }
    }

    public class ExtensionStateResponse : ManagerResponse
    {
        public int Status { get; set; }
    }

    public class CommandResponse : ManagerResponse
    {
        // The command's output lines, from "Response: Follows" raw lines or from Output headers.
        public List<string> Result { get; set; }
    }
}

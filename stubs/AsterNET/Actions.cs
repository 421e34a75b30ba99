// Replaces AsterNET for this program, written from its calls: the actions it sends over AMI.
// ManagerConnection sends the Action name and every public property of an action as a header.
namespace AsterNET.Manager.Action
{
    using System.Collections.Generic;

    public abstract class ManagerAction
    {
        public abstract string Action { get; }

        public string ActionId { get; set; }
    }

    public class OriginateAction : ManagerAction
    {
        // A field, not a property, so XmlSerializer can write the action; the variables go out
        // as one Variable header, joined by ManagerConnection.VAR_DELIMITER.
        internal readonly Dictionary<string, string> variables = new Dictionary<string, string>();

        public override string Action { get; } = "Originate";
        public string Channel { get; set; }
        public string Context { get; set; }
        public string Exten { get; set; }
        public string Priority { get; set; }
        public string CallerId { get; set; }
        public int Timeout { get; set; }
        public bool Async { get; set; }

        public void SetVariables(Dictionary<string, string> vars)
        {
            foreach (var item in vars)
            {
                variables[item.Key] = item.Value;
            }
        }

        public void SetVariable(string name, string value)
        {
            variables[name] = value;
        }
    }

    public class HangupAction : ManagerAction
    {
        public override string Action { get; } = "Hangup";
        public string Channel { get; set; }
    }

    public class CommandAction : ManagerAction
    {
        public override string Action { get; } = "Command";
        public string Command { get; set; }
    }

    public class GetVarAction : ManagerAction
    {
        public override string Action { get; } = "GetVar";
        public string Channel { get; set; }
        public string Variable { get; set; }
    }

    public class ExtensionStateAction : ManagerAction
    {
        public override string Action { get; } = "ExtensionState";
        public string Exten { get; set; }
        public string Context { get; set; }
    }

    public class QueuePauseAction : ManagerAction
    {
        public override string Action { get; } = "QueuePause";
        public string Interface { get; set; }
        public bool Paused { get; set; }
    }
}

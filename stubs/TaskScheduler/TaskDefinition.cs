// Stands in for the task definition types of the Task Scheduler's managed wrapper
// (Microsoft.Win32.TaskScheduler: TaskDefinition, LogonTrigger, BootTrigger, ExecAction), only the
// members the program calls. A definition is read from and written to the Task Scheduler's task XML.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Win32.TaskScheduler
{
    /// <summary>
    /// What a task is, when it runs and what it starts.
    /// </summary>
    public sealed class TaskDefinition
    {
        private static readonly XNamespace Ns = "http://schemas.microsoft.com/windows/2004/02/mit/task";

        internal TaskDefinition()
        {
            RegistrationInfo = new RegistrationInfo();
            Principal = new TaskPrincipal();
            Settings = new TaskSettings { Enabled = true };
            Triggers = new List<Trigger>();
            Actions = new List<ExecAction>();
        }

        public RegistrationInfo RegistrationInfo { get; private set; }

        public TaskPrincipal Principal { get; private set; }

        public TaskSettings Settings { get; private set; }

        public List<Trigger> Triggers { get; private set; }

        public List<ExecAction> Actions { get; private set; }

        internal XDocument ToXml()
        {
            return new XDocument(new XElement(Ns + "Task", new XAttribute("version", "1.2"),
                new XElement(Ns + "RegistrationInfo", Optional("Description", RegistrationInfo.Description)),
                new XElement(Ns + "Triggers", Triggers.Select(t => new XElement(Ns + (t is LogonTrigger ? "LogonTrigger" : "BootTrigger"),
                    Optional("UserId", t is LogonTrigger ? ((LogonTrigger)t).UserId : null)))),
                new XElement(Ns + "Principals", new XElement(Ns + "Principal", new XAttribute("id", "Author"), Optional("UserId", Principal.UserId))),
                new XElement(Ns + "Settings", new XElement(Ns + "Enabled", Settings.Enabled ? "true" : "false")),
                new XElement(Ns + "Actions", new XAttribute("Context", "Author"), Actions.Select(a => new XElement(Ns + "Exec",
                    Optional("Command", a.Path), Optional("Arguments", a.Arguments), Optional("WorkingDirectory", a.WorkingDirectory))))));
        }

        internal static TaskDefinition FromXml(XDocument document)
        {
            XElement task = document.Root;
            TaskDefinition definition = new TaskDefinition();
            definition.RegistrationInfo.Description = Text(task.Element(Ns + "RegistrationInfo"), "Description");
            definition.Principal.UserId = Text(task.Element(Ns + "Principals"), "Principal", "UserId");
            definition.Settings.Enabled = Text(task, "Settings", "Enabled") != "false";
            foreach (XElement trigger in Children(task, "Triggers"))
            {
                if (trigger.Name == Ns + "LogonTrigger")
                {
                    definition.Triggers.Add(new LogonTrigger { UserId = Text(trigger, "UserId") });
                }
                else if (trigger.Name == Ns + "BootTrigger")
                {
                    definition.Triggers.Add(new BootTrigger());
                }
            }
            foreach (XElement exec in Children(task, "Actions").Where(a => a.Name == Ns + "Exec"))
            {
                definition.Actions.Add(new ExecAction(Text(exec, "Command"), Text(exec, "Arguments"), Text(exec, "WorkingDirectory")));
            }
            return definition;
        }

        private static XElement Optional(string name, string value)
        {
            return value == null ? null : new XElement(Ns + name, value);
        }

        private static IEnumerable<XElement> Children(XElement element, string name)
        {
            XElement child = element.Element(Ns + name);
            return child == null ? Enumerable.Empty<XElement>() : child.Elements();
        }

        private static string Text(XElement element, params string[] names)
        {
            foreach (string name in names)
            {
                element = element == null ? null : element.Element(Ns + name);
            }
            return element == null ? null : element.Value;
        }
    }

    public sealed class RegistrationInfo
    {
        public string Description { get; set; }
    }

    public sealed class TaskPrincipal
    {
        public string UserId { get; set; }
    }

    public sealed class TaskSettings
    {
        public bool Enabled { get; set; }
    }

    /// <summary>
    /// When a task starts. Only the logon and boot triggers are kept.
    /// </summary>
    public abstract class Trigger
    {
    }

    /// <summary>
    /// Starts the task when a user logs on: the one named by UserId, or any user when it is null.
    /// </summary>
    public sealed class LogonTrigger : Trigger
    {
        public string UserId { get; set; }
    }

    /// <summary>
    /// Starts the task when the system starts.
    /// </summary>
    public sealed class BootTrigger : Trigger
    {
    }

    /// <summary>
    /// Runs a program.
    /// </summary>
    public sealed class ExecAction
    {
        public ExecAction(string path, string arguments, string workingDirectory)
        {
            Path = path;
            Arguments = arguments;
            WorkingDirectory = workingDirectory;
        }

        public string Path { get; set; }

        public string Arguments { get; set; }

        public string WorkingDirectory { get; set; }
    }
}

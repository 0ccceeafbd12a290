/*
 * Builds a snapshot of every COM+ application in a machine's catalog through the COMAdmin interop.
 * GetComApplications connects once, populates the Applications and ApplicationInstances
 * collections, and hands both to the private constructor. The constructor copies catalog values
 * into properties, marks the application Available when an instance names its ID, and loads its
 * components. The snapshot is not refreshed afterwards: Start, Stop, Delete and ChangeIdentity
 * each open a fresh catalog connection with the stored machine name and address the application by
 * ID or Key. Only ChangeIdentity updates a property afterwards.
 */
using System;
using System.Collections.ObjectModel;
using COMAdmin;

namespace Drarorix.Configuration.Software
{
    /// <summary>
    /// A COM+ application of a machine's COM+ catalog, with its running instance and its
    /// components. Start, stop, delete and identity changes go through the catalog.
    /// </summary>
    public class ComApplication
    {
        /// <summary>
        /// Kept so every later operation reconnects to the same machine's catalog.
        /// </summary>
        private readonly string _machineName;

        private ComApplication(string machineName, COMAdminCatalogObject app, COMAdminCatalogCollection apps, COMAdminCatalogCollection instances)
        {
            _machineName = machineName;
            Name = Text(app.Name);
            Key = Text(app.Key);
            ID = Text(app.get_Value("ID"));
            ServiceName = Text(app.get_Value("ServiceName"));
            Identity = Text(app.get_Value("Identity"));
            Description = Text(app.get_Value("Description"));
            // Named maps a number to a label by position: ImpersonationLevel 3 gives
            // "Impersonate", 0 gives an empty string, and 7, past the five names, is shown as "7".
            ImpersonationLevel = Named(app.get_Value("ImpersonationLevel"), "", "Anonymous", "Identify", "Impersonate", "Delegate");
            Activation = Named(app.get_Value("Activation"), "Library", "Server");
            // Authentication 4 gives "Packet"; the list starts at 0 with "Default".
            Authentication = Named(app.get_Value("Authentication"), "Default", "None", "Connect", "Call", "Packet", "Integrity", "Privacy");
            AccessChecksLevel = Named(app.get_Value("AccessChecksLevel"), "Application", "Application and Component");
            AuthenticationCapability = Text(app.get_Value("AuthenticationCapability"));
            ApplicationProxyServerName = Text(app.get_Value("ApplicationProxyServerName"));
            CreatedBy = Text(app.get_Value("CreatedBy"));
            // Convert turns a missing (null) catalog value into 0 or false rather than throwing.
            ConcurrentApps = Convert.ToInt32(app.get_Value("ConcurrentApps"));
            ApplicationDirectory = Text(app.get_Value("ApplicationDirectory"));
            CRMLogFile = Text(app.get_Value("CRMLogFile"));
            ApplicationAccessChecksEnabled = Convert.ToBoolean(app.get_Value("ApplicationAccessChecksEnabled"));
            ApplicationProxy = Convert.ToBoolean(app.get_Value("ApplicationProxy"));
            Deleteable = Convert.ToBoolean(app.get_Value("Deleteable"));
            Changeable = Convert.ToBoolean(app.get_Value("Changeable"));
            CRMEnabled = Convert.ToBoolean(app.get_Value("CRMEnabled"));
            EventsEnabled = Convert.ToBoolean(app.get_Value("EventsEnabled"));
            RunForever = Convert.ToBoolean(app.get_Value("RunForever"));
            IsSystem = Convert.ToBoolean(app.get_Value("IsSystem"));
            QueuingEnabled = Convert.ToBoolean(app.get_Value("QueuingEnabled"));
            QueueListenerEnabled = Convert.ToBoolean(app.get_Value("QueueListenerEnabled"));

            // Starts as Unavailable and becomes Available once any instance's Application value
            // matches this ID, compared case-insensitively. If several instances match, the last
            // one's ProcessID is kept.
            Status = ComAppStatus.Unavailable;
            foreach (COMAdminCatalogObject instance in instances)
            {
                if (string.Equals(Text(instance.get_Value("Application")), ID, StringComparison.OrdinalIgnoreCase))
                {
                    Status = ComAppStatus.Available;
                    ProcessId = Text(instance.get_Value("ProcessID"));
                }
            }

            Components = new Collection<COMAdminCatalogObject>();
            // Components is a related collection of the Applications collection, selected by this
            // application's Key; it is empty until Populate fills it.
            COMAdminCatalogCollection components = (COMAdminCatalogCollection)apps.GetCollection("Components", app.Key);
            components.Populate();
            foreach (COMAdminCatalogObject component in components)
            {
                Components.Add(component);
            }
        }

        public string Name { get; private set; }
        public string ServiceName { get; private set; }
        public string ID { get; private set; }
        public string Identity { get; private set; }
        public ComAppStatus Status { get; private set; }
        /// <summary>Id of the process the application runs in; empty while it does not run.</summary>
        public string ProcessId { get; private set; }
        public string ImpersonationLevel { get; private set; }
        public string Description { get; private set; }
        public string Key { get; private set; }
        public string Activation { get; private set; }
        public string Authentication { get; private set; }
        public string AccessChecksLevel { get; private set; }
        public string ApplicationProxyServerName { get; private set; }
        public string AuthenticationCapability { get; private set; }
        public string CreatedBy { get; private set; }
        public int ConcurrentApps { get; private set; }
        public string ApplicationDirectory { get; private set; }
        public string CRMLogFile { get; private set; }
        public Collection<COMAdminCatalogObject> Components { get; private set; }
        public bool ApplicationAccessChecksEnabled { get; private set; }
        public bool ApplicationProxy { get; private set; }
        public bool Deleteable { get; private set; }
        public bool Changeable { get; private set; }
        public bool CRMEnabled { get; private set; }
        public bool EventsEnabled { get; private set; }
        public bool RunForever { get; private set; }
        public bool IsSystem { get; private set; }
        public bool QueuingEnabled { get; private set; }
        public bool QueueListenerEnabled { get; private set; }

        /// <summary>
        /// The COM+ applications in the catalog of the given machine (empty or "." for this one).
        /// </summary>
        public static Collection<ComApplication> GetComApplications(string machineName)
        {
            // Both collections are populated once, before the loop, so every constructor call sees
            // the same instance list and does not re-query the catalog for it.
            COMAdminCatalog catalog = Connect(machineName);
            COMAdminCatalogCollection apps = (COMAdminCatalogCollection)catalog.GetCollection("Applications");
            apps.Populate();
            COMAdminCatalogCollection instances = (COMAdminCatalogCollection)catalog.GetCollection("ApplicationInstances");
            instances.Populate();

            Collection<ComApplication> list = new Collection<ComApplication>();
            foreach (COMAdminCatalogObject app in apps)
            {
                list.Add(new ComApplication(machineName, app, apps, instances));
            }
            return list;
        }

        public void Start()
        {
            // The catalog starts the application by its ID. This object's Status does not change,
            // so a fresh GetComApplications call is needed to see the application run.
            Connect(_machineName).StartApplication(ID);
        }

        public void Stop()
        {
            Connect(_machineName).ShutdownApplication(ID);
        }

        /// <summary>
        /// Removes the application from the catalog. An application the catalog marks as not
        /// deleteable is refused.
        /// </summary>
        public void Delete()
        {
            // Checked against the Deleteable value read when the snapshot was built.
            if (!Deleteable)
            {
                throw new InvalidOperationException(string.Format("The COM+ application {0} cannot be deleted.", Name));
            }
            COMAdminCatalogCollection apps = (COMAdminCatalogCollection)Connect(_machineName).GetCollection("Applications");
            apps.Populate();
            // An index loop is used because Remove takes a position. The application is matched by
            // Key; if none matches, for example when it is already gone, the method returns
            // without error.
            for (int i = 0; i < apps.Count; i++)
            {
                if (Text(((COMAdminCatalogObject)apps.get_Item(i)).Key) == Key)
                {
                    apps.Remove(i);
                    // Remove only changes the in-memory collection; SaveChanges writes it to the
                    // catalog.
                    apps.SaveChanges();
                    return;
                }
            }
        }

        /// <summary>Sets the account the application runs as, with its password (empty for built-in accounts).</summary>
        public void ChangeIdentity(string identity, string password)
        {
            COMAdminCatalogCollection apps = (COMAdminCatalogCollection)Connect(_machineName).GetCollection("Applications");
            apps.Populate();
            // The Password is set with the identity, and one SaveChanges commits both. The cached
            // Identity is updated only after that call returns, and nothing changes when no
            // application has this Key.
            foreach (COMAdminCatalogObject app in apps)
            {
                if (Text(app.Key) == Key)
                {
                    app.set_Value("Identity", identity);
                    app.set_Value("Password", password);
                    apps.SaveChanges();
                    Identity = identity;
                    return;
                }
            }
        }

        private static COMAdminCatalog Connect(string machineName)
        {
            COMAdminCatalog catalog = new COMAdminCatalog();
            catalog.Connect(machineName);
            return catalog;
        }

        private static string Text(object value)
        {
            // Convert.ToString gives "" for null, so missing catalog values read as empty text.
            return Convert.ToString(value);
        }

        /// <summary>The name of a numbered catalog setting; an unknown number is shown as it is.</summary>
        private static string Named(object value, params string[] names)
        {
            int index;
            // A value that is not an integer, or is negative or beyond the last name, is returned
            // as its text.
            if (int.TryParse(Text(value), out index) && index >= 0 && index < names.Length)
            {
                return names[index];
            }
            return Text(value);
        }
    }
}

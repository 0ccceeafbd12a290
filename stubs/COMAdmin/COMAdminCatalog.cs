// Stands in for the COMAdminCatalog class of the COM+ admin interop assembly (comadmin.dll).
// The catalog is an XML file on this machine: COMADMIN_CATALOG names it, by default
// <application data>/COMAdmin/catalog.xml. A started application runs as a process of this
// machine, recorded in the ApplicationInstances collection until it is shut down.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace COMAdmin
{
    public class COMAdminCatalog
    {
        internal static string CatalogPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("COMADMIN_CATALOG");
                return string.IsNullOrEmpty(path)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "COMAdmin", "catalog.xml")
                    : path;
            }
        }

        /// <summary>Only this machine's catalog can be reached.</summary>
        public void Connect(string machineName)
        {
            if (!string.IsNullOrEmpty(machineName) && machineName != "." && !machineName.Equals("localhost", StringComparison.OrdinalIgnoreCase)
                && !machineName.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase))
            {
                throw new COMException("The RPC server is unavailable.", unchecked((int)0x800706BA));
            }
        }

        public object GetCollection(string name)
        {
            return new COMAdminCatalogCollection(name, null, null);
        }

        /// <summary>Runs the application in a process of its own, unless it already runs.</summary>
        public void StartApplication(string appIdOrName)
        {
            XDocument doc = Load();
            string appId = FindApplication(doc, appIdOrName);
            XElement instances = COMAdminCatalogCollection.Element(doc.Root, "ApplicationInstances");
            if (instances.Elements("object").Any(o => Value(o, "Application") == appId && IsRunning(o)))
            {
                return;
            }
            Process process = Process.Start(new ProcessStartInfo("sleep", "infinity") { UseShellExecute = false });
            instances.Add(new XElement("object",
                Property("InstanceID", Guid.NewGuid().ToString("B").ToUpperInvariant()),
                Property("Application", appId),
                Property("ProcessID", process.Id.ToString()),
                Property("StartTime", process.StartTime.ToUniversalTime().Ticks.ToString())));
            Save(doc);
        }

        /// <summary>Ends the processes of the application and drops their instances.</summary>
        public void ShutdownApplication(string appIdOrName)
        {
            XDocument doc = Load();
            string appId = FindApplication(doc, appIdOrName);
            foreach (XElement instance in COMAdminCatalogCollection.Element(doc.Root, "ApplicationInstances").Elements("object")
                .Where(o => Value(o, "Application") == appId).ToList())
            {
                if (IsRunning(instance))
                {
                    Process process = Process.GetProcessById(int.Parse(Value(instance, "ProcessID")));
                    process.Kill();
                    process.WaitForExit(5000);
                }
                instance.Remove();
            }
            Save(doc);
        }

        internal static XDocument Load()
        {
            return File.Exists(CatalogPath) ? XDocument.Load(CatalogPath) : new XDocument(new XElement("catalog"));
        }

        internal static void Save(XDocument doc)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(CatalogPath)));
            doc.Save(CatalogPath);
        }

        internal static string Value(XElement obj, string name)
        {
            XElement value = obj.Elements("value").FirstOrDefault(v => (string)v.Attribute("name") == name);
            return value == null ? null : value.Value;
        }

        internal static XElement Property(string name, string value)
        {
            return new XElement("value", new XAttribute("name", name), value);
        }

        /// <summary>
        /// An instance runs while its process lives; the start time guards against a process id
        /// that was given to another process since.
        /// </summary>
        internal static bool IsRunning(XElement instance)
        {
            try
            {
                Process process = Process.GetProcessById(int.Parse(Value(instance, "ProcessID")));
                TimeSpan drift = process.StartTime.ToUniversalTime() - new DateTime(long.Parse(Value(instance, "StartTime")), DateTimeKind.Utc);
                return !process.HasExited && Math.Abs(drift.TotalSeconds) < 2;
            }
            catch (Exception)
            {
                return false;
            }
        }

        static string FindApplication(XDocument doc, string appIdOrName)
        {
            XElement app = COMAdminCatalogCollection.Element(doc.Root, "Applications").Elements("object")
                .FirstOrDefault(o => string.Equals(Value(o, "ID"), appIdOrName, StringComparison.OrdinalIgnoreCase) || Value(o, "Name") == appIdOrName);
            if (app == null)
            {
                throw new COMException(string.Format("The application {0} is not in the catalog.", appIdOrName), unchecked((int)0x80110809));
            }
            return Value(app, "ID");
        }
    }
}

using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Win32;

// Stands in for WMI's SystemRestore class (root\default) and the System Restore service behind
// it: the restore points are kept in a file of this user (SYSTEMRESTORE_FILE names another), and
// whether System Restore is off in the registry's DisableSR value, as Windows keeps it.
namespace System.Management
{
    /// <summary>
    /// SystemRestore: one instance per restore point (SequenceNumber, CreationTime, Description,
    /// RestorePointType, EventType); static methods CreateRestorePoint, Enable and Disable.
    /// </summary>
    internal sealed class SystemRestore : WmiProvider
    {
        private const string SettingsKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\SystemRestore";

        public SystemRestore() : base(@"root\default", "SystemRestore")
        {
            Methods["CreateRestorePoint"] = CreateRestorePoint;
            Methods["Enable"] = (instance, inParameters, outParameters) => SetDisabled(0);
            Methods["Disable"] = (instance, inParameters, outParameters) => SetDisabled(1);
        }

        private static string PointsFile
        {
            get
            {
                return Environment.GetEnvironmentVariable("SYSTEMRESTORE_FILE")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SystemRestore", "RestorePoints.txt");
            }
        }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            var points = new List<IDictionary<string, object>>();
            if (!File.Exists(PointsFile))
            {
                return points;
            }
            // One line a point: sequence number, creation time, type, event type, description.
            foreach (string[] fields in File.ReadAllLines(PointsFile).Select(line => line.Split(new[] { '\t' }, 5)))
            {
                var point = NewInstance();
                point["SequenceNumber"] = uint.Parse(fields[0]);
                point["CreationTime"] = fields[1];
                point["RestorePointType"] = uint.Parse(fields[2]);
                point["EventType"] = uint.Parse(fields[3]);
                point["Description"] = fields[4];
                points.Add(point);
            }
            return points;
        }

        /// <summary>
        /// Adds a restore point; 1058 (the service is disabled) while System Restore is off.
        /// </summary>
        private uint CreateRestorePoint(IDictionary<string, object> instance, IDictionary<string, object> inParameters, IDictionary<string, object> outParameters)
        {
            using (var settings = Registry.LocalMachine.OpenSubKey(SettingsKey))
            {
                if (settings != null && Convert.ToInt32(settings.GetValue("DisableSR", 0)) == 1)
                {
                    return 1058;
                }
            }
            lock (this)
            {
                uint sequence = GetInstances().Select(p => (uint)p["SequenceNumber"]).DefaultIfEmpty(0u).Max() + 1;
                Directory.CreateDirectory(Path.GetDirectoryName(PointsFile));
                File.AppendAllText(PointsFile, string.Format(CultureInfo.InvariantCulture, "{0}\t{1:yyyyMMddHHmmss.ffffff}+000\t{2}\t{3}\t{4}\n",
                    sequence, DateTime.UtcNow, inParameters["RestorePointType"], inParameters["EventType"], inParameters["Description"]));
            }
            return 0;
        }

        private static uint SetDisabled(int disabled)
        {
            using (var settings = Registry.LocalMachine.CreateSubKey(SettingsKey))
            {
                settings.SetValue("DisableSR", disabled);
            }
            return 0;
        }
    }
}

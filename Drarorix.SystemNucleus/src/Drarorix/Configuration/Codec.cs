/*
 * Exposes one WMI Win32_CodecFile result as typed properties. The base WmiObject receives the
 * result through the internal constructor, and each getter calls its Get<T> with the WMI property
 * name on every access. The class holds no fields of its own.
 */
using System;
using System.Management;

namespace Drarorix.Configuration
{
    /// <summary>
    /// An audio or video codec file (WMI Win32_CodecFile).
    /// </summary>
    public class Codec : WmiObject
    {
        internal Codec(ManagementBaseObject wmi) : base(wmi) { }

        public string Name { get { return Get<string>("Name"); } }
        public ushort Availability { get { return Get<ushort>("Availability"); } }
        public string Path { get { return Get<string>("Path"); } }
        public string FileName { get { return Get<string>("FileName"); } }
        public string Extension { get { return Get<string>("Extension"); } }
        public bool Archive { get { return Get<bool>("Archive"); } }
        public bool Compressed { get { return Get<bool>("Compressed"); } }
        public bool Hidden { get { return Get<bool>("Hidden"); } }
        public bool Readable { get { return Get<bool>("Readable"); } }
        public bool Writeable { get { return Get<bool>("Writeable"); } }
        public bool System { get { return Get<bool>("System"); } }
        public string DeviceId { get { return Get<string>("DeviceID"); } }
        public string FileType { get { return Get<string>("FileType"); } }
        public string Version { get { return Get<string>("Version"); } }
        public DateTime CreationDate { get { return Get<DateTime>("CreationDate"); } }
        public DateTime InstallDate { get { return Get<DateTime>("InstallDate"); } }
        /// <summary>
        /// Some WMI names differ from the property names: LastAccessDate reads LastAccessed,
        /// LastModifiedDate reads LastModified, and DeviceId reads DeviceID.
        /// </summary>
        public DateTime LastAccessDate { get { return Get<DateTime>("LastAccessed"); } }
        public DateTime LastModifiedDate { get { return Get<DateTime>("LastModified"); } }
        /// <summary>"Audio" or "Video".</summary>
        public string Group { get { return Get<string>("Group"); } }
    }
}

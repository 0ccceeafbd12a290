using System;

namespace Drarorix.Configuration
{
    /// <summary>
    /// A named web address about a subject, shown in the link group <see cref="GroupName"/>.
    /// </summary>
    public class WebInfoLink
    {
        public WebInfoLink(string groupName, string displayName, Uri linkUri, string subject)
        {
            GroupName = groupName;
            DisplayName = displayName;
            LinkUri = linkUri;
            FullName = string.Format("{0} > {1}", subject, displayName);
        }

        public string GroupName { get; private set; }
        public string DisplayName { get; private set; }
        public Uri LinkUri { get; private set; }
        /// <summary>The subject and the link name, e.g. "Event 7036 (Service Control Manager) > Event ID".</summary>
        public string FullName { get; private set; }
    }
}

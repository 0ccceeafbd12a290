using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Drarorix.Configuration
{
    /// <summary>
    /// The web links about one object, chosen by its type: an event-log entry gets lookups of
    /// its event id, its source and both; a process or any other named object gets a web search
    /// for its name (Name, else ProcessName, DisplayName or ServiceName). An object without a name gets none.
    /// </summary>
    public class WebInfoLinkCollection : Collection<WebInfoLink>
    {
        private const string EventUrl = "http://www.eventid.net/display.asp?eventid={0}&source={1}";

        public WebInfoLinkCollection(object item)
        {
            EventLogEntry entry = item as EventLogEntry;
            if (entry != null)
            {
                string id = (entry.InstanceId & 0x3FFFFFFF).ToString();
                string source = Uri.EscapeDataString(entry.Source ?? "");
                Title = string.Format("Event {0} ({1})", id, entry.Source);
                Add(new WebInfoLink("Event Log", "Event ID", new Uri(string.Format(EventUrl, id, "")), Title));
                Add(new WebInfoLink("Event Log", "Event Source", new Uri(string.Format(EventUrl, "", source)), Title));
                Add(new WebInfoLink("Event Log", "Event ID and Source", new Uri(string.Format(EventUrl, id, source)), Title));
                return;
            }

            Process process = item as Process;
            // Processes, services and drivers of the views carry their name under another property.
            PropertyInfo nameProperty = item == null ? null : new[] { "Name", "ProcessName", "DisplayName", "ServiceName" }
                .Select(name => item.GetType().GetProperty(name, typeof(string))).FirstOrDefault(property => property != null);
            Title = process != null ? process.ProcessName : nameProperty == null ? null : (string)nameProperty.GetValue(item, null);
            if (!string.IsNullOrEmpty(Title))
            {
                // The name is the same for every object: the Details panel keeps a link by its name
                // and only points it at the new address.
                Add(new WebInfoLink("Web Search", "Search the web", new InfoLink(Title, InfoLinkSource.WebSearch).LinkUri, Title));
            }
        }

        /// <summary>The subject of the links.</summary>
        public string Title { get; private set; }

        /// <summary>The link groups, in the order of their first link.</summary>
        public string[] LinkCategories
        {
            get { return this.Select(link => link.GroupName).Distinct().ToArray(); }
        }
    }
}

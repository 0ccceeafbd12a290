using System;

namespace Drarorix.Configuration
{
    /// <summary>
    /// The web address that looks up a subject, such as a program or its publisher.
    /// </summary>
    public class InfoLink
    {
        internal const string SearchUrl = "https://www.bing.com/search?q={0}";

        public InfoLink(string subject, InfoLinkSource source)
        {
            string query = subject ?? "";
            if (source == InfoLinkSource.RelatedTypes)
            {
                query = string.Format("\"{0}\" file types", query);
            }
            LinkUri = new Uri(string.Format(SearchUrl, Uri.EscapeDataString(query)));
        }

        public Uri LinkUri { get; private set; }
    }
}

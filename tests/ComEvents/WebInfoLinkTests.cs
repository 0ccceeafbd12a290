/*
 * Checks how WebInfoLinkCollection builds web search links from an object. An event log entry
 * yields three links: event id only, source only, and both, under one category. An object with a
 * Name or DisplayName yields one search link titled with that name. An object with neither, or a
 * null name, yields none.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Drarorix.Configuration;
using Xunit;

namespace Drarorix.Tests.ComEvents
{
    public class WebInfoLinkTests
    {
        public WebInfoLinkTests()
        {
            TestEnvironment.Init();
        }

        [Fact]
        public void LinksForAnEventCarryItsIdAndSource()
        {
            // A new log with a random name, so Entries[0] is the entry written just below.
            string logName = "Web" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string source = "Service Src " + Guid.NewGuid().ToString("N").Substring(0, 6);
            EventLog.CreateEventSource(source, logName);
            EventLog.WriteEntry(source, "service entered the running state", EventLogEntryType.Information, 7036);
            EventLogEntry entry = new EventLog(logName).Entries[0];

            WebInfoLinkCollection links = new WebInfoLinkCollection(entry);

            string escaped = Uri.EscapeDataString(source);
            Assert.Equal(new[] { "Event Log" }, links.LinkCategories);
            // The three links come in a fixed order: id with empty source, empty id with source,
            // then both. The source is URL-escaped because it contains spaces.
            Assert.EndsWith("eventid=7036&source=", links[0].LinkUri.OriginalString);
            Assert.EndsWith("eventid=&source=" + escaped, links[1].LinkUri.OriginalString);
            Assert.EndsWith("eventid=7036&source=" + escaped, links[2].LinkUri.OriginalString);
            // FullName joins the title "Event 7036 (source)" and the link name with " > ".
            Assert.Equal(string.Format("Event 7036 ({0}) > Event ID", source), links[0].FullName);
        }

        class Named { public string Name { get; set; } }

        [Fact]
        public void ANamedObjectGetsASearchForItsNameAndAnUnnamedOneNoLinks()
        {
            WebInfoLinkCollection links = new WebInfoLinkCollection(new Named { Name = "Order Service" });

            Assert.Equal("Order Service", links.Title);
            Assert.Contains(Uri.EscapeDataString("Order Service"), links.Single().LinkUri.OriginalString);
            Assert.Empty(new WebInfoLinkCollection(new Named()));
            // An int has no name property, so it gets no links.
            Assert.Empty(new WebInfoLinkCollection(42));
        }

        class Shown { public string DisplayName { get { return "base"; } } }
        /// <summary>
        /// The "new" property hides the base one. The expected "Print Spooler" shows that the name
        /// is read from the runtime type, not from Shown.
        /// </summary>
        class ServiceLike : Shown { public new string DisplayName { get { return "Print Spooler"; } } }

        [Fact]
        public void AServiceIsSearchedUnderItsDisplayName()
        {
            Assert.Equal("Print Spooler", new WebInfoLinkCollection(new ServiceLike()).Title);
        }

        [Fact]
        public void EveryNamedObjectsSearchLinkHasTheSameName()
        {
            // The link's DisplayName does not include the object's name, so it is the same for "a"
            // and "b".
            Assert.Equal(new WebInfoLinkCollection(new Named { Name = "a" }).Single().DisplayName,
                new WebInfoLinkCollection(new Named { Name = "b" }).Single().DisplayName);
        }

        [Fact]
        public void RelatedTypesLinkSearchesTheFileTypesOfAProgram()
        {
            // RelatedTypes puts the program name in quotes followed by " file types" in the search
            // query.
            Uri link = new InfoLink("Image Viewer", InfoLinkSource.RelatedTypes).LinkUri;

            Assert.Contains(Uri.EscapeDataString("\"Image Viewer\" file types"), link.OriginalString);
        }
    }
}

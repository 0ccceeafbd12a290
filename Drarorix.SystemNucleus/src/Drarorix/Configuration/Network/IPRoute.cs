/*
 * Puts rows of the active and the persisted IPv4 route tables into one type and tags each row with
 * the table it came from, so callers can tell them apart in a single list. The other properties
 * read the row's WMI fields through the inherited Get.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace Drarorix.Configuration.Network
{
    /// <summary>
    /// An IPv4 route, active (WMI Win32_IP4RouteTable) or persisted (Win32_IP4PersistedRouteTable).
    /// </summary>
    public class IPRoute : WmiObject
    {
        internal IPRoute(ManagementBaseObject wmi, IPRouteTableType table) : base(wmi)
        {
            RouteTableType = table;
        }

        /// <summary>
        /// Runs two WMI queries and concatenates the results, active routes first and persisted
        /// ones after; a route held in both tables appears twice, once under each tag.
        /// </summary>
        internal static List<IPRoute> GetRoutes(string machine)
        {
            return Query(machine, "Win32_IP4RouteTable", o => new IPRoute(o, IPRouteTableType.IP4Routes))
                .Concat(Query(machine, "Win32_IP4PersistedRouteTable", o => new IPRoute(o, IPRouteTableType.IP4PersistedRoutes))).ToList();
        }

        public IPRouteTableType RouteTableType { get; private set; }
        public string Destination { get { return Get<string>("Destination"); } }
        /// <summary>Seconds since the route was last updated.</summary>
        public uint Age { get { return Get<uint>("Age"); } }
        public string Description { get { return Get<string>("Description"); } }
        public int InterfaceIndex { get { return Get<int>("InterfaceIndex"); } }
        public string Mask { get { return Get<string>("Mask"); } }
        public int Metric1 { get { return Get<int>("Metric1"); } }
        public int Metric2 { get { return Get<int>("Metric2"); } }
        public int Metric3 { get { return Get<int>("Metric3"); } }
        public int Metric4 { get { return Get<int>("Metric4"); } }
        public int Metric5 { get { return Get<int>("Metric5"); } }
        public string NextHop { get { return Get<string>("NextHop"); } }
        /// <summary>
        /// The raw WMI number for the protocol that gave the route, not converted to any enum here.
        /// </summary>
        public uint Protocol { get { return Get<uint>("Protocol"); } }
        /// <summary>3 for a direct route, 4 for one through a gateway.</summary>
        public uint RouteType { get { return Get<uint>("Type"); } }
    }

    /// <summary>
    /// The table a route comes from.
    /// </summary>
    public enum IPRouteTableType
    {
        /// <summary>
        /// Declared without values, so IP4Routes is 0 and IP4PersistedRoutes is 1; GetRoutes sets
        /// one of them on every route it builds.
        /// </summary>
        IP4Routes,
        IP4PersistedRoutes
    }
}

/*
 * Holds descriptive data for one machine: a name fixed at construction plus settable domain,
 * addresses, location, note, roles and icon. The two address setters consult Validation and keep
 * the previous value when the check fails, so reading an address back after a set may not return
 * what was assigned. The DisplayName attributes give friendlier captions to UIs that read
 * component metadata, such as a property grid.
 */
using System.ComponentModel;
using System.Drawing;
using Drarorix;

namespace Drarorix.SystemNucleus
{
    public class Machine
    {
        string _machineName;
        string _location;
        string _domain;
        string _note;
        string _ipv4;
        string _ipv6;
        MachineType _type;
        Image _icon;


        /// <summary>
        /// The name can only be given here, since Name has no setter; every other field keeps its
        /// default until assigned.
        /// </summary>
        public Machine( string machineName)
        {
            _machineName = machineName;
        }


        public string Name
        {
            get { return _machineName; }
        }


        public string Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }


        [DisplayName("IPv4 Address")]
        public string IPv4
        {
            get { return _ipv4; }
            set
            {
                // Rejected input raises no error, so callers that need to know must compare the
                // getter's result with what they passed.
                if (Validation.IsValidIPv4Address(value))
                {
                    _ipv4 = value;
                }
            }
        }


        [DisplayName("IPv6 Address")]
        public string IPv6
        {
            get { return _ipv6; }
            set
            {
                if (Validation.IsValidIPv6Address(value))
                {
                    _ipv6 = value;
                }
            }
        }

        
        public string Location
        {
            get { return _location; }
            set { _location = value; }
        }


        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }


        public MachineType Roles
        {
            get { return _type; }
            set { _type = value; }
        }


        [DisplayName("Icon")]
        public Image MachineIcon
        {
            get { return _icon; }
            set { _icon = value; }
        }
    }
}

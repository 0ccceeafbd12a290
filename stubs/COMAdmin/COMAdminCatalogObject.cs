// Stands in for the COMAdminCatalogObject class of the COM+ admin interop assembly
// (comadmin.dll): one object of a catalog collection, its properties held in the catalog file.
using System;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace COMAdmin
{
    public class COMAdminCatalogObject
    {
        readonly string nameProperty;
        readonly string keyProperty;

        internal COMAdminCatalogObject(XElement element, string nameProperty, string keyProperty)
        {
            Element = element;
            this.nameProperty = nameProperty;
            this.keyProperty = keyProperty;
        }

        internal XElement Element { get; private set; }

        public object Name
        {
            get { return get_Value(nameProperty); }
        }

        public object Key
        {
            get { return get_Value(keyProperty); }
        }

        /// <summary>The property's value, or null when the catalog holds none.</summary>
        public object get_Value(string propertyName)
        {
            return COMAdminCatalog.Value(Element, propertyName);
        }

        /// <summary>
        /// Sets a property for the next SaveChanges. A password is write-only and is not kept in
        /// the catalog file. An object whose Changeable is false refuses every change but that of
        /// Changeable itself.
        /// </summary>
        public void set_Value(string propertyName, object value)
        {
            if (propertyName != "Changeable" && string.Equals(COMAdminCatalog.Value(Element, "Changeable"), bool.FalseString, StringComparison.OrdinalIgnoreCase))
            {
                throw new COMException("The object is not changeable.", unchecked((int)0x8011042A));
            }
            if (propertyName == "Password")
            {
                return;
            }
            foreach (XElement v in Element.Elements("value"))
            {
                if ((string)v.Attribute("name") == propertyName)
                {
                    v.Value = value == null ? "" : value.ToString();
                    return;
                }
            }
            Element.AddFirst(COMAdminCatalog.Property(propertyName, value == null ? "" : value.ToString()));
        }
    }
}

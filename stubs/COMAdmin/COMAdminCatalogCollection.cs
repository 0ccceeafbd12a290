// Stands in for the COMAdminCatalogCollection class of the COM+ admin interop assembly
// (comadmin.dll): one collection of the catalog file kept by COMAdminCatalog.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace COMAdmin
{
    public class COMAdminCatalogCollection : IEnumerable
    {
        // The property that names and the one that keys an object, per collection.
        static readonly Dictionary<string, string[]> nameAndKey = new Dictionary<string, string[]>
        {
            { "Applications", new[] { "Name", "ID" } },
            { "Components", new[] { "ProgID", "CLSID" } },
            { "ApplicationInstances", new[] { "InstanceID", "InstanceID" } },
        };

        readonly string name;
        readonly COMAdminCatalogCollection parent;
        readonly object parentKey;
        XDocument document;
        List<COMAdminCatalogObject> items = new List<COMAdminCatalogObject>();

        internal COMAdminCatalogCollection(string name, COMAdminCatalogCollection parent, object parentKey)
        {
            this.name = name;
            this.parent = parent;
            this.parentKey = parentKey;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public object get_Item(int index)
        {
            return items[index];
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        /// <summary>The collection of the given name that belongs to the object with this key.</summary>
        public object GetCollection(string collectionName, object objectKey)
        {
            return new COMAdminCatalogCollection(collectionName, this, objectKey);
        }

        /// <summary>Reads the collection from the catalog file; instances whose process ended are left out.</summary>
        public void Populate()
        {
            document = COMAdminCatalog.Load();
            string[] props;
            if (!nameAndKey.TryGetValue(name, out props))
            {
                props = new[] { "Name", "ID" };
            }
            items = Find(document).Elements("object")
                .Where(o => name != "ApplicationInstances" || COMAdminCatalog.IsRunning(o))
                .Select(o => new COMAdminCatalogObject(o, props[0], props[1])).ToList();
        }

        public void Remove(int index)
        {
            items[index].Element.Remove();
            items.RemoveAt(index);
        }

        /// <summary>Writes the changes made to the populated collection back to the catalog file.</summary>
        public void SaveChanges()
        {
            COMAdminCatalog.Save(document);
        }

        XElement Find(XDocument doc)
        {
            if (parent == null)
            {
                return Element(doc.Root, name);
            }
            XElement owner = parent.Find(doc).Elements("object")
                .First(o => COMAdminCatalog.Value(o, parent.KeyProperty) == parentKey.ToString());
            return Element(owner, name);
        }

        string KeyProperty
        {
            get { return nameAndKey.ContainsKey(name) ? nameAndKey[name][1] : "ID"; }
        }

        internal static XElement Element(XElement owner, string collectionName)
        {
            XElement collection = owner.Elements("collection").FirstOrDefault(c => (string)c.Attribute("name") == collectionName);
            if (collection == null)
            {
                collection = new XElement("collection", new XAttribute("name", collectionName));
                owner.Add(collection);
            }
            return collection;
        }
    }
}

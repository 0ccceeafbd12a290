using System;

namespace Drarorix.SystemNucleus.Database {
    /// <summary>
    /// ToolItems define the structure of the tools available in the program,
    /// with an optional web link and a hierarchical sub menu
    /// </summary>
    public class ToolItem {

        #region Construction

        /// <summary>
        /// Defines a toolitem with a name, a type id and an empty sub menu
        /// </summary>
        /// <param name="name">The name of the tool</param>
        /// <param name="typeId">The type id of the tool</param>
        public ToolItem(string name, int typeId) {
            _name = name;
            _typeId = typeId;
            _subMenu = new ToolMenuItemCollection();
        }

        #endregion

        #region Variables

        private ToolMenuItemCollection _subMenu;
        private string _name;
        private Uri _webLink;
        private int _typeId;

        #endregion

        #region Properties

        public string Name {
            get { return _name; }
        }
        /// <summary>
        /// WebLink starts as null and no constructor sets it, so callers must treat a missing link
        /// as normal.
        /// </summary>
        public Uri WebLink {
            get { return _webLink; }
            set { _webLink = value; }
        }
        public ToolMenuItemCollection SubMenu {
            get { return _subMenu; }
            set { _subMenu = value; }
        }
        public int TypeId {
            get { return _typeId; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// SubMenu has a public setter and may be set to null, so the collection is recreated here
        /// before adding instead of throwing.
        /// </summary>
        public void AddSubMenuItem(ToolItem subItem) {
            if (_subMenu == null) {
                _subMenu = new ToolMenuItemCollection();
            }
            _subMenu.Add(subItem);
        }

        #endregion
    }
}

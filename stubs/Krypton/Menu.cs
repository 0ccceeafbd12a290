// Stands in for the drop button, context menu and command of the Krypton Toolkit
// (ComponentFactory.Krypton.Toolkit): the menu opens as a ContextMenuStrip beside the button.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public abstract class KryptonContextMenuItemBase : Component
    {
        internal abstract void AddTo(ToolStripItemCollection items);
    }

    public class KryptonContextMenuCollection : Collection<KryptonContextMenuItemBase>
    {
        public void AddRange(KryptonContextMenuItemBase[] items)
        {
            foreach (KryptonContextMenuItemBase item in items)
            {
                Add(item);
            }
        }
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public event EventHandler Click;

        internal override void AddTo(ToolStripItemCollection items)
        {
            items.Add(Text, Image, delegate
            {
                if (Click != null)
                {
                    Click(this, EventArgs.Empty);
                }
            });
        }
    }

    /// <summary>A group of menu items.</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuItems()
        {
            Items = new KryptonContextMenuCollection();
            ImageColumn = true;
        }

        public KryptonContextMenuCollection Items { get; private set; }
        /// <summary>
        /// ImageColumn is kept but never read, so the strip always shows its usual image margin,
        /// where Krypton drops the image column when this is false.
        /// </summary>
        public bool ImageColumn { get; set; }

        internal override void AddTo(ToolStripItemCollection items)
        {
            if (items.Count > 0)
            {
                items.Add(new ToolStripSeparator());
            }
            foreach (KryptonContextMenuItemBase item in Items)
            {
                item.AddTo(items);
            }
        }
    }

    public class KryptonContextMenu : Component
    {
        public KryptonContextMenu()
        {
            Items = new KryptonContextMenuCollection();
            StateCommon = new PaletteContextMenuState();
        }

        public KryptonContextMenuCollection Items { get; private set; }
        /// <summary>
        /// StateCommon is never applied to the strip, so its values change nothing here, unlike
        /// Krypton, where they style the menu.
        /// </summary>
        public PaletteContextMenuState StateCommon { get; private set; }

        internal void Show(Control control, Point location)
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            foreach (KryptonContextMenuItemBase item in Items)
            {
                item.AddTo(strip.Items);
            }
            strip.Closed += delegate { control.BeginInvoke((MethodInvoker)strip.Dispose); };
            strip.Show(control, location);
        }
    }

    /// <summary>A button that opens its KryptonContextMenu when clicked.</summary>
    public class KryptonDropButton : Button
    {
        public KryptonDropButton()
        {
            Values = new ContentValues(this, image => Image = image);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public ContentValues Values { get; private set; }
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public VisualOrientation DropDownOrientation { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (KryptonContextMenu != null)
            {
                Point at = DropDownOrientation == VisualOrientation.Right ? new Point(Width, 0)
                    : DropDownOrientation == VisualOrientation.Left ? new Point(0, 0) : new Point(0, Height);
                KryptonContextMenu.Show(this, at);
            }
        }
    }

    public class KryptonCommand : Component
    {
        public string Text { get; set; }
    }
}

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Drarorix.SystemNucleus.Controls
{
    /// <summary>
    /// The busy overlay a view lays over its grid while it works: a message, a wait message
    /// under it, a running progress bar, an optional list of the items worked on with the
    /// current one selected, and a cancel button the view attaches to.
    /// </summary>
    public class ProgressPanel : UserControl
    {
        private readonly FlowLayoutPanel content = new FlowLayoutPanel();
        private readonly Label messageLabel = new Label();
        private readonly Label waitLabel = new Label();
        private readonly ListBox itemListBox = new ListBox();
        private Button _cancelButton = new Button();
        private string _progressMessage;
        private List<string> _items;
        private bool _useItemList;
        private int _currentItem;

        public ProgressPanel()
        {
            messageLabel.AutoSize = true;
            messageLabel.Font = new Font(Font.FontFamily, 11f, FontStyle.Bold);
            waitLabel.AutoSize = true;
            waitLabel.Text = "please wait...";

            ProgressBar bar = new ProgressBar();
            bar.Style = ProgressBarStyle.Marquee;
            bar.Width = 240;

            itemListBox.Width = 240;
            itemListBox.Visible = false;

            _cancelButton.Text = "Cancel";
            _cancelButton.AutoSize = true;

            content.FlowDirection = FlowDirection.TopDown;
            content.WrapContents = false;
            content.AutoSize = true;
            content.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            content.Controls.AddRange(new Control[] { messageLabel, waitLabel, bar, itemListBox, _cancelButton });
            Controls.Add(content);
        }

        public ProgressPanel(string progressMessage, Color backColor) : this()
        {
            ProgressMessage = progressMessage;
            BackColor = backColor;
        }

        /// <summary>
        /// The first line. "%L" in it stands for the current item of the list.
        /// </summary>
        public string ProgressMessage
        {
            get { return _progressMessage; }
            set
            {
                _progressMessage = value;
                UpdateMessage();
            }
        }

        /// <summary>The line under the message; "please wait..." unless set.</summary>
        public string ProgressWaitMessage
        {
            get { return waitLabel.Text; }
            set { waitLabel.Text = value; }
        }

        public bool ShowCancelButton
        {
            get { return _cancelButton.Visible; }
            set { _cancelButton.Visible = value; }
        }

        /// <summary>The cancel button; a button set here takes its place on the panel.</summary>
        public Button CancelButton
        {
            get { return _cancelButton; }
            set
            {
                if (value != _cancelButton)
                {
                    int index = content.Controls.GetChildIndex(_cancelButton);
                    content.Controls.Remove(_cancelButton);
                    content.Controls.Add(value);
                    content.Controls.SetChildIndex(value, index);
                    _cancelButton = value;
                }
            }
        }

        /// <summary>The names of the items worked on, shown when <see cref="UseItemList"/> is set.</summary>
        public List<string> Items
        {
            get { return _items; }
            set
            {
                _items = value;
                UpdateItemList();
            }
        }

        public bool UseItemList
        {
            get { return _useItemList; }
            set
            {
                _useItemList = value;
                UpdateItemList();
            }
        }

        /// <summary>The index of the item being worked on.</summary>
        public int CurrentItem
        {
            get { return _currentItem; }
            set
            {
                _currentItem = value;
                if (itemListBox.Visible && value < itemListBox.Items.Count)
                {
                    itemListBox.SelectedIndex = value;
                }
                UpdateMessage();
            }
        }

        private void UpdateItemList()
        {
            itemListBox.Items.Clear();
            itemListBox.Visible = _useItemList && _items != null;
            if (itemListBox.Visible)
            {
                itemListBox.Items.AddRange(_items.ToArray());
            }
        }

        private void UpdateMessage()
        {
            string item = "";
            if (_useItemList && _items != null && _currentItem < _items.Count)
            {
                item = _items[_currentItem];
            }
            messageLabel.Text = _progressMessage == null ? null : _progressMessage.Replace("%L", item);
        }

        /// <summary>Keeps the content in the middle of the panel.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            content.Location = new Point(System.Math.Max(0, (ClientSize.Width - content.Width) / 2), System.Math.Max(0, (ClientSize.Height - content.Height) / 2));
        }
    }
}

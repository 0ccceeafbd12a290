using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Drarorix.SystemNucleus.Controls
{
    /// <summary>
    /// A prompt shown inside a window rather than as a window of its own: a title, an icon and
    /// message, an optional list of the items concerned and closing text, a "remember my answer"
    /// box and the buttons of one <see cref="CommandDialogButtons"/> set. The caller attaches to
    /// the buttons' Click, reads <see cref="RememberResponse"/> there and calls
    /// <see cref="Close"/>; the dialog itself closes on no click.
    /// </summary>
    public class CommandDialog : UserControl
    {
        private readonly Label titleLabel = new Label();
        private readonly Label messageLabel = new Label();
        private readonly TextBox listTextBox = new TextBox();
        private readonly Label footerLabel = new Label();
        private readonly CheckBox rememberCheckBox = new CheckBox();
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
        private readonly List<Control> disabledControls = new List<Control>();
        private readonly Control _owner;
        private readonly bool _disableOtherControls;
        private CommandDialogState _dialogState;

        private CommandDialog(string message, string title, CommandDialogButtons buttons, CommandDialogIcon icon,
            bool showRememberResponse, Control owner, bool disableOtherControls, string messageList, string footer)
        {
            _owner = owner;
            _disableOtherControls = disableOtherControls;

            OkButton = NewButton("OK");
            CancelButton = NewButton("Cancel");
            DeleteButton = NewButton("Delete");
            IgnoreButton = NewButton("Ignore");
            YesButton = NewButton("Yes");
            NoButton = NewButton("No");

            switch (buttons)
            {
                case CommandDialogButtons.OKCancel:
                    buttonPanel.Controls.AddRange(new Control[] { CancelButton, OkButton });
                    break;
                case CommandDialogButtons.DeleteIgnore:
                    buttonPanel.Controls.AddRange(new Control[] { IgnoreButton, DeleteButton });
                    break;
                default:
                    buttonPanel.Controls.Add(OkButton);
                    break;
            }

            FlowLayoutPanel content = new FlowLayoutPanel();
            content.FlowDirection = FlowDirection.TopDown;
            content.WrapContents = false;
            content.AutoSize = true;
            content.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            content.Padding = new Padding(8);

            titleLabel.Text = title;
            titleLabel.AutoSize = true;
            titleLabel.Font = new Font(Font, FontStyle.Bold);

            PictureBox iconBox = new PictureBox();
            iconBox.Image = IconImage(icon);
            iconBox.SizeMode = PictureBoxSizeMode.AutoSize;

            messageLabel.Text = message;
            messageLabel.AutoSize = true;

            FlowLayoutPanel messageRow = new FlowLayoutPanel();
            messageRow.AutoSize = true;
            messageRow.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            messageRow.WrapContents = false;
            messageRow.Controls.AddRange(new Control[] { iconBox, messageLabel });

            listTextBox.Multiline = true;
            listTextBox.ReadOnly = true;
            listTextBox.ScrollBars = ScrollBars.Vertical;
            MessageTextList = messageList;

            footerLabel.Text = footer;
            footerLabel.AutoSize = true;
            footerLabel.Visible = !string.IsNullOrEmpty(footer);

            rememberCheckBox.AutoSize = true;
            rememberCheckBox.Visible = showRememberResponse;
            UseRememberResponseMessage = false;

            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.AutoSize = true;
            buttonPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonPanel.Anchor = AnchorStyles.Right;

            content.Controls.AddRange(new Control[] { titleLabel, messageRow, listTextBox, footerLabel, rememberCheckBox, buttonPanel });

            BorderStyle = BorderStyle.FixedSingle;
            BackColor = SystemColors.Control;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Visible = false;
            Controls.Add(content);
        }

        #region Create

        public static CommandDialog Create(string message, string title, CommandDialogButtons buttons, CommandDialogIcon icon, Control parent, bool disableOtherControls)
        {
            return new CommandDialog(message, title, buttons, icon, false, parent, disableOtherControls, null, null);
        }

        public static CommandDialog Create(string message, string title, CommandDialogButtons buttons, CommandDialogIcon icon, bool showRememberResponse, Control parent, bool disableOtherControls)
        {
            return new CommandDialog(message, title, buttons, icon, showRememberResponse, parent, disableOtherControls, null, null);
        }

        public static CommandDialog Create(string message, string title, CommandDialogButtons buttons, CommandDialogIcon icon, Control parent, bool disableOtherControls, string messageList)
        {
            return new CommandDialog(message, title, buttons, icon, false, parent, disableOtherControls, messageList, null);
        }

        public static CommandDialog Create(string message, string title, CommandDialogButtons buttons, CommandDialogIcon icon, bool showRememberResponse, Control parent, bool disableOtherControls, string messageList)
        {
            return new CommandDialog(message, title, buttons, icon, showRememberResponse, parent, disableOtherControls, messageList, null);
        }

        public static CommandDialog Create(string message, string title, CommandDialogButtons buttons, CommandDialogIcon icon, Control parent, bool disableOtherControls, string messageList, string footer)
        {
            return new CommandDialog(message, title, buttons, icon, false, parent, disableOtherControls, messageList, footer);
        }

        /// <summary>
        /// Makes a prompt for parent; it shows on <see cref="ShowOptimized"/>.
        /// </summary>
        /// <param name="showRememberResponse">Whether the "remember my answer" box is offered.</param>
        /// <param name="disableOtherControls">Whether the parent's other controls are disabled while the prompt shows.</param>
        /// <param name="messageList">The items concerned, one a line.</param>
        /// <param name="footer">The text under the list, such as the question to confirm.</param>
        public static CommandDialog Create(string message, string title, CommandDialogButtons buttons, CommandDialogIcon icon, bool showRememberResponse, Control parent, bool disableOtherControls, string messageList, string footer)
        {
            return new CommandDialog(message, title, buttons, icon, showRememberResponse, parent, disableOtherControls, messageList, footer);
        }

        #endregion

        #region Properties

        public Button OkButton { get; private set; }
        public Button CancelButton { get; private set; }
        public Button DeleteButton { get; private set; }
        public Button IgnoreButton { get; private set; }

        /// <summary>Exists for every button set, but none of the sets shows it.</summary>
        public Button YesButton { get; private set; }

        /// <summary>Exists for every button set, but none of the sets shows it.</summary>
        public Button NoButton { get; private set; }

        /// <summary>Whether the "remember my answer" box is ticked.</summary>
        public bool RememberResponse
        {
            get { return rememberCheckBox.Checked; }
        }

        /// <summary>
        /// Whether the box reads as remembering the answer given (true) or as not showing the
        /// message again (false).
        /// </summary>
        public bool UseRememberResponseMessage
        {
            set
            {
                rememberCheckBox.Text = value ? "Remember my response and do not ask again" : "Do not show this message again";
            }
        }

        public bool ShowSaveResponseCheckBox
        {
            set { rememberCheckBox.Visible = value; }
        }

        public string MessageTextHeader
        {
            get { return messageLabel.Text; }
            set { messageLabel.Text = value; }
        }

        /// <summary>The items concerned, one a line; the list shows only when there are some.</summary>
        public string MessageTextList
        {
            get { return listTextBox.Text; }
            set
            {
                listTextBox.Text = value;
                listTextBox.Visible = !string.IsNullOrEmpty(value);
                listTextBox.Height = Math.Min(8, listTextBox.Lines.Length + 1) * listTextBox.Font.Height;
            }
        }

        /// <summary>While Processing the buttons are disabled and the wait cursor shows.</summary>
        public CommandDialogState DialogState
        {
            get { return _dialogState; }
            set
            {
                _dialogState = value;
                buttonPanel.Enabled = value != CommandDialogState.Processing;
                UseWaitCursor = value == CommandDialogState.Processing;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the prompt over its parent, sized to its text and centred, and disables the
        /// parent's other controls if it was created to.
        /// </summary>
        public void ShowOptimized()
        {
            int width = Math.Max(240, Math.Min(480, _owner.ClientSize.Width - 80));
            messageLabel.MaximumSize = new Size(width, 0);
            footerLabel.MaximumSize = new Size(width, 0);
            listTextBox.Width = width;

            if (_disableOtherControls)
            {
                foreach (Control control in _owner.Controls)
                {
                    if (control.Enabled)
                    {
                        control.Enabled = false;
                        disabledControls.Add(control);
                    }
                }
            }

            _owner.Controls.Add(this);
            Visible = true;
            BringToFront();
            PerformLayout();
            CenterInParent();

            if (buttonPanel.Controls.Count > 0)
            {
                buttonPanel.Controls[buttonPanel.Controls.Count - 1].Focus();
            }
        }

        public void CenterInParent()
        {
            if (Parent != null)
            {
                Location = new Point(Math.Max(0, (Parent.ClientSize.Width - Width) / 2), Math.Max(0, (Parent.ClientSize.Height - Height) / 2));
            }
        }

        /// <summary>Takes the button of one answer off the prompt.</summary>
        public void RemoveButton(CommandDialogResult button)
        {
            switch (button)
            {
                case CommandDialogResult.OK:
                    buttonPanel.Controls.Remove(OkButton);
                    break;
                case CommandDialogResult.Cancel:
                    buttonPanel.Controls.Remove(CancelButton);
                    break;
                case CommandDialogResult.Delete:
                    buttonPanel.Controls.Remove(DeleteButton);
                    break;
                case CommandDialogResult.Ignore:
                    buttonPanel.Controls.Remove(IgnoreButton);
                    break;
            }
        }

        /// <summary>Removes the prompt and enables again what it disabled.</summary>
        public void Close()
        {
            foreach (Control control in disabledControls)
            {
                control.Enabled = true;
            }
            disabledControls.Clear();
            Dispose();
        }

        private static Button NewButton(string text)
        {
            Button button = new Button();
            button.Text = text;
            button.AutoSize = true;
            return button;
        }

        private static Image IconImage(CommandDialogIcon icon)
        {
            switch (icon)
            {
                case CommandDialogIcon.Question:
                    return SystemIcons.Question.ToBitmap();
                case CommandDialogIcon.Warning:
                    return SystemIcons.Warning.ToBitmap();
                case CommandDialogIcon.Error:
                    return SystemIcons.Error.ToBitmap();
                default:
                    return SystemIcons.Information.ToBitmap();
            }
        }

        #endregion
    }
}

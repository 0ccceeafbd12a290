/*
 * Shows a CommandDialog as a confirmation over a view form. While it is open, the view's controls
 * are disabled. Ticking the remember box is read back in the OK handler. After Close, the dialog
 * is expected to be disposed, the view re-enabled and the dialog no longer among the view's
 * controls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Drarorix.SystemNucleus.Controls;
using Xunit;

namespace Drarorix.Tests.Controls
{
    [Collection("Windows Forms")]
    public class CommandDialogTests
    {
        /// <summary>
        /// Depth-first search that returns the first CheckBox found, or null if there is none. The
        /// dialog's box is reached through its control tree.
        /// </summary>
        private static CheckBox FindCheckBox(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                CheckBox found = child as CheckBox ?? FindCheckBox(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        [Fact]
        public void OkClickWithTheBoxTickedIsRemembered()
        {
            using (Form view = new Form())
            {
                Button viewButton = new Button();
                view.Controls.Add(viewButton);
                view.Show();

                // As a view confirms a change: the answer is read in the OK handler, which closes
                // the prompt.
                CommandDialog dialog = CommandDialog.Create("The following service(s) will be stopped:", "Confirm", CommandDialogButtons.OKCancel, CommandDialogIcon.Question, true, view, true, "Alpha" + Environment.NewLine + "Beta");
                dialog.UseRememberResponseMessage = true;
                bool? remembered = null;
                // RememberResponse is read before Close, because the dialog is disposed once it
                // closes.
                dialog.OkButton.Click += delegate
                {
                    remembered = dialog.RememberResponse;
                    dialog.Close();
                };
                dialog.ShowOptimized();
                // The view's button is disabled while the dialog is shown.
                Assert.False(viewButton.Enabled);

                FindCheckBox(dialog).Checked = true;
                // PerformClick runs the handler above, which stores the answer and closes the
                // dialog.
                dialog.OkButton.PerformClick();

                Assert.True(remembered);
                Assert.True(dialog.IsDisposed);
                Assert.True(viewButton.Enabled);
                Assert.DoesNotContain(dialog, view.Controls.Cast<Control>());
            }
        }
    }
}

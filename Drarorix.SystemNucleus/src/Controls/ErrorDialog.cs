using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Drarorix.SystemNucleus.Controls
{
    /// <summary>
    /// Shows an error nobody handled, with its details, and offers to mail a report of it to
    /// support. Continue closes with OK; Quit closes with Cancel, on which the program ends.
    /// </summary>
    public class ErrorDialog : Form
    {
        private readonly string _supportEmail;
        private readonly TextBox detailsTextBox = new TextBox();

        /// <param name="ex">The error.</param>
        /// <param name="source">Where it came from, such as the type that raised it.</param>
        /// <param name="diagnosticInfo">Versions of the system and the program.</param>
        /// <param name="supportEmail">The address a report goes to.</param>
        public ErrorDialog(Exception ex, string source, string diagnosticInfo, string supportEmail)
        {
            _supportEmail = supportEmail;

            Text = "System Nucleus Error";
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(560, 380);
            MinimizeBox = false;
            ShowInTaskbar = false;

            Label messageLabel = new Label();
            messageLabel.Dock = DockStyle.Top;
            messageLabel.Height = 48;
            messageLabel.Padding = new Padding(8);
            messageLabel.Text = string.Format("An unexpected error occurred in {0}: {1}", source, ex.Message);

            detailsTextBox.Multiline = true;
            detailsTextBox.ReadOnly = true;
            detailsTextBox.ScrollBars = ScrollBars.Both;
            detailsTextBox.Dock = DockStyle.Fill;
            detailsTextBox.Text = string.Format("Source: {1}{0}{2}{0}{0}{3}", Environment.NewLine, source, diagnosticInfo, ex);

            Button continueButton = new Button();
            continueButton.Text = "Continue";
            continueButton.DialogResult = DialogResult.OK;
            Button quitButton = new Button();
            quitButton.Text = "Quit";
            quitButton.DialogResult = DialogResult.Cancel;
            Button reportButton = new Button();
            reportButton.Text = "Send Report";
            reportButton.AutoSize = true;
            reportButton.Click += reportButton_Click;

            FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Height = 36;
            buttonPanel.Controls.AddRange(new Control[] { continueButton, quitButton, reportButton });

            Controls.Add(detailsTextBox);
            Controls.Add(messageLabel);
            Controls.Add(buttonPanel);
            AcceptButton = continueButton;
            CancelButton = quitButton;
        }

        /// <summary>The subject of the report mail.</summary>
        public string EmailSubject { get; set; }

        /// <summary>Opens a mail to support holding the details, through the system's mail handler.</summary>
        private void reportButton_Click(object sender, EventArgs e)
        {
            Process.Start(string.Format("mailto:{0}?Subject={1}&Body={2}", _supportEmail, Uri.EscapeDataString(EmailSubject ?? ""), Uri.EscapeDataString(detailsTextBox.Text)));
        }
    }
}

/*
 * Drives the services view's task pane, which is the second panel of svcSplitContainer and holds
 * collapsible KryptonHeaderGroups for batch edits, single-service edits and adding services.
 * Selection changes reach UpdateEditValues, which copies the selected services into the edit
 * controls and clears the per-field change flags; the apply and clear buttons are then enabled
 * from those flags and from the identity fields. Identity text boxes keep placeholder text in
 * their Tag, which IdentityFieldFocusChanged swaps in and out, and the enable checks compare each
 * field's text against that Tag. The apply and batch handlers write changes through
 * ServiceControllerEx, log each result through MainForm and call LoadData(false) to refresh.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Drarorix.Configuration.Machine;
using Drarorix.SystemNucleus.Controls;

#endregion

namespace Drarorix.SystemNucleus
{
	public partial class ServicesView : SystemNucleusViewBase
	{
		#region Helper functions
		/// <summary>
		/// The notice box lists every selected service as "· DisplayName: (ServiceName)", but all
		/// other edit fields come from _selectedItems[0] alone. Every change flag is cleared, so
		/// apply and clear start from the freshly loaded values.
		/// </summary>
		private void UpdateEditValues()
		{
			var services = new List<String>();

			if (_selectedItems != null && _selectedItems.Count > 0)
			{
				foreach (var item in _selectedItems)
				{
					services.Add(String.Format("· {0}: ({1})", item.DisplayName, item.ServiceName));
				}
			}

			identityChangeNoticeTxt.Lines = services.ToArray();
			// svcEditLoaded stays false while the controls are being filled and is set back to
			// true at the end of this method.
			svcEditLoaded = false;
			errCtrlChanged = false;
			desktopInteractChanged = false;
			startupChanged = false;
			identityChanged = false;
			displayNameChanged = false;

			if (_selectedItems != null && _selectedItems.Count > 0)
			{
				svcChangeDisplayNameTxt.Text = _selectedItems[0].DisplayName;
				svcChangeNameLbl.Text = _selectedItems[0].ServiceName;

				svcChangeStartModeBox.SelectedItem = _selectedItems[0].StartupMode;

				svcChangeDesktopInteractChk.Checked = _selectedItems[0].CanInteractWithDesktop;

				// Critical, Normal and Severe each check their own radio button; any other value
				// checks Ignore. selectedErrCtrl keeps the loaded value, so apply sends it
				// unchanged unless it is changed elsewhere.
				switch (_selectedItems[0].ErrorControl)
				{
					case ServiceErrorControl.Critical:
						svcErrCriticalBtn.Checked = true;
						break;
					case ServiceErrorControl.Normal:
						svcErrNormalBtn.Checked = true;
						break;
					case ServiceErrorControl.Severe:
						svcErrSevereBtn.Checked = true;
						break;
					default:
						svcErrIgnoreBtn.Checked = true;
						break;
				}
				selectedErrCtrl = _selectedItems[0].ErrorControl;

				if (!String.IsNullOrEmpty(_selectedItems[0].ObjectName))
				{
					// Check for domain first
					if (_selectedItems[0].ObjectName.Contains("\\"))
					{
						svcChangeDomainTxt.Text = _selectedItems[0].ObjectName.Substring(0, _selectedItems[0].ObjectName.IndexOf('\\'));
						svcChangeUserNameTxt.Text = _selectedItems[0].ObjectName.Substring(_selectedItems[0].ObjectName.IndexOf('\\') + 1);
					}
					else if (_selectedItems[0].ObjectName.Contains("@"))
					{
						svcChangeUserNameTxt.Text = _selectedItems[0].ObjectName.Substring(0, _selectedItems[0].ObjectName.IndexOf('@'));
						svcChangeDomainTxt.Text = _selectedItems[0].ObjectName.Substring(_selectedItems[0].ObjectName.IndexOf('@') + 1);
					}
					else
					{
						svcChangeUserNameTxt.Text = _selectedItems[0].ObjectName;
						// These literals are the same strings that svcChangeApplyBtn_Click treats
						// as an empty username or domain.
						svcChangeDomainTxt.Text = "domain";
					}
				}
				else
				{
					svcChangeUserNameTxt.Text = "username";
					svcChangeDomainTxt.Text = "domain";
				}
			}
			else
			{
				// With nothing selected, the fields show fixed placeholder text and the identity
				// checkbox is cleared.
				svcChangeDisplayNameTxt.Text = "[no service selected]";
				svcChangeNameLbl.Text = "";
				svcChangeUserNameTxt.Text = "username";
				svcChangeDomainTxt.Text = "domain";
				svcChangeIdentityChk.Checked = false;
			}
			svcEditLoaded = true;
		}
		/// <summary>
		/// Supplies the reason text for the error log entry written when ChangeIdentity returns a
		/// non-zero code.
		/// </summary>
		private string ChangeMessageLookup(int resultCode)
		{
			return "Unknown";
		}

		#endregion

		#region Grid use functions
		/// <summary>
		/// The pane is toggled only when it is collapsed, so this call never hides a pane that is
		/// already open.
		/// </summary>
		private void GoToEditService()
		{
			ActivateTaskGroup(editTaskGrp);
			if (svcSplitContainer.Panel2Collapsed)
			{
				ToggleTaskPaneVisibility();
			}
		}

		/// <summary>
		/// Keeps each group's first button spec in step with its state: collapsed groups show
		/// ArrowDown and expanded groups show ArrowUp. The type is compared exactly, so controls of
		/// subclasses are skipped.
		/// </summary>
		private void UpdateCollapseArrows()
		{
			foreach (var item in svcSplitContainer.Panel2.Controls)
			{
				if (item.GetType() == typeof(KryptonHeaderGroup))
				{
					if (((KryptonHeaderGroup)item).Collapsed == true)
					{
						((KryptonHeaderGroup)item).ButtonSpecs[0].Type = PaletteButtonSpecStyle.ArrowDown;
					}
					else
					{
						((KryptonHeaderGroup)item).ButtonSpecs[0].Type = PaletteButtonSpecStyle.ArrowUp;
					}
				}
			}
		}
		/// <summary>
		/// Accordion behaviour: every group is collapsed first, then activeGroup alone is expanded.
		/// Passing null leaves every group collapsed. Heights are recomputed last because they
		/// depend on which group is open.
		/// </summary>
		public void ActivateTaskGroup(KryptonHeaderGroup activeGroup)
		{
			// Deactivate all
			foreach (var item in svcSplitContainer.Panel2.Controls)
			{
				if (item.GetType() == typeof(KryptonHeaderGroup))
				{
					((KryptonHeaderGroup)item).Collapsed = true;
					((KryptonHeaderGroup)item).ButtonSpecs[0].Type = PaletteButtonSpecStyle.ArrowDown;
				}
			}
			if (activeGroup != null)
			{
				activeGroup.Collapsed = false;
				activeGroup.ButtonSpecs[0].Type = PaletteButtonSpecStyle.ArrowUp;
			}
			AdjustTaskGroupHeight();
		}
		public void ToggleTaskPaneVisibility()
		{
			svcSplitContainer.Panel2Collapsed = !svcSplitContainer.Panel2Collapsed;
			if (svcSplitContainer.Panel2Collapsed == false)
			{
				// Adjust the split position so the panel shows at correct width
				svcSplitContainer.SplitterDistance = svcSplitContainer.Width - _taskPaneWidth;
			}
			// The toolbar button and _taskPaneCollapsed both mirror the panel's new state.
			taskPaneBtn.Checked = !svcSplitContainer.Panel2Collapsed;
			_taskPaneCollapsed = svcSplitContainer.Panel2Collapsed;
		}

		private void kryptonSeparator1_Click(object sender, EventArgs e)
		{
			ToggleTaskPaneVisibility();
		}

		/// <summary>
		/// Adjusts the height of the expanded task pane area depending on how full the container is
		/// </summary>
		private void AdjustTaskGroupHeight()
		{
			foreach (var item in svcSplitContainer.Panel2.Controls)
			{
				if (item.GetType() == typeof(KryptonHeaderGroup))
				{
					// Collapsed groups are held at 22 pixels. A zero MinimumSize or MaximumSize
					// sets no limit in WinForms, so only Height applies here.
					if (((KryptonHeaderGroup)item).Collapsed)
					{
						((KryptonHeaderGroup)item).MinimumSize = new System.Drawing.Size(0, 0);
						((KryptonHeaderGroup)item).MaximumSize = new System.Drawing.Size(0, 0);
						((KryptonHeaderGroup)item).Height = 22;
					}
					else
					{
						((KryptonHeaderGroup)item).MaximumSize = new System.Drawing.Size(0, svcSplitContainer.Height - svsTaskHeader.Height - 44);
						// The expanded group's minimum and maximum heights are both set to what
						// remains of the container after the header and 44 pixels. For example,
						// 600 - 30 - 44 = 526. That pins it to a fixed height, and the zero width
						// leaves the width free.
						var minHeight = svcSplitContainer.Height - svsTaskHeader.Height - 44;
						((KryptonHeaderGroup)item).MinimumSize = new System.Drawing.Size(0, minHeight);
					}
				}
			}
		}
		/// <summary>
		/// Ignored until SettingsLoaded is true. Expanding this group collapses the other two.
		/// Those assignments raise their own CollapsedChanged handlers, which take their collapsed
		/// branch and only update flags and arrows, so the calls do not loop. UnsavedChanges is set
		/// in both directions.
		/// </summary>
		private void batchTaskGrp_CollapsedChanged(object sender, EventArgs e)
		{
			if (SettingsLoaded)
			{
				if (batchTaskGrp.Collapsed == false)
				{
					editTaskGrp.Collapsed = true;
					addSvcGrp.Collapsed = true;
					_editSvcCollapsed = true;
					_addSvcCollapsed = true;
					_batchEditCollapsed = false;
					AdjustTaskGroupHeight();
				}
				else
				{
					_batchEditCollapsed = true;
				}

				UpdateCollapseArrows();
				UnsavedChanges = true;
			}
		}
		
		/// <summary>
		/// Mirrors batchTaskGrp_CollapsedChanged for the edit group: expanding it collapses the
		/// batch and add groups and records all three states.
		/// </summary>
		private void editTaskGrp_CollapsedChanged(object sender, EventArgs e)
		{
			if (SettingsLoaded)
			{
				if (editTaskGrp.Collapsed == false)
				{
					batchTaskGrp.Collapsed = true;
					addSvcGrp.Collapsed = true;
					_editSvcCollapsed = false;
					_batchEditCollapsed = true;
					_addSvcCollapsed = true;
					AdjustTaskGroupHeight();
				}
				else
				{
					_editSvcCollapsed = true;
				}
				UpdateCollapseArrows();
				UnsavedChanges = true;
			}
		}

		private void svcChangeDisplayNameTxt_TextChanged(object sender, EventArgs e)
		{
			// Enables apply and clear once the display name differs from the first selected
			// service's name. This handler never disables them.
			if (_selectedItems != null && _selectedItems.Count > 0 && svcChangeDisplayNameTxt.Text != _selectedItems[0].DisplayName)
			{
				svcChangeApplyBtn.Enabled = true;
				svcChangeClearBtn.Enabled = true;
			}
		}
		private void buttonSpecToggleShowHeaderGrp_Click(object sender, EventArgs e)
		{
			// Reacts only when a header group's ButtonSpecHeaderGroup raised the event. A button
			// showing ArrowUp activates its owning group; any other arrow collapses every group.
			if (sender.GetType() == typeof(ButtonSpecHeaderGroup) && ((ButtonSpec)sender).Owner.GetType() == typeof(KryptonHeaderGroup))
			{
				var senderBtn = (ButtonSpecHeaderGroup)sender;
				if (senderBtn.Type == PaletteButtonSpecStyle.ArrowUp)
				{
					ActivateTaskGroup((KryptonHeaderGroup)((ButtonSpec)sender).Owner);
				}
				else
				{
					ActivateTaskGroup(null);
				}
			}
		}
		/// <summary>
		/// Placeholder handling for identity fields. KryptonMaskedTextBox fields are treated as
		/// passwords, and controls other than KryptonTextBox are ignored. Tag must be non-null,
		/// because its ToString() is the placeholder text.
		/// </summary>
		public void IdentityFieldFocusChanged(Control field, bool hasFocus)
		{
			bool isPassword = false;
			if (field.GetType() == typeof(KryptonMaskedTextBox))
			{
				isPassword = true;
			}
			else if (field.GetType() != typeof(KryptonTextBox))
			{
				return;
			}
			if (hasFocus)
			{
				if (isPassword)
				{
					((KryptonMaskedTextBox) field).UseSystemPasswordChar = true;
					((KryptonMaskedTextBox) field).StateCommon.Content.Color1 = enabledTextColor;
				}
				else
				{
					((KryptonTextBox) field).StateCommon.Content.Color1 = enabledTextColor;
				}
				// On entry, the placeholder is removed only if the text still equals the Tag, so
				// text the user typed is kept.
				if (field.Text == field.Tag.ToString())
					field.Text = "";
			}
			else
			{
				// On leave, an empty field gets its placeholder back with the password mask turned
				// off so it stays readable. A non-empty field enables the edit group's apply and
				// clear buttons, whichever identity field raised the event.
				if (String.IsNullOrEmpty(field.Text))
				{
					field.Text = field.Tag.ToString();
					if (isPassword)
					{
						((KryptonMaskedTextBox) field).UseSystemPasswordChar = false;
						((KryptonMaskedTextBox) field).StateCommon.Content.Color1 = disabledTextColor;
					}
					else
					{
						((KryptonTextBox) field).StateCommon.Content.Color1 = disabledTextColor;
					}
				}
				else
				{
					svcChangeApplyBtn.Enabled = true;
					svcChangeClearBtn.Enabled = true;
				}
			}
		}
		private void svcIdentityTxtBox_Leave(object sender, EventArgs e)
		{
			IdentityFieldFocusChanged((Control) sender, false);
		}

		private void svcIdentityTxtBox_Enter(object sender, EventArgs e)
		{
			IdentityFieldFocusChanged((Control)sender, true);
		}
		private void servicePwdChangeBtn_Click(object sender, EventArgs e)
		{
			string username = svcUsernameTxt.Text;

			if (!String.IsNullOrEmpty(svcDomainText.Text) && svcDomainText.Text != svcDomainText.Tag.ToString())
			{
				username = String.Format("{0}\\{1}", svcDomainText.Text, svcUsernameTxt.Text);
			}
			string password1 = svcPasswordTxt1.Text;
			string password2 = svcPasswordTxt2.Text;

			if (password1 != password2)
			{
				// OK clears the passwords, Cancel keeps them.
				_cmdDialog = CommandDialog.Create(String.Format("Passwords do not match. Check that CAPS LOCK{0}is not enabled and re-enter passwords.{0}{0}  Would you like to clear the current passwords?", Environment.NewLine), "Password Confirmation Failed", CommandDialogButtons.OKCancel, CommandDialogIcon.Stop, this, true);
				_cmdDialog.OkButton.Click += ClearPasswordYesButton_Click;
				_cmdDialog.CancelButton.Click += ClearPasswordNoButton_Click;
				_cmdDialog.ShowOptimized();
				return;
			}

			// Each selected service gets ChangeIdentity, and a failure does not stop the loop.
			// Each outcome is logged separately. The fields are reset and the grid reloaded once
			// at the end, even if some changes failed.
			if (_selectedItems.Count > 0)
			{
				foreach (ServiceControllerEx sc in _selectedItems)
				{
					int result = sc.ChangeIdentity(username, password1);

					string changeMessage = ChangeMessageLookup(result);

					var logEntryType = LogEntryType.Information;
					string description;
					// 0 means success
					if (result == 0)
					{
						description = string.Format("Identity successfully changed for {0}", sc.DisplayName);
					}
					else
					{
						description = string.Format("Error changing identity for {0}: {1}", sc.DisplayName, changeMessage);
						logEntryType = LogEntryType.Error;
					}

					MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Services, logEntryType, description, sc.ServiceName);
				}

			}
			ResetIdentityFields();
			LoadData(false);
		}

		/// <summary>
		/// Cancel only closes the dialog, so the typed passwords stay in place.
		/// </summary>
		private void ClearPasswordNoButton_Click(object sender, EventArgs e)
		{
			if (_cmdDialog != null && !_cmdDialog.IsDisposed)
			{
				_cmdDialog.Close();
			}
		}

		/// <summary>
		/// Clears both passwords, then runs the leave path so each one shows its unmasked
		/// placeholder again.
		/// </summary>
		private void ClearPasswordYesButton_Click(object sender, EventArgs e)
		{
			if (_cmdDialog != null && !_cmdDialog.IsDisposed)
			{
				_cmdDialog.Close();
			}
			svcPasswordTxt1.Clear();
			svcPasswordTxt2.Clear();
			IdentityFieldFocusChanged(svcPasswordTxt1, false);
			IdentityFieldFocusChanged(svcPasswordTxt2, false);
		}

		/// <summary>
		/// Each field is cleared and then passed through the leave path, which puts its Tag
		/// placeholder back in the disabled colour.
		/// </summary>
		private void ResetIdentityFields()
		{
			svcUsernameTxt.Clear();
			svcDomainText.Clear();
			svcPasswordTxt1.Clear();
			svcPasswordTxt2.Clear();
			IdentityFieldFocusChanged(svcUsernameTxt, false);
			IdentityFieldFocusChanged(svcDomainText, false);
			IdentityFieldFocusChanged(svcPasswordTxt1, false);
			IdentityFieldFocusChanged(svcPasswordTxt2, false);
		}

		private void svcIdentityTxt_TextChanged(object sender, EventArgs e)
		{
			UpdateIdentityButtonEnabledState();
		}

		/// <summary>
		/// The change button needs a real username and both passwords; the domain is optional. The
		/// clear button is enabled when any of the four fields holds real text. A field counts as
		/// real when it is non-empty and differs from its Tag.
		/// </summary>
		private void UpdateIdentityButtonEnabledState()
		{
			if (svcUsernameTxt.Text != svcUsernameTxt.Tag.ToString() && svcUsernameTxt.Text.Length > 0 &&
				svcPasswordTxt1.Text != svcPasswordTxt1.Tag.ToString() && svcPasswordTxt1.Text.Length > 0 &&
				svcPasswordTxt2.Text != svcPasswordTxt2.Tag.ToString() && svcPasswordTxt2.Text.Length > 0)
			{
				servicePwdChangeBtn.Enabled = true;
			}
			else
			{
				servicePwdChangeBtn.Enabled = false;
			}

			if (svcDomainText.Text != svcDomainText.Tag.ToString() && svcDomainText.Text.Length > 0 ||
				svcUsernameTxt.Text != svcUsernameTxt.Tag.ToString() && svcUsernameTxt.Text.Length > 0 ||
				svcPasswordTxt1.Text != svcPasswordTxt1.Tag.ToString() && svcPasswordTxt1.Text.Length > 0 ||
				svcPasswordTxt2.Text != svcPasswordTxt2.Tag.ToString() && svcPasswordTxt2.Text.Length > 0)
			{
				identityClearBtn.Enabled = true;
			}
			else
			{
				identityClearBtn.Enabled = false;
			}
		}

		private void batchEditToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ActivateTaskGroup(batchTaskGrp);
			if (svcSplitContainer.Panel2Collapsed)
			{
				ToggleTaskPaneVisibility();
			}
		}

		private void startupModeBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// changeStartupBtn_Click casts SelectedItem without a null check; this handler keeps
			// the button disabled while nothing is selected.
			if (startupModeBox.SelectedItem != null)
			{
				changeStartupBtn.Enabled = true;
			}
			else
			{
				changeStartupBtn.Enabled = false;
			}
		}

		/// <summary>
		/// Applies the chosen startup mode to every selected service and writes one log entry per
		/// service. The grid is reloaded once after the loop.
		/// </summary>
		private void changeStartupBtn_Click(object sender, EventArgs e)
		{
			if (_selectedItems.Count > 0)
			{
				var startType = (ServiceStartup)startupModeBox.SelectedItem;
				foreach (ServiceControllerEx service in _selectedItems)
				{
					service.StartupMode = startType;
					MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Services, LogEntryType.Information, string.Format("Startup mode set to {0} for {1}", startType, service.DisplayName), service.ServiceName);
				}
				LoadData(false);
			}
		}

		private void identityClearBtn_Click(object sender, EventArgs e)
		{
			ResetIdentityFields();
		}
		/// <summary>
		/// While Change Identity is checked, only the identity fields decide the buttons, and the
		/// other change flags are ignored. Apply needs a username and both passwords; clear needs
		/// any one field filled.
		/// </summary>
		private void UpdateEditServiceButtonEnabledState()
		{
			// If change indentity is on we are only concerned with identity fields 
			if (svcChangeIdentityChk.Checked)
			{
				// Finds if identity fields are valid 
				if (svcChangeUserNameTxt.Text != svcChangeUserNameTxt.Tag.ToString() && svcChangeUserNameTxt.Text.Length > 0 &&
					svcChangePasswordTxt1.Text != svcChangePasswordTxt1.Tag.ToString() && svcChangePasswordTxt1.Text.Length > 0 &&
					svcChangePasswordTxt2.Text != svcChangePasswordTxt2.Tag.ToString() && svcChangePasswordTxt2.Text.Length > 0)
				{
					svcChangeApplyBtn.Enabled = true;
				}
				else
				{
					svcChangeApplyBtn.Enabled = false;
				}

				// Finds if the clear button should be enabled 
				if (svcChangeDomainTxt.Text != svcChangeDomainTxt.Tag.ToString() && svcChangeDomainTxt.Text.Length > 0 ||
					svcChangeUserNameTxt.Text != svcChangeUserNameTxt.Tag.ToString() && svcChangeUserNameTxt.Text.Length > 0 ||
					svcChangePasswordTxt1.Text != svcChangePasswordTxt1.Tag.ToString() && svcChangePasswordTxt1.Text.Length > 0 ||
					svcChangePasswordTxt2.Text != svcChangePasswordTxt2.Tag.ToString() && svcChangePasswordTxt2.Text.Length > 0)
				{
					svcChangeClearBtn.Enabled = true;
				}
				else
				{
					svcChangeClearBtn.Enabled = false;
				}
			}
			else
			{
				// Otherwise only thing needed for apply is a service startup, desktop interact, or error 
				if (desktopInteractChanged || errCtrlChanged || startupChanged || displayNameChanged)
				{
					svcChangeClearBtn.Enabled = true;
					svcChangeApplyBtn.Enabled = true;
				}
				else
				{
					svcChangeClearBtn.Enabled = false;
					svcChangeApplyBtn.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Unchecking resets the identity fields and clears identityChanged before the buttons are
		/// re-evaluated.
		/// </summary>
		private void svcChangeIdentity_CheckedChanged(object sender, EventArgs e)
		{
			svcIdentityChangeGrp.Enabled = svcChangeIdentityChk.Checked;
			identityChanged = svcChangeIdentityChk.Checked;
			if (!identityChanged)
			{
				ResetServiceIdentityFields();
			}
			UpdateEditServiceButtonEnabledState();
		}
		/// <summary>
		/// The "from" values are read before Change runs, because the log messages after the reload
		/// need the old settings. Only _selectedItems[0] is changed, even when several services are
		/// selected.
		/// </summary>
		private void svcChangeApplyBtn_Click(object sender, EventArgs e)
		{
			if (_selectedItems != null && _selectedItems.Count > 0)
			{
				bool changeIdentity = svcChangeIdentityChk.Checked;
				var fromErrorControl = _selectedItems[0].ErrorControl;
				var fromAccount = _selectedItems[0].ObjectName;
				var fromDisplayName = _selectedItems[0].DisplayName;
				var fromInteractPrev = _selectedItems[0].CanInteractWithDesktop;
				var fromStartPrev = Enum.GetName(typeof(ServiceStartup), _selectedItems[0].StartupMode);

				ServiceErrorControl toErrorControl = selectedErrCtrl;
				ServiceStartup userStart;
				bool userInteract = svcChangeDesktopInteractChk.Checked;

				// If no startup mode is selected, the service's current mode is sent, so Change
				// never receives a null startup value.
				if (svcChangeStartModeBox.SelectedItem != null)
				{
					userStart = (ServiceStartup) svcChangeStartModeBox.SelectedItem;
				}
				else
				{
					userStart = _selectedItems[0].StartupMode;
				}

				string toAccount = "";

				if (changeIdentity)
				{
					string password1 = svcChangePasswordTxt1.Text;
					string password2 = svcChangePasswordTxt2.Text;
						
					// The checks use else-if, so a blank username hides any password mismatch and
					// at most one problem is reported. Blank means empty or equal to the literal
					// "username", not the Tag.
					string problem = "";
						
					// Check account/domain fields first
					if (String.IsNullOrEmpty(svcChangeUserNameTxt.Text) || svcChangeUserNameTxt.Text == "username")
					{
						problem += "Username is blank" + Environment.NewLine;
					}
					else if (password1 != password2)
					{
						problem += "Passwords do not match." + Environment.NewLine;
					}

					if (!String.IsNullOrEmpty(problem))
					{
						_cmdDialog = CommandDialog.Create(String.Format("The following problem(s) were found:{0}{1}Enter valid values or uncheck 'Change Identity'.", Environment.NewLine, problem), "Identity Verification Failed", CommandDialogButtons.OK, CommandDialogIcon.Stop, this, true);
						_cmdDialog.OkButton.Click += OkButton_Click;
						_cmdDialog.ShowOptimized();
						return;
					}

					if (!String.IsNullOrEmpty(svcChangeDomainTxt.Text) && svcChangeDomainTxt.Text != "domain")
					{
						toAccount = String.Format("{0}\\{1}", svcChangeDomainTxt.Text, svcChangeUserNameTxt.Text);
					}
					else
					{
						toAccount = svcChangeUserNameTxt.Text;
					}

					try
					{
						// On failure the error is shown and logged and no change entries are
						// written.
						_selectedItems[0].Change(null, null, null, userInteract, userStart, true, toAccount, password1, svcChangeDisplayNameTxt.Text, toErrorControl);
						LoadData(false);
					}
					catch (Exception ex)
					{
						string message = string.Format("Changes to service {1} ({2}) failed: {0}; Source: {3}", ex.Message, _selectedItems[0].DisplayName, _selectedItems[0].ServiceName, ex.Source);
						ErrorShowAndLog(message, "Service Change Failed", _selectedItems[0].ServiceName, DateTime.Now);
						return;
					}
				}
				else
				{
					// Otherwise save what we can
					try
					{
						// This path passes false, with a null account and password, alongside the
						// display name, desktop interaction, startup mode and error control.
						_selectedItems[0].Change(null, null, null, userInteract, userStart, false, null, null, svcChangeDisplayNameTxt.Text, toErrorControl);
						LoadData(false);
					}
					catch (Exception ex)
					{
						string message = string.Format("Changes to service {1} ({2}) failed: {0}; Source: {3}", ex.Message, _selectedItems[0].DisplayName, _selectedItems[0].ServiceName, ex.Source);
						ErrorShowAndLog(message, "Service Change Failed", _selectedItems[0].ServiceName, DateTime.Now);
						return;
					}
				}
				// The log entries below are written only after Change succeeded, one for each flag
				// that is set; the catch blocks return before reaching them.
				if (desktopInteractChanged)
				{
					string interactFrom;
					string interactTo;
					if (fromInteractPrev)
					{
						interactFrom = "enabled";
					}
					else
					{
						interactFrom = "disabled";
					}

					if (userInteract)
					{
						interactTo = "enabled";
					}
					else
					{
						interactTo = "disabled";
					}
					MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Services, LogEntryType.Information, string.Format("Desktop interaction set to {0} (previously {1}) for {2} ({3})", interactTo, interactFrom, _selectedItems[0].DisplayName, _selectedItems[0].ServiceName), _selectedItems[0].ServiceName);
				}
				if (startupChanged)
				{
					MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Services, LogEntryType.Information, string.Format("Startup mode changed from {0} to {1} for {2} ({3})", fromStartPrev, userStart, _selectedItems[0].DisplayName, _selectedItems[0].ServiceName), _selectedItems[0].ServiceName);
				}
				if (errCtrlChanged)
				{
					MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Services, LogEntryType.Information, string.Format("Error control changed from {0} to {1} for {2} ({3})", fromErrorControl, toErrorControl, _selectedItems[0].DisplayName, _selectedItems[0].ServiceName), _selectedItems[0].ServiceName);
				}
				if (changeIdentity)
				{
					MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Services, LogEntryType.Information, string.Format("Identity changed from {0} to {1} for {2} ({3})", fromAccount, toAccount, _selectedItems[0].DisplayName, _selectedItems[0].ServiceName), _selectedItems[0].ServiceName);
				}
				if (displayNameChanged)
				{
					MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Services, LogEntryType.Information, string.Format("Display name changed from {0} to {1} for {2}", fromDisplayName, _selectedItems[0].DisplayName, _selectedItems[0].ServiceName), _selectedItems[0].ServiceName);
				}

				ResetServiceChangeForm();
			}
		}

		/// <summary>
		/// Setting the checkbox to false raises svcChangeIdentity_CheckedChanged when it was
		/// checked. ResetServiceIdentityFields is also called directly, so the identity fields are
		/// reset either way.
		/// </summary>
		private void ResetServiceChangeForm()
		{
			svcChangeIdentityChk.Checked = false;
			desktopInteractChanged = false;
			errCtrlChanged = false;
			startupChanged = false;
			displayNameChanged = false;
			ResetServiceIdentityFields();
			svcChangeApplyBtn.Enabled = false;
			svcChangeClearBtn.Enabled = false;
		}

		/// <summary>
		/// The passwords are emptied and given their placeholders back. Username and domain keep
		/// their text and only change colour.
		/// </summary>
		private void ResetServiceIdentityFields()
		{
			identityChanged = false;
			svcChangePasswordTxt1.Text = "";
			svcChangePasswordTxt2.Text = "";
			IdentityFieldFocusChanged(svcChangePasswordTxt1, false);
			IdentityFieldFocusChanged(svcChangePasswordTxt2, false);
			svcChangeUserNameTxt.StateCommon.Content.Color1 = System.Drawing.Color.CadetBlue;
			svcChangeDomainTxt.StateCommon.Content.Color1 = System.Drawing.Color.CadetBlue;
		}
		#endregion
	}
}

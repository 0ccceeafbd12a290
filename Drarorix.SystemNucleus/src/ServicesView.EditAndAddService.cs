/*
 * Runs the edit-service and add-service task panes of the services view: it tracks edits, attaches
 * help tips, shows the dependency selector overlay, checks the add form and creates the service in
 * the background. Edit handlers only set their changed flags and enable Apply and Clear once
 * svcEditLoaded is true, so filling the controls in code does not count as a user edit. The add
 * path runs in order: the optional dependency selector collects dependencies, addSvcApplyBtn_Click
 * checks the input and builds a NewService, a BackgroundWorker calls
 * ServiceControllerEx.CreateService, and the completion handler writes the buffered log entries
 * and resets the form on success. A text box whose Text equals its Tag is treated as holding no
 * input.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Drarorix;
using Drarorix.Configuration.Machine;
using Drarorix.SystemNucleus.Classes;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Dialogs;
using Drarorix.SystemNucleus.Resource;
using System.ServiceProcess;
using System.ComponentModel;

namespace Drarorix.SystemNucleus
{
	public partial class ServicesView : SystemNucleusViewBase
	{
		#region Form events

		/// <summary>
		/// Each radio button holds its error-control level as a number in Tag. Unchecking a button
		/// also raises this event, so only the newly checked button updates selectedErrCtrl, but
		/// either event enables Apply and Clear.
		/// </summary>
		void svcErrBtn_CheckedChanged(object sender, EventArgs e)
		{
			if (svcEditLoaded)
			{
				if (sender.GetType() == typeof(ComponentFactory.Krypton.Toolkit.KryptonRadioButton))
				{
					if (((ComponentFactory.Krypton.Toolkit.KryptonRadioButton)sender).Checked)
					{
						// A Tag of "2" becomes 2 through Convert.ToInt16 and is then cast to
						// ServiceErrorControl; a Tag that is not numeric makes Convert throw a
						// FormatException.
						selectedErrCtrl = (ServiceErrorControl)Convert.ToInt16(((ComponentFactory.Krypton.Toolkit.KryptonRadioButton)sender).Tag);
					}
				}

				svcChangeApplyBtn.Enabled = true;
				svcChangeClearBtn.Enabled = true;
				errCtrlChanged = true;
			}
		}

		void svcChangeDesktopInteractChk_CheckedChanged(object sender, EventArgs e)
		{
			if (svcEditLoaded)
			{
				svcChangeApplyBtn.Enabled = true;
				svcChangeClearBtn.Enabled = true;
				desktopInteractChanged = true;
			}
		}

		/// <summary>
		/// Compares only against the first selected service, so with several services selected the
		/// flag reflects _selectedItems[0] alone. Choosing the original mode again clears
		/// startupChanged, but Apply stays enabled.
		/// </summary>
		void svcChangeStartModeBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (svcEditLoaded)
			{
				svcChangeApplyBtn.Enabled = true;
				svcChangeClearBtn.Enabled = true;

				if (svcChangeStartModeBox.SelectedItem != null)
				{
					if (_selectedItems != null && _selectedItems.Count > 0
						&& (ServiceStartup)svcChangeStartModeBox.SelectedItem != _selectedItems[0].StartupMode)
					{
						startupChanged = true;
					}
					else
					{
						startupChanged = false;
					}
				}
				else
				{
					startupChanged = false;
				}
			}
		}

		/// <summary>
		/// Every identity text box sends its focus changes to IdentityFieldFocusChanged, passing
		/// true on Enter and false on Leave.
		/// </summary>
		void svcChangeUserNameTxt_Enter(object sender, EventArgs e)
		{
			IdentityFieldFocusChanged(svcChangeUserNameTxt, true);
		}

		void svcChangeUserNameTxt_Leave(object sender, EventArgs e)
		{
			IdentityFieldFocusChanged(svcChangeUserNameTxt, false);
		}

		void svcChangeDomainTxt_Leave(object sender, EventArgs e)
		{
			IdentityFieldFocusChanged(svcChangeDomainTxt, false);
		}

		void svcChangeDomainTxt_Enter(object sender, EventArgs e)
		{
			IdentityFieldFocusChanged(svcChangeDomainTxt, true);
		}

		void svcChangePasswordTxt1_Enter(object sender, EventArgs e)
		{
			IdentityFieldFocusChanged(svcChangePasswordTxt1, true);
		}

		void svcChangePasswordTxt1_Leave(object sender, EventArgs e)
		{
			IdentityFieldFocusChanged(svcChangePasswordTxt1, false);
		}

		void svcChangePasswordTxt2_Enter(object sender, EventArgs e)
		{
			IdentityFieldFocusChanged(svcChangePasswordTxt2, true);
		}

		void svcChangePasswordTxt2_Leave(object sender, EventArgs e)
		{
			IdentityFieldFocusChanged(svcChangePasswordTxt2, false);
		}

		/// <summary>
		/// Clear throws away pending edits by reloading the fields through UpdateEditValues.
		/// </summary>
		void svcChangeClearBtn_Click(object sender, EventArgs e)
		{
			UpdateEditValues();
		}

		void svcChangeIdentityTxt_TextChanged(object sender, EventArgs e)
		{
			UpdateEditServiceButtonEnabledState();
		}

		#endregion

		#region Form methods

		/// <summary>
		/// Most tips cover the edit-pane and add-pane controls for the same setting, so one ToolTip
		/// instance serves both panes.
		/// </summary>
		void LoadToolTips() {
			CreateHelpTip(new Control[] { svcChangeDesktopInteractChk, addSvcDesktopInteract }, 
				SystemNucleusResource.descDesktopInteract);
			 CreateHelpTip(new Control[] { addSvcErrGrp, svcErrCntrlBox }, 
				SystemNucleusResource.descErrCtrl);
			CreateHelpTip(new Control[] { svcErrCriticalBtn, addSvcErrCritical },
				SystemNucleusResource.descErrCtrlCritical);
			CreateHelpTip(new Control[] { svcErrIgnoreBtn, addSvcErrIgnore },
				SystemNucleusResource.descErrCtrlIgnore);
			CreateHelpTip(new Control[] { svcErrNormalBtn, addSvcErrNormal },
				SystemNucleusResource.descErrCtrlNormal);
			CreateHelpTip(new Control[] { svcErrSevereBtn, addSvcErrSevere }, 
				SystemNucleusResource.descErrCtrlSevere);
			CreateHelpTip(new Control[] { addSvcTypeLbl, addSvcTypeBox },
				string.Format("{0}{1}{2}", SystemNucleusResource.descSvcTypeOwn, Environment.NewLine, SystemNucleusResource.descSvcTypeShare));

			Control[] startupTipControls
				= new Control[] { addSvcStartupLbl, addSvcStartup, startupModeBox, startupGrp, svcChangeStartModeBox, svcChangeStartupLbl };
			// {1} is used twice as the separator, so the text reads automatic, newline, manual,
			// newline, disabled.
			string startupTipText 
				= string.Format("{0}{1}{2}{1}{3}", SystemNucleusResource.descSvcAuto, Environment.NewLine,
					SystemNucleusResource.descSvcManual, SystemNucleusResource.descSvcDisabled);
			CreateHelpTip(startupTipControls,
				startupTipText);
			CreateHelpTip(new Control[] { svcChangeDisplayNameTxt, svcChangeDisplayNameLbl, addSvcDisplayNameTxt }, 
				SystemNucleusResource.descDisplayName);
			CreateHelpTip(new Control[] { addSvcNameTxt },
				SystemNucleusResource.descSvcName);

			// svcToolTip is created apart from the help tips and gets no text here.
			svcToolTip = new ToolTip();
			svcToolTip.ToolTipIcon = ToolTipIcon.Info;
		}

		void CreateHelpTip(Control[] parentControls, string tipText)
		{
			CreateHelpTip(parentControls, tipText, null);
		}

		/// <summary>
		/// Builds one ToolTip per call and shares it across all the given controls; a null title
		/// shows no title. AutomaticDelay is set first because setting it also resets the other
		/// delays, so the later lines leave a 500 ms initial delay and a 1000 ms reshow delay.
		/// </summary>
		void CreateHelpTip(Control[] parentControls, string tipText, string tipTitle)
		{
			ToolTip tipInstance = new ToolTip();
			tipInstance.ToolTipIcon = ToolTipIcon.Info;
			tipInstance.ToolTipTitle = tipTitle;
			tipInstance.AutomaticDelay = 500;
			tipInstance.InitialDelay = 500;
			tipInstance.ReshowDelay = 1000;
			tipInstance.UseFading = true;

			foreach (Control parentControl in parentControls)
			{
				tipInstance.SetToolTip(parentControl, tipText);
			}
		}

		/// <summary>
		/// Shows the selector as an overlay and locks the rest of the view while it is open.
		/// refreshDisabledByAddSvc records whether this method turned auto-refresh off, so
		/// DependencyOKButton_Click turns it back on only in that case.
		/// </summary>
		void addSvcDependencyBtn_Click(object sender, EventArgs e)
		{
			Application.DoEvents();
			PromptPending = true;
			refreshDisabledByAddSvc = false;

			if (RefreshEnabled)
			{
				RefreshEnabled = false;
				refreshDisabledByAddSvc = true;
			}

			svcSplitContainer.Enabled = false;
			filterToolStrip.Enabled = false;

			// The selector is built once from the current list data and reused on later openings,
			// so its choices last until ResetAddServiceForm disposes it.
			if (dependencySelector == null || dependencySelector.IsDisposed)
			{
				dependencySelector = new ServiceDependencyAndGroupSelector(dataItemList.DataSource);
				dependencySelector.OKButton.Click += new EventHandler(DependencyOKButton_Click);
				mainToolStripContainer.ContentPanel.Controls.Add(dependencySelector);
			}

			int leftVar = 0;
			int topVar = 0;

			// Centres the selector. For example, a 600-high panel and a 400-high selector give top
			// 100; if the selector is larger, the offset stays 0 so its top-left corner stays
			// visible.
			if (mainToolStripContainer.ContentPanel.Height > dependencySelector.Height)
				topVar = (mainToolStripContainer.ContentPanel.Height - dependencySelector.Height) / 2;
			if (mainToolStripContainer.ContentPanel.Width > dependencySelector.Width)
				leftVar = (mainToolStripContainer.ContentPanel.Width - dependencySelector.Width) / 2;

			dependencySelector.Location = new Point(leftVar, topVar);
			dependencySelector.Show();
			dependencySelector.BringToFront();
		}

		/// <summary>
		/// The selector is hidden, not disposed, so addSvcApplyBtn_Click can still read its
		/// selections.
		/// </summary>
		void DependencyOKButton_Click(object sender, EventArgs e)
		{
			svcSplitContainer.Enabled = true;
			filterToolStrip.Enabled = true;
			dependencySelector.Hide();
			PromptPending = false;

			if (refreshDisabledByAddSvc)
			{
				RefreshEnabled = true;
				refreshDisabledByAddSvc = false;
			}
		}

		/// <summary>
		/// SettingsLoaded blocks events raised while settings are restored. Opening this group
		/// collapses the edit and batch groups so only one is open, and the underscore flags copy
		/// these states so they are saved.
		/// </summary>
		void addSvcGrp_CollapsedChanged(object sender, EventArgs e)
		{
			if (SettingsLoaded)
			{
				if (!addSvcGrp.Collapsed)
				{
					editTaskGrp.Collapsed = true;
					batchTaskGrp.Collapsed = true;
					_editSvcCollapsed = true;
					_batchEditCollapsed = true;
					_addSvcCollapsed = false;
					AdjustTaskGroupHeight();
				}
				else
				{
					_addSvcCollapsed = true;
				}

				UpdateCollapseArrows();
				UnsavedChanges = true;
			}
		}

		void addSvcClear_Click(object sender, EventArgs e)
		{
			ResetAddServiceForm();
		}

		/// <summary>
		/// Disposing the selector drops the chosen dependencies, so the next Apply sends null
		/// dependencies. Fields that hold input are blanked and then treated as if focus had left;
		/// fields already equal to their Tag are left alone.
		/// </summary>
		void ResetAddServiceForm()
		{
			if (dependencySelector != null && !dependencySelector.IsDisposed)
			{
				dependencySelector.Dispose();
			}

			addSvcDesktopInteract.Checked = false;

			if (addSvcDisplayNameTxt.Text != addSvcDisplayNameTxt.Tag.ToString())
			{
				addSvcDisplayNameTxt.Text = "";
				IdentityFieldFocusChanged(addSvcDisplayNameTxt, false);
			}

			if (addSvcDomain.Text != addSvcDomain.Tag.ToString())
			{
				addSvcDomain.Text = "";
				IdentityFieldFocusChanged(addSvcDomain, false);
			}

			if (addSvcNameTxt.Text != addSvcNameTxt.Tag.ToString())
			{
				addSvcNameTxt.Text = "";
				IdentityFieldFocusChanged(addSvcNameTxt, false);
			}

			if (addSvcPathTxt.Text != addSvcPathTxt.Tag.ToString())
			{
				addSvcPathTxt.Text = "";
				IdentityFieldFocusChanged(addSvcPathTxt, false);
			}

			if (addSvcPwd.Text != addSvcPwd.Tag.ToString())
			{
				addSvcPwd.Text = "";
				IdentityFieldFocusChanged(addSvcPwd, false);
			}

			if (addSvcPwdConfirm.Text != addSvcPwdConfirm.Tag.ToString())
			{
				addSvcPwdConfirm.Text = "";
				IdentityFieldFocusChanged(addSvcPwdConfirm, false);
			}

			if (addSvcUser.Text != addSvcUser.Tag.ToString())
			{
				addSvcUser.Text = "";
				IdentityFieldFocusChanged(addSvcUser, false);
			}

			addSvcStartup.SelectedIndex = 0;
		}

		/// <summary>
		/// Gathers every error before showing any, instead of stopping at the first. The password
		/// check only compares the two boxes, so two empty passwords pass.
		/// </summary>
		void addSvcApplyBtn_Click(object sender, EventArgs e)
		{
			List<string> errMessages = new List<string>();

			if (string.IsNullOrEmpty(addSvcUser.Text) || addSvcUser.Text == addSvcUser.Tag.ToString())
			{
				errMessages.Add(SystemNucleusResource.errUidEmpty);
			}

			if (string.IsNullOrEmpty(addSvcNameTxt.Text) || addSvcNameTxt.Text == addSvcNameTxt.Tag.ToString())
			{
				errMessages.Add(SystemNucleusResource.errNameEmpty);
			}

			if (string.IsNullOrEmpty(addSvcPathTxt.Text) || addSvcPathTxt.Text == addSvcPathTxt.Tag.ToString())
			{
				errMessages.Add(SystemNucleusResource.errPathEmpty);
			}

			if (addSvcPwd.Text != addSvcPwdConfirm.Text)
			{
				errMessages.Add(SystemNucleusResource.errPwdMismatch);
			}

			if (addSvcNameTxt.Text.Contains("\\") || addSvcNameTxt.Text.Contains("/"))
			{
				errMessages.Add(SystemNucleusResource.errSvcNameSlash);
			}

			if (errMessages.Count > 0)
			{
				// There were errors in the message validation, display and return without executing.
				errMessages.Insert(0, SystemNucleusResource.errListNotice);
				// For two errors, the resulting Lines are the notice, a blank line, then both
				// messages.
				errMessages.Insert(1, Environment.NewLine);
				addSvcErrMsgList.Lines = errMessages.ToArray();
				addSvcErrMessages.Dock = DockStyle.Fill;
				addSvcErrMessages.Show();
				addSvcErrMessages.BringToFront();
				addSvcErrMessages.Collapsed = false;
				return;
			}

			string[] loadOrderGroupDeps = null;
			string[] serviceDeps = null;
			string loadOrderGrp = null;

			string actualUser = addSvcUser.Text;

			// A domain of "DOM" with user "svc" gives "DOM\svc"; if the domain is blank or still
			// shows its Tag, the bare user name is used.
			if (addSvcDomain.Text != addSvcDomain.Tag.ToString() && !string.IsNullOrEmpty(addSvcDomain.Text))
			{
				actualUser = string.Format("{0}\\{1}", addSvcDomain.Text, actualUser);
			}

			// Dependencies come from the selector only if it still exists; empty selections stay
			// null rather than becoming empty arrays.
			if (dependencySelector != null && !dependencySelector.IsDisposed)
			{
				if (dependencySelector.SelectedServiceDependencies.Count > 0)
				{
					serviceDeps = dependencySelector.SelectedServiceDependencies.ToArray();
				}
				
				if (dependencySelector.SelectedLoadOrderGroupDependencies.Count > 0)
				{
					loadOrderGroupDeps = dependencySelector.SelectedLoadOrderGroupDependencies.ToArray();
				}

				loadOrderGrp = dependencySelector.SelectedLoadOrderGroup;
			}

			NewService service = new NewService();
			// An untouched display-name box sends null instead of its Tag text.
			service.DisplayName = addSvcDisplayNameTxt.Text != addSvcDisplayNameTxt.Tag.ToString() ? addSvcDisplayNameTxt.Text : null;
			service.DesktopInteract = addSvcDesktopInteract.Checked;
			service.ErrorControl = addSvcErrCtrl;
			service.LoadOrderGroup = loadOrderGrp;
			service.LoadOrderGroupDependencies = loadOrderGroupDeps;
			service.Name = addSvcNameTxt.Text;
			service.Password = addSvcPwd.Text;
			service.Path = addSvcPathTxt.Text;
			service.ServiceDependencies = serviceDeps;
			// The start-up list must hold ServiceStartup items and the type list must have
			// ServiceType values, or these casts throw.
			service.StartMode = (ServiceStartMode)(ServiceStartup)addSvcStartup.SelectedItem;
			service.UserName = actualUser;
			service.Type = (ServiceType)addSvcTypeBox.SelectedValue;

			// The worker and its handlers are created on the first Apply only. Calling
			// RunWorkerAsync while the worker is still busy throws InvalidOperationException.
			InitializeCreateSvcWorker();

			ShowProgressPanel(SystemNucleusResource.progressAddSvc);

			createSvcWorker.RunWorkerAsync(service);
		}

		void addSvcErrMsgOK_Click(object sender, EventArgs e)
		{
			addSvcErrMessages.Hide();
			addSvcErrMsgList.Clear();
		}

		void addSvcErrCtrl_CheckedChanged(object sender, EventArgs e)
		{
			if (sender.GetType() == typeof(ComponentFactory.Krypton.Toolkit.KryptonRadioButton))
			{
				if (((ComponentFactory.Krypton.Toolkit.KryptonRadioButton)sender).Checked)
				{
					addSvcErrCtrl = (ServiceErrorControl)Convert.ToInt16(((ComponentFactory.Krypton.Toolkit.KryptonRadioButton)sender).Tag);
				}
			}
		}

		void InitializeCreateSvcWorker()
		{
			if (createSvcWorker == null)
			{
				createSvcWorker = new BackgroundWorker();
				createSvcWorker.DoWork += new DoWorkEventHandler(createSvcWorker_DoWork);
				createSvcWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(createSvcWorker_RunWorkerCompleted);
			}
		}

		/// <summary>
		/// Runs off the UI thread, so log entries go into _logEntryList and are written later by
		/// the completion handler. The ServiceMethodResult is placed in e.Result; if an exception
		/// is caught, e.Result stays null.
		/// </summary>
		void createSvcWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			if (e.Argument.GetType() == typeof(NewService))
			{
				try
				{
					NewService service = (NewService)e.Argument;
					e.Result = ServiceControllerEx.CreateService(service.Name,
						service.DisplayName, service.Path, service.Type, service.ErrorControl,
						service.StartMode, service.DesktopInteract, service.UserName, service.Password,
						service.LoadOrderGroup, service.LoadOrderGroupDependencies,
						service.ServiceDependencies, MachineName, null, null, null);

					if ((ServiceMethodResult)e.Result == ServiceMethodResult.Success)
					{
						_logEntryList.Add(new SystemNucleusLogEntry(DateTime.Now,
							LogEntryCategory.Services,
							LogEntryType.Information, string.Format("{0} {1}", SystemNucleusResource.logAddSvcSuccess, service.Name),
							SystemNucleusResource.logSrcAddSvc));
					}
					else
					{
						_logEntryList.Add(new SystemNucleusLogEntry(DateTime.Now,
							LogEntryCategory.Services,
							LogEntryType.Error, string.Format(SystemNucleusResource.logAddSvcErr, (ServiceMethodResult)e.Result, service.Name),
							SystemNucleusResource.logSrcAddSvc));
					}
				}
				catch (Exception ex)
				{
					_logEntryList.Add(new SystemNucleusLogEntry(DateTime.Now,
						LogEntryCategory.Services,
						LogEntryType.Error, string.Format("{0} {1}", SystemNucleusResource.errAddSvc, ex.Message),
						SystemNucleusResource.logSrcAddSvc));
				}
			}
			else
			{
				_logEntryList.Add(new SystemNucleusLogEntry(DateTime.Now,
					LogEntryCategory.Services,
					LogEntryType.Error, SystemNucleusResource.errAddSvcDictionary));
			}
		}

		/// <summary>
		/// BackgroundWorker raises this on the context that started it, so the UI thread closes the
		/// progress panel and writes the buffered log.
		/// </summary>
		void createSvcWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (progress != null && !progress.IsDisposed)
			{
				progress.Dispose();
			}

			if (_logEntryList.Count > 0)
			{
				MainForm.WriteLogEntries(_logEntryList);
				_logEntryList.Clear();
			}

			// The type check skips null results from the exception path or from an argument of the
			// wrong type. The form is reset and the data reloaded only when creation succeeded.
			if (e.Result != null && e.Result.GetType() == typeof(ServiceMethodResult) && (ServiceMethodResult)e.Result == ServiceMethodResult.Success)
			{
				ResetAddServiceForm();
				LoadData(false);
			}
		}

		/// <summary>
		/// Keeps the task pane at _taskPaneWidth: for a width of 1000 and a pane of 250, the
		/// splitter is set to 750. The batch group is activated only the first time, as
		/// _taskGroupActivated records.
		/// </summary>
		void svcSplitContainer_VisibleChanged(object sender, EventArgs e)
		{
			if (svcSplitContainer.Visible && !svcSplitContainer.Panel2Collapsed)
			{
				svcSplitContainer.SplitterDistance = svcSplitContainer.Width - _taskPaneWidth;
				if (!_taskGroupActivated)
				{
					ActivateTaskGroup(batchTaskGrp);
					_taskGroupActivated = true;
				}
			}
		}

		/// <summary>
		/// The dialog opens in Program Files, shows executables by default and only accepts
		/// existing files; cancelling leaves the path unchanged.
		/// </summary>
		void addSvcPathBrowseBtn_Click(object sender, EventArgs e)
		{
			OpenFileDialog serviceFileBrowse = new OpenFileDialog();
			serviceFileBrowse.CheckFileExists = true;
			serviceFileBrowse.CheckPathExists = true;
			serviceFileBrowse.Filter = "Executables (*.exe)|*.exe|All files (*.*)|*.*";
			serviceFileBrowse.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
			if (serviceFileBrowse.ShowDialog() == DialogResult.OK)
			{
				addSvcPathTxt.Text = serviceFileBrowse.FileName;
			}
			serviceFileBrowse.Dispose();
		}

		/// <summary>
		/// Each click builds a new balloon tip and shows the help body next to the control that was
		/// clicked.
		/// </summary>
		void buttonSpecHelp_Click(object sender, EventArgs e)
		{
			ToolTip helpToolTip = new ToolTip();
			helpToolTip.IsBalloon = true;
			helpToolTip.ToolTipIcon = ToolTipIcon.Info;

			helpToolTip.Show(buttonSpecHelp.ToolTipBody, (Control)sender);
		}

		#endregion

		/// <summary>
		/// Disposes the designer container when disposing is true, then lets the base class release
		/// the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

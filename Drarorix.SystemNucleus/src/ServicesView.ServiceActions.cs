#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Drarorix;
using Drarorix.Configuration.Machine;
using Drarorix.SystemNucleus.Classes;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Resource;

#endregion

namespace Drarorix.SystemNucleus
{
	public partial class ServicesView
	{

		#region Standard Methods
		/// <summary>
		/// Loads the stored settings for this object.
		/// </summary>
		public override void LoadSettings()
		{
			// Kept false while loading so handlers that check it do not react to the values being
			// set.
			this.SettingsLoaded = false;

			this.mainDataGrid.RowTemplate.Height = this.RowHeight;

			this.LoadColumnSettings(Properties.Settings.Default.svcCols);

			this.StatusIcon.Width = 20;

			// Default refresh interval in milliseconds, used when no stored setting exists or it
			// fails to parse.
			this._refreshInterval = 5000;

			this.filterStripParent = this.mainToolStripContainer.TopToolStripPanel;
			this.ShowMainToolStrip = true;
			this.toolbarStyle = ToolStripItemDisplayStyle.ImageAndText;
			this._batchEditCollapsed = true;
			this._addSvcCollapsed = true;
			this._editSvcCollapsed = false;
			this._taskPaneCollapsed = false;
			this._filterIndex = 0;

			// svcSet is a comma separated list of ten fields in the order written by SaveSettings;
			// SaveSettings and this method must keep that order.
			var splitSettings = Properties.Settings.Default.svcSet;

			// Switch the view properties based on the settings that were loaded
			if (!string.IsNullOrEmpty(splitSettings))
			{
				// A bad or short value stops parsing at that field, so the fields before it keep
				// their stored values and the later ones keep the defaults.
				try
				{
                    var splitValues = splitSettings.Split(',');
					this.ShowMainToolStrip = bool.Parse(splitValues[0]);
					// An unknown position leaves the filter strip where it is, with
					// filterStripParent set to the top panel.
					switch (int.Parse(splitValues[1]))
					{
						case (int)MenuPosition.Top:
							this.mainToolStripContainer.TopToolStripPanel.Controls.Add(this.filterToolStrip);
							this.filterStripParent = this.mainToolStripContainer.TopToolStripPanel;
							break;
						case (int)MenuPosition.Right:
							this.mainToolStripContainer.RightToolStripPanel.Controls.Add(this.filterToolStrip);
							this.filterStripParent = this.mainToolStripContainer.RightToolStripPanel;
							break;
						case (int)MenuPosition.Bottom:
							this.mainToolStripContainer.BottomToolStripPanel.Controls.Add(this.filterToolStrip);
							this.filterStripParent = this.mainToolStripContainer.BottomToolStripPanel;
							break;
						case (int)MenuPosition.Left:
							this.mainToolStripContainer.LeftToolStripPanel.Controls.Add(this.filterToolStrip);
							this.filterStripParent = this.mainToolStripContainer.LeftToolStripPanel;
							break;
					}
					this.toolbarStyle = (ToolStripItemDisplayStyle)Int16.Parse(splitValues[2]);
					this._taskPaneCollapsed = bool.Parse(splitValues[3]);
					this._refreshInterval = int.Parse(splitValues[4]);
					this._editSvcCollapsed = bool.Parse(splitValues[5]);
					this._batchEditCollapsed = bool.Parse(splitValues[6]);
					this._missingSvcAction = (CommandDialogResult)int.Parse(splitValues[7]);
					this._filterIndex = int.Parse(splitValues[8]);
					this._addSvcCollapsed = bool.Parse(splitValues[9]);
				}
				catch
				{
					// Ignore all errors and fall back on the defaults
				}
			}

			MainForm.SetToolStripButtonDisplayStyle(this.filterToolStrip, this.toolbarStyle);

			this.filterToolStrip.Visible = this.ShowMainToolStrip;
			this.showHideFilterBarToolStripMenuItem.Checked = this.ShowMainToolStrip;

			this.svcSplitContainer.Panel2Collapsed = this._taskPaneCollapsed;
			this.taskPaneBtn.Checked = !this._taskPaneCollapsed;

			this.editTaskGrp.Collapsed = this._editSvcCollapsed;
			this.batchTaskGrp.Collapsed = this._batchEditCollapsed;
			this.addSvcGrp.Collapsed = this._addSvcCollapsed;

			this.UpdateCollapseArrows();
			this.AdjustTaskGroupHeight();

			this.UpdateFilterContextMenu();

			// Set timer refresh interval
			this.UpdateRefreshTimer();

			// Add the startup modes to the Startup combo boxes
			this.startupModeBox.Items.Clear();
			this.addSvcStartup.Items.Clear();
			this.svcChangeStartModeBox.Items.Clear();
			this.addSvcTypeBox.Items.Clear();
			// The same startup modes fill all three boxes; a new service cannot be given delayed
			// automatic start, so that one is removed from the add box.
			var startupModes = new object[]{ServiceStartup.Disabled, ServiceStartup.Automatic, ServiceStartup.AutomaticDelayed, ServiceStartup.Manual };
			this.startupModeBox.Items.AddRange(startupModes);
			this.svcChangeStartModeBox.Items.AddRange(startupModes);
			this.addSvcStartup.Items.AddRange(startupModes);
			this.addSvcStartup.Items.Remove(ServiceStartup.AutomaticDelayed);

			// Add the types for new services
			var serviceTypes = new ArrayList();
			serviceTypes.Add(new KeyValuePair<Enum, string>(ServiceType.Win32OwnProcess, SystemNucleusResource.svcTypeOwn));
			serviceTypes.Add(new KeyValuePair<Enum, string>(ServiceType.Win32ShareProcess, SystemNucleusResource.svcTypeShare));

			// Each entry binds Key to the service type and Value to its display text, so
			// SelectedValue gives the ServiceType.
			this.addSvcTypeBox.DataSource = serviceTypes;
			this.addSvcTypeBox.DisplayMember = "Value";
			this.addSvcTypeBox.ValueMember = "Key";
			this.addSvcTypeBox.SelectedIndex = 0;

			this.addSvcStartup.SelectedIndex = 0;

			// Adjust the default textbox attributes
			this.enabledTextColor = MainForm.Palette.InputControlStyles.InputControlStandalone.StateCommon.Content.GetContentShortTextColor1(PaletteState.Normal);
			// The placeholder colour marks fields that still show hint text rather than user
			// input.
			this.disabledTextColor = Color.CadetBlue;
			this.svcDomainText.StateCommon.Content.Color1 = this.disabledTextColor;
			this.svcPasswordTxt1.StateCommon.Content.Color1 = this.disabledTextColor;
			this.svcPasswordTxt2.StateCommon.Content.Color1 = this.disabledTextColor;
			this.svcChangePasswordTxt1.StateCommon.Content.Color1 = this.disabledTextColor;
			this.svcChangePasswordTxt2.StateCommon.Content.Color1 = this.disabledTextColor;
			this.svcUsernameTxt.StateCommon.Content.Color1 = this.disabledTextColor;
			this.addSvcUser.StateCommon.Content.Color1 = this.disabledTextColor;
			this.addSvcDomain.StateCommon.Content.Color1 = this.disabledTextColor;
			this.addSvcPwd.StateCommon.Content.Color1 = this.disabledTextColor;
			this.addSvcPwdConfirm.StateCommon.Content.Color1 = this.disabledTextColor;
			this.addSvcDisplayNameTxt.StateCommon.Content.Color1 = this.disabledTextColor;
			this.addSvcNameTxt.StateCommon.Content.Color1 = this.disabledTextColor;
			this.addSvcPathTxt.StateCommon.Content.Color1 = this.disabledTextColor;

			// Only now do handlers treat changes as user edits.
			this.SettingsLoaded = true;
		}

		/// <summary>
		/// Saves the settings for this object.
		/// </summary>
		public override void SaveSettings()
		{
			// Store the current column data
			Properties.Settings.Default.svcCols = this.GetCurrentColumnSettings();

			// Combine all the options for the view into a single comma separated value to store as one setting
			int menuPosition = 0;
			if (this.filterToolStrip.Parent == this.mainToolStripContainer.RightToolStripPanel) menuPosition = (int)MenuPosition.Right;
			else if (this.filterToolStrip.Parent == this.mainToolStripContainer.BottomToolStripPanel) menuPosition = (int)MenuPosition.Bottom;
			else if (this.filterToolStrip.Parent == this.mainToolStripContainer.LeftToolStripPanel) menuPosition = (int)MenuPosition.Left;

			// Enums are saved as numbers to match the int parsing in LoadSettings; for example
			// "True,0,1,False,5000,False,True,0,0,True".
			Properties.Settings.Default.svcSet = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",
			this.ShowMainToolStrip, menuPosition, Convert.ToInt16(this.toolbarStyle), this._taskPaneCollapsed, this._refreshInterval, this._editSvcCollapsed, this._batchEditCollapsed, Convert.ToInt32(this._missingSvcAction), this._filterIndex, this._addSvcCollapsed);

			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Changes the state for the selected services.
		/// </summary>
		public void SelectedServicesStateChange(ServiceControllerStatus desiredState)
		{
			// Prevent conflicting service state changes from happening at the same time
			if (this._svcWorker != null && this._svcWorker.IsBusy)
			{
				this.PromptPending = true;
				this._cmdDialog = CommandDialog.Create("Other service changes are currently pending.  Please wait a moment and try again.", "Changes In Progress", CommandDialogButtons.OK, CommandDialogIcon.Question, this, true);
				this._cmdDialog.OkButton.Click += this.OkButton_Click;
				this._cmdDialog.ShowOptimized();
				return;
			}

			var serviceRows = this.mainDataGrid.SelectedRows;

			// Clear out any pending state changes
			if (this._pendingSvcChanges == null) this._pendingSvcChanges = new List<ServiceChange>();
			else this._pendingSvcChanges.Clear();

			// promptServices lists display names one per line for the dialog; serviceNames is used
			// only for the count in the message.
			string promptServices = "";
			var serviceNames = new List<string>();

			// Build the list of services that need to be changed
			foreach (DataGridViewRow serviceRow in serviceRows)
			{
				var service = (ServiceControllerEx)serviceRow.DataBoundItem;

				// Disabled services are skipped for every action, including stop and restart.
				if (service.StartupMode != ServiceStartup.Disabled)
				{
					// For restart every selected service is queued whatever its current status;
					// for other actions a service already in the desired status is skipped.
					if (desiredState != ServiceControllerStatus.ContinuePending)
					{
						if (service.Status != desiredState)
						{
							this._pendingSvcChanges.Add(new ServiceChange(service, desiredState));
							promptServices += service.DisplayName + System.Environment.NewLine;
							serviceNames.Add(string.Format("{0} ({1})", service.DisplayName, service.ServiceName));
						}
					}
					else
					{
						this._pendingSvcChanges.Add(new ServiceChange(service, desiredState));
						promptServices += service.DisplayName + System.Environment.NewLine;
						serviceNames.Add(string.Format("{0} ({1})", service.DisplayName, service.ServiceName));
					}
				}
			}

			// Determine the title for the prompt based on the desired state

			// Ask for confirmation if any service will be affected
			if (this._pendingSvcChanges.Count > 0)
			{
				var actionName = "";
				this._stateChangeTitle = "";
				var askForConfirmation = true;
				switch (desiredState)
				{
					case ServiceControllerStatus.Running:
						{
							actionName = "Started";
							this._stateChangeTitle = "Start";
							askForConfirmation = this.ConfirmStart;
							break;
						}
					case ServiceControllerStatus.Stopped:
						{
							actionName = "Stopped";
							this._stateChangeTitle = "Stop";
							askForConfirmation = this.ConfirmStop;
							break;
						}
					case ServiceControllerStatus.Paused:
						{
							actionName = "Paused";
							this._stateChangeTitle = "Pause";
							askForConfirmation = this.ConfirmPause;
							break;
						}
					case ServiceControllerStatus.ContinuePending:
						{
							actionName = "Restarted";
							this._stateChangeTitle = "Restart";
							askForConfirmation = this.ConfirmRestart;
							break;
						}
				}

				// Store the last request for the restart checking
				this._lastDesiredState = desiredState;

				if (askForConfirmation)
				{
					this.PromptPending = true;
					// Cuts the trailing newline; this is safe because at least one name was added
					// when the count is above zero.
					promptServices = promptServices.Substring(0, promptServices.LastIndexOf(Environment.NewLine));
					this._cmdDialog = CommandDialog.Create(string.Format("The following {1} service(s) will be {0}:", actionName.ToLower(), serviceNames.Count), "Service State Change Confirmation", CommandDialogButtons.OKCancel, CommandDialogIcon.Question, true, this, true, promptServices);
					this._cmdDialog.UseRememberResponseMessage = true;
					this._cmdDialog.CancelButton.Click += this.StateChangeCancelButton_Click;
					this._cmdDialog.OkButton.Click += this.StateChangeOkButton_Click;
					this._cmdDialog.ShowOptimized();
				}
				else
				{
					this.ContinueStateChange();
				}
			}
		}

		/// <summary>
		/// Continues the service state change that was being confirmed by the user.
		/// </summary>
		private void ContinueStateChange()
		{
			// Attempt to make the state changes
			if (this._svcWorker == null)
			{
				// The worker is created once and its handlers are attached once, so repeated calls
				// do not add duplicate handlers.
				this._svcWorker = new BackgroundWorker();
				this._svcWorker.WorkerReportsProgress = true;
				this._svcWorker.WorkerSupportsCancellation = true;
				this._svcWorker.DoWork += this.svcWorker_DoWork;
				this._svcWorker.ProgressChanged += this.svcWorker_ProgressChanged;
				this._svcWorker.RunWorkerCompleted += this.svcWorker_RunWorkerCompleted;
			}
			// Appends a second "p" to a title ending in "p", so "Stop" becomes "Stopp"; the other
			// titles are left as they are.
			if (this._stateChangeTitle.EndsWith("p")) this._stateChangeTitle += "p";
			this._svcWorker.RunWorkerAsync(this._pendingSvcChanges);
		}

		/// <summary>
		/// Handles the state change confirmation cancel button being clicked.
		/// </summary>
		private void StateChangeCancelButton_Click(object sender, EventArgs e)
		{
			if (this._cmdDialog != null && !this._cmdDialog.IsDisposed)
			{
				// Remember response applies on cancel too, so skipping the prompt later means the
				// action proceeds without asking.
				if (this._cmdDialog.RememberResponse) this.DisableStateChangeConfirmation();
				this._cmdDialog.Close();
			}
			this.PromptPending = false;
		}

		/// <summary>
		/// Disables the state change confirmation when the user chooses to not be bothered again.
		/// </summary>
		private void DisableStateChangeConfirmation()
		{
			switch (this._lastDesiredState)
			{
				case ServiceControllerStatus.Running:
					{
						this.ConfirmStart = false;
						break;
					}
				case ServiceControllerStatus.Stopped:
					{
						this.ConfirmStop = false;
						break;
					}
				case ServiceControllerStatus.Paused:
					{
						this.ConfirmPause = false;
						break;
					}
				case ServiceControllerStatus.ContinuePending:
					{
						this.ConfirmRestart = false;
						break;
					}
			}
		}

		/// <summary>
		/// Handles the state change confirmation ok button being clicked.
		/// </summary>
		private void StateChangeOkButton_Click(object sender, EventArgs e)
		{
			if (this._cmdDialog != null && !this._cmdDialog.IsDisposed)
			{
				if (this._cmdDialog.RememberResponse) this.DisableStateChangeConfirmation();
				this._cmdDialog.Close();
				// The dialog is closed before the work starts so the prompt is not left open while
				// the worker runs.
				this.ContinueStateChange();
			}
			this.PromptPending = false;
		}

		/// <summary>
		/// Handles the OK button being clicked when having to wait for a pending change to finish.
		/// </summary>
		private void OkButton_Click(object sender, EventArgs e)
		{
			this._cmdDialog.Close();
			this.PromptPending = false;
		}

		/// <summary>
		/// Handles the progress changed event of the svcWorker background worker.
		/// </summary>
		private void svcWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			this.progress.CurrentItem = e.ProgressPercentage;
		}

		/// <summary>
		/// Changes the service status.
		/// </summary>
		/// <param name="serviceControl">The service control.</param>
		/// <param name="status">The status.</param>
		private bool ServiceStatusChange(ServiceControllerEx serviceControl, ServiceControllerStatus status)
		{
			// Performs the action of stopping/starting/pausing/etc a service and reports an error if the operation could not be completed
			var success = false;
			// actionName stays empty when no action was attempted, so the log messages then have no
			// verb.
			var actionName = "";
			try
			{
				switch (status)
				{
					case ServiceControllerStatus.Stopped:
						{
							// Check to see if the service is already stopped
							if (serviceControl.CanStop && (serviceControl.Status != ServiceControllerStatus.Stopped && serviceControl.Status != ServiceControllerStatus.StopPending))
							{
								actionName = "stop";
								serviceControl.Stop();
								// WaitForStatus throws the service TimeoutException after 30
								// seconds, which is logged as a warning rather than an error.
								serviceControl.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
							}
							if (serviceControl.Status == ServiceControllerStatus.Stopped) success = true;
							break;
						}
					case ServiceControllerStatus.Running:
						{
							// Check that the service can be started and that it's not already running
							if (serviceControl.StartupMode != ServiceStartup.Disabled && serviceControl.Status != ServiceControllerStatus.StartPending && serviceControl.Status != ServiceControllerStatus.Running)
							{
								actionName = "start";
								if (serviceControl.Status == ServiceControllerStatus.Paused) serviceControl.Continue();
								else serviceControl.Start();
								serviceControl.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
							}
							if (serviceControl.Status == ServiceControllerStatus.Running) success = true;
							break;
						}
					case ServiceControllerStatus.Paused:
						{
							// Check to see if the service is not already paused
							if (serviceControl.CanPauseAndContinue && serviceControl.Status == ServiceControllerStatus.Running)
							{
								actionName = "pause";
								serviceControl.Pause();
								serviceControl.WaitForStatus(ServiceControllerStatus.Paused, TimeSpan.FromSeconds(30));
							}
							if (serviceControl.Status == ServiceControllerStatus.Paused) success = true;
							break;
						}
					case ServiceControllerStatus.ContinuePending:
						{
							// Check to see if the service can be continued and was paused
							if (serviceControl.CanPauseAndContinue && serviceControl.Status == ServiceControllerStatus.Paused)
							{
								actionName = "restart";
								serviceControl.Continue();
								serviceControl.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
							}
							if (serviceControl.Status == ServiceControllerStatus.Paused) success = true;
							break;
						}
				}
			}
			catch (System.ServiceProcess.TimeoutException tex)
			{
				// A timeout is logged as a warning, and since success stays false a second "Unable
				// to" error entry is logged as well.
				this._logEntryList.Add(new SystemNucleusLogEntry(DateTime.Now, LogEntryCategory.Services, LogEntryType.Warning, string.Format("A timeout occurred attempting to {0} {1} ({2}): {3}; Source: {4}", actionName, serviceControl.DisplayName, serviceControl.ServiceName, tex.Message, tex.Source), SystemNucleusResource.Status));
			}
			catch (Exception ex)
			{
				this._logEntryList.Add(new SystemNucleusLogEntry(DateTime.Now, LogEntryCategory.Services, LogEntryType.Error, string.Format("An error occurred attempting to {0} {1} ({2}): {3}; Source: {4}", actionName, serviceControl.DisplayName, serviceControl.ServiceName, ex.Message, ex.Source), SystemNucleusResource.Status));
			}
			// Every call adds exactly one success or failure entry, plus one more when an
			// exception was caught.
			if (success)
			{
				this._logEntryList.Add(new SystemNucleusLogEntry(DateTime.Now, LogEntryCategory.Services, LogEntryType.Information, string.Format("Successful {0} of {1} ({2})", actionName, serviceControl.DisplayName, serviceControl.ServiceName), SystemNucleusResource.Status));
			}
			else
			{
				this._logEntryList.Add(new SystemNucleusLogEntry(DateTime.Now, LogEntryCategory.Services, LogEntryType.Error, string.Format("Unable to {0} {1} ({2})", actionName, serviceControl.DisplayName, serviceControl.ServiceName), SystemNucleusResource.Status));
			}
			return success;
		}

		/// <summary>
		/// Deletes the selected items.
		/// </summary>
		public override void DeleteSelectedItems()
		{
			// PromptPending is set before the list is built, and it is reset by the dialog
			// buttons, or at once when no service is selected.
			this.PromptPending = true;

			// Clear out any pending services to be deleted
			if (this._delServices == null) this._delServices = new List<ServiceControllerEx>();
			else this._delServices.Clear();

			string promptServices = "";

			// Build a list of services to be deleted
			foreach (DataGridViewRow row in this.mainDataGrid.SelectedRows)
			{
				var service = (ServiceControllerEx)row.DataBoundItem;
				this._delServices.Add(service);
				// Service names, not display names, are listed, since those are the names the
				// delete acts on.
				promptServices += string.Format("{0}{1}", service.ServiceName, Environment.NewLine);
			}

			if (this._delServices.Count == 0)
			{
				this.PromptPending = false;
				return;
			}

			// Ask for confirmation to delete the services
			promptServices = promptServices.Substring(0, promptServices.LastIndexOf(Environment.NewLine));
			this._cmdDialog = CommandDialog.Create(SystemNucleusResource.confirmDeleteMsg, SystemNucleusResource.confirmActionTitle ,CommandDialogButtons.OKCancel, CommandDialogIcon.Question, this, true, promptServices, string.Format("{0}  {1}  {2}", SystemNucleusResource.confirmUnstableMsg, SystemNucleusResource.confirmCannotUndo, SystemNucleusResource.confirmContinueMsg));

			this._cmdDialog.OkButton.Click += this.DeleteOkButton_Click;
			this._cmdDialog.CancelButton.Click += this.CancelButton_Click;
			this._cmdDialog.ShowOptimized();
		}


		/// <summary>
		/// Starts the selected items.
		/// </summary>
		public override void StartSelectedItems()
		{
			this.SelectedServicesStateChange(ServiceControllerStatus.Running);
		}

		/// <summary>
		/// Stops the selected items.
		/// </summary>
		public override void StopSelectedItems()
		{
			this.SelectedServicesStateChange(ServiceControllerStatus.Stopped);
		}
		/// <summary>
		/// Restarts the selected items.
		/// </summary>
		public override void RestartSelectedItems()
		{
			this.SelectedServicesStateChange(ServiceControllerStatus.ContinuePending);
		}

		/// <summary>
		/// Handles the CancelButton click event.
		/// </summary>
		private void CancelButton_Click(object sender, EventArgs e)
		{
			if (this._cmdDialog != null && !this._cmdDialog.IsDisposed)
			{
				this._cmdDialog.Close();
			}
			// Cancelling a delete also clears the pending lists, but only while no worker is
			// running.
			this.CleanupServiceWorker();
			this.PromptPending = false;
		}

		/// <summary>
		/// Handles the delete OkButton click event.
		/// </summary>
		private void DeleteOkButton_Click(object sender, EventArgs e)
		{
			if (this._cmdDialog != null && !this._cmdDialog.IsDisposed)
			{
				this._cmdDialog.Close();
				this.DeleteSelectedServicesConfirmed();
			}
			this.PromptPending = false;
		}

		/// <summary>
		/// This is the second part of deleting a service, only after being confirmed.
		/// </summary>
		private void DeleteSelectedServicesConfirmed()
		{
			// If the list is not null, try to delete the services
			if (this._delServices == null) return;
			{
				foreach (var service in this._delServices)
				{
					var svcName = service.ServiceName;
					var svcDisplayName = service.DisplayName;
					// Names are read before Delete so the log entry has them after the service is
					// removed.
					service.Delete();

					MainForm.WriteLogEntry(new SystemNucleusLogEntry(DateTime.Now, LogEntryCategory.Services, LogEntryType.Information, string.Format(SystemNucleusResource.logDeleteSvc, svcName, svcDisplayName), SystemNucleusResource.logSrcDelSvc, null, this.MachineName));
				}
				// Clearing the list stops a later confirmation from deleting the same services
				// again.
				this._delServices.Clear();
				// Reloads the grid so the deleted services drop out of the list.
				this.LoadData(false);
			}
		}
		#endregion

		#region State Change Background Worker
		/// <summary>
		/// Handles the DoWork event of the svcWorker background worker.
		/// </summary>
		/// <remarks>This process could be hanging or it might just take a super long time to respond, either way, this won't impact the UI interactions</remarks>
		private void svcWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The argument is the same list object as _pendingSvcChanges, so clearing that list
			// while the worker runs would change what is being iterated; CleanupServiceWorker only
			// clears it when the worker is not busy.
			var serviceList = (List<ServiceChange>)e.Argument;
			int serviceIndex = 0;

			if (this._logEntryList == null) this._logEntryList = new List<SystemNucleusLogEntry>();
			else this._logEntryList.Clear();

			foreach (var sc in serviceList)
			{
				// Progress is reported before each service is handled, so the first report is 0
				// and the last is one less than the list count.
				this._svcWorker.ReportProgress(serviceIndex);

				// If the user chooses to abort we don't want to remove the pending items because they might be able to retry later on
				if (this._svcWorker.CancellationPending) return;

				// ContinuePending is used as the restart request throughout this view, not as a
				// real target status.
				if (sc.DesiredStatus == ServiceControllerStatus.ContinuePending)
				{
					// Check to see if the service has dependent (running) services, if so, stop them
					var dependentList = new List<ServiceControllerEx>();
					// Only dependents that are running or paused are stopped and remembered, so
					// dependents that were already stopped are not started again afterwards.
					foreach (var dependService in sc.Service.DependentServices)
					{
						if (dependService.Status == ServiceControllerStatus.Running || dependService.Status == ServiceControllerStatus.Paused)
						{
							// A fresh controller is built from the name so the status change works
							// on its own instance rather than on the one returned by
							// DependentServices.
							var depService = new ServiceControllerEx(dependService.ServiceName);
							dependentList.Add(depService);
							this.ServiceStatusChange(depService, ServiceControllerStatus.Stopped);
						}
					}

					// Stop the service
					var continueStateChange = true;
					// A service that cannot be stopped is still started, because
					// continueStateChange stays true.
					if (sc.Service.CanStop)
					{
						continueStateChange = this.ServiceStatusChange(sc.Service, ServiceControllerStatus.Stopped);
					}
					if (continueStateChange)
					{
						// Restart the service
						continueStateChange = this.ServiceStatusChange(sc.Service, ServiceControllerStatus.Running);
					}

					// Start all of the dependent services when the service is restarted
					foreach (var depSVC in dependentList)
					{
						this.ServiceStatusChange(depSVC, ServiceControllerStatus.Running);
					}
				}
				else
				{
					// Attempt to change the service's state
					this.ServiceStatusChange(sc.Service, sc.DesiredStatus);
				}

				// checked makes an overflow of the counter throw instead of wrapping to a negative
				// progress value.
				serviceIndex = checked(serviceIndex + 1);
			}
		}

		/// <summary>
		/// Handles the RunWorkerCompleted event of the svcWorker background worker and writes the log entries to the database.
		/// </summary>
		private void svcWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The worker is disposed and the pending lists are cleared before the log entries are
			// written, so a new state change can begin straight away.
			this.CleanupServiceWorker();

			// Signal that the storage can now occur
			// The reason for this is because sqlite hates multiple concurrent connections
			if (this._logEntryList != null && this._logEntryList.Count > 0)
			{
				foreach (var log in this._logEntryList)
				{
					MainForm.WriteLogEntry(log);
				}
				this._logEntryList.Clear();
			}
			// Reloads the grid so the new service states are shown.
			this.LoadData(false);
		}

		/// <summary>
		/// Cleanups the service worker if it's not busy.
		/// </summary>
		private void CleanupServiceWorker()
		{
			// Lists are cleared only while no work is running, because the worker is iterating
			// _pendingSvcChanges.
			if (this._svcWorker == null || !this._svcWorker.IsBusy)
			{
				if (this._pendingSvcChanges != null) this._pendingSvcChanges.Clear();
				if (this._delServices != null) this._delServices.Clear();
			}
			if (this._svcWorker != null && !this._svcWorker.IsBusy) this._svcWorker.Dispose();
		}
		#endregion

		#region Misc
		/// <summary>
		/// Adds the service.
		/// </summary>
		private void AddService()
		{

		}
		#endregion
		#region UI Events

		/// <summary>
		/// Handles the KeyPress event of the mainDataGrid control and searches for services by name when typing letters.
		/// </summary>
		private void mainDataGrid_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (char.IsLetterOrDigit(e.KeyChar))
			{
				// Searches the display name column by default, or the sorted column when there is
				// one, so typing follows the order the user sees.
				int col = this.Grid.Columns["displayNameDataGridViewTextBoxColumn"].Index;
				if (this.Grid.SortedColumn != null) col = this.Grid.SortedColumn.Index;
				foreach (DataGridViewRow row in this.Grid.Rows)
				{
					// The first row whose value starts with the typed character wins, compared
					// without regard to case; a null cell value is treated as empty.
					if (Convert.ToString(row.Cells[col].Value).ToUpperInvariant().StartsWith(e.KeyChar.ToString().ToUpperInvariant()))
					{
						this.Grid.FirstDisplayedScrollingRowIndex = row.Index;
						this.Grid.ClearSelection();
						this.Grid.Rows[row.Index].Selected = true;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Handles the DataError event of the mainDataGrid control.
		/// </summary>
		private void mainDataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		/// <summary>
		/// Handles the SelectionChanged event of the mainDataGrid control. This doesn't get fired when the row gets de-selected.
		/// </summary>
		private void mainDataGrid_SelectionChanged(object sender, EventArgs e)
		{
			if (this.DataLoaded)
			{
				this.UpdateSelectedServices();
			}
		}

		/// <summary>
		/// Updates the selected services and provides the details panel with the most recently selected item.
		/// </summary>
		private void UpdateSelectedServices()
		{
			if (this._selectedItems == null) this._selectedItems = new List<ServiceControllerEx>();
			else this._selectedItems.Clear();

			if (this.mainDataGrid.SelectedRows.Count > 0)
			{
				foreach (DataGridViewRow row in this.mainDataGrid.SelectedRows)
				{
					// Update the list of selected items when the selection changes
					this._selectedItems.Add((ServiceControllerEx)row.DataBoundItem);
				}

				// Update the details window, but only if one or more services are selected
				if (this._selectedItems != null && this._selectedItems.Count > 0) this.UpdateSelectedServiceDetails(this._selectedItems[0]);
			}
			else this.UpdateSelectedServiceDetails(null);
			// Edit fields are not refreshed during a timer refresh, so values the user is typing
			// are not overwritten.
			if (!this._isRefresh) this.UpdateEditValues();
		}

		/// <summary>
		/// Updates the selected service details.
		/// </summary>
		private void UpdateSelectedServiceDetails(ServiceControllerEx selectedService)
		{
			var updateDetails = false;
			if (selectedService != null)
			{
				// The details object is rebuilt only when a different service is selected or the
				// machine changed, which avoids a reload on every refresh.
				if (this.DetailFileName != selectedService.ServiceName || this._machineChange) updateDetails = true;
				if (!string.IsNullOrEmpty(selectedService.DisplayName))
				{
					// Avoids titles like "Print Service Service" by adding "Service" only when the
					// name does not already end with it.
					if (selectedService.DisplayName.ToUpperInvariant().Trim().EndsWith("SERVICE")) this.DetailTitle = selectedService.DisplayName;
					else this.DetailTitle = string.Format("{0} Service", selectedService.DisplayName);
				}
				else this.DetailTitle = selectedService.ServiceName;
				this.DetailFileName = selectedService.ServiceName;
				this._detailsServiceName = selectedService.ServiceName;

				// Process information needs a running process; a ProcessId of 0 means the service
				// has none.
				if (this._selectedItems[0].ProcessId != 0) this.viewProcessInformationToolStripMenuItem.Enabled = true;
				else this.viewProcessInformationToolStripMenuItem.Enabled = false;
			}
			else
			{
				this.DetailFileName = null;
				this.DetailTitle = null;
				this._detailsServiceName = null;
				this.viewProcessInformationToolStripMenuItem.Enabled = false;
			}
			if (updateDetails) MainForm.UpdateDetailObject(this);
		}

		/// <summary>
		/// Handles the ColumnSettingChanged event of the mainDataGrid control.
		/// </summary>
		private void mainDataGrid_ColumnSettingChanged(object sender, DataGridViewColumnEventArgs e)
		{
			if (this.DataShown) this.UnsavedChanges = true;
		}

		/// <summary>
		/// Handles the ColumnStateChanged event of the mainDataGrid control.
		/// When the columns change state to visible, changes need to be saved
		/// </summary>
		private void mainDataGrid_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
		{
			// Only a change in visibility marks the columns as unsaved; other state changes such
			// as selection do not.
			if (this.DataShown && e.StateChanged == DataGridViewElementStates.Visible) this.UnsavedChanges = true;
		}

		/// <summary>
		/// Handles the CellMouseUp event of the mainDataGrid control and does selection handling on right-click.
		/// </summary>
		private void mainDataGrid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (this.DataLoaded && e.Button == MouseButtons.Right && e.RowIndex >= 0)
			{
				// What a right click does to the selection comes from the main form's setting; any
				// other value leaves the selection alone.
				switch (MainForm.RightClick)
				{
					case RightClickAction.AddToSelection:
						{
							this.mainDataGrid.Rows[e.RowIndex].Selected = true;
							this.UpdateSelectedServices();
							break;
						}
					case RightClickAction.ClearSelectionAndSelect:
						{
							this.mainDataGrid.ClearSelection();
							this.mainDataGrid.Rows[e.RowIndex].Selected = true;
							this.UpdateSelectedServices();
							break;
						}
				}
			}
		}
		#endregion
	}
}

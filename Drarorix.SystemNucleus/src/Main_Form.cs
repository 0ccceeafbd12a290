/*
 * Handles the main window's menu, tab, tray and status-bar commands, and routes errors and log
 * entries. The view, options and help handlers open or reactivate docked panels, apply display
 * preferences such as grid lines, row height and staying on top, and launch external processes for
 * mail, Explorer and the screensaver. The System menu is filled at run time from display modes,
 * drive and hardware queries and power schemes, and each generated item carries its source object
 * in Tag for its click handler. Each log entry goes the same way: it is written to _dataStore,
 * handed to the log panel when that exists or is due to open, and summarised on the status label.
 * Preference setters store the value in Properties.Settings at once but apply it to the form only
 * once _settingsLoaded is true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ServiceProcess;
using System.Data.SQLite;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Drarorix.SystemNucleus
{
	/// <summary>
	/// public class taskManMain :  Main Form of the application.
	/// Used to store/access main form otions, status, and preferences.
	/// </summary>
	public partial class taskManMain : System.Windows.Forms.Form
	{		
		#region View Menu Event Handlers
		/// <summary>
		/// showGridMenuItem_CheckedChanged :  Shows or hides the grid lines of the data grids.
		/// </summary>
		/// <param name="sender">The object that raised this event.</param>
		/// <param name="e">Argument that may hold additional infomation about the event.</param>
		private void showGridMenuItem_CheckedChanged(object sender, System.EventArgs e) 
		{
			// The setting is stored even before settings finish loading, so setting Checked during
			// loading persists the value without redrawing the grid too early.
			Properties.Settings.Default.showGrid = showGridMenuItem.Checked;
			if (_settingsLoaded) 
				ShowGrid(showGridMenuItem.Checked);
		}
		
		/// <summary>
		/// Reuses the event panel if it is still alive; a disposed panel is rebuilt rather than
		/// activated, since a closed DockContent cannot be shown again.
		/// </summary>
		private void eventViewMenuItem_Click(object sender, System.EventArgs e) 
		{
			if (eventPanel != null && !eventPanel.IsDisposed) 
				eventPanel.Activate();			
			else 
				InitializeEventPanel();			
			
			// Runs in both branches so the detail controls follow whichever panel is now in front.
			UpdateDetailsControls();
		}

		/// <summary>
		/// hideFilterBarsToolStripMenuItem_Click : Hide the filter bar section.
		/// </summary>
		/// <param name="sender">The Object that raised this event.</param>
		/// <param name="e">Arguments that my hold information about the event.</param>
		private void hideFilterBarsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			globalFilterBarVisibility(false);
		}

		/// <summary>
		/// Unlike the other panel handlers, this one activates after creating, so a freshly built
		/// log panel is brought to the front too.
		/// </summary>
		private void messageLogToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (logPanel == null || logPanel.IsDisposed) 
				InitializeLogPanel();
			
			logPanel.Activate();
		}
		
		private void backupRecoveryToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (backupPanel != null && !backupPanel.IsDisposed) 
				backupPanel.Activate();			
			else 
				InitializeBackupPanel();			
			
			UpdateDetailsControls();
		}
		#endregion

		#region Options Menu Event Handlers

		/// <summary>
		/// As with the grid setting, the preference is saved at once, but TopMost changes only
		/// after settings are loaded.
		/// </summary>
		private void alwaysOnTopMenuItem_CheckedChanged(object sender, System.EventArgs e) 
		{
			Properties.Settings.Default.onTop = alwaysOnTopMenuItem.Checked;
			if (_settingsLoaded) 
				TopMost = alwaysOnTopMenuItem.Checked;			
		}

		/// <summary>
		/// Accepts heights from 12 to 32 inclusive; anything else is ignored without changing
		/// _rowHeight or the setting. For example, at 32 the increase command asks for 33, which is
		/// rejected, so the height stays 32. Every docked document must be a SystemNucleusViewBase,
		/// because the foreach casts each one.
		/// </summary>
		private void SetDataGridRowHeight(int height)
		{
			// A request equal to the current height does nothing, so the views are not updated
			// again.
			if (height != _rowHeight) 
			{
				if (height < 12 || height > 32) 
					return;			
				
				_rowHeight = height;
				Properties.Settings.Default.rowHeight = height;
				foreach (Controls.SystemNucleusViewBase view in dockPanel1.Documents)
				{
					view.RowHeight = height;
				}
			}
		}

		private void rowHeightDefaultMenuItem_Click(object sender, System.EventArgs e)
		{
			// 19 is the default height, and it lies inside the accepted range.
			SetDataGridRowHeight(19);
		}

		private void rowHeightIncreaseMenuItem_Click(object sender, System.EventArgs e)
		{
			SetDataGridRowHeight(_rowHeight + 1);
		}

		private void rowHeightDecreaseMenuItem_Click(object sender, System.EventArgs e)
		{
			SetDataGridRowHeight(_rowHeight - 1);
		}

		/// <summary>
		/// Changes only the shared Krypton palette's data-cell borders, so every grid drawn with
		/// mainPalette follows without walking the views.
		/// </summary>
		private void ShowGrid(bool showGrid)
		{
			if (showGrid)
			{
				mainPalette.GridStyles.GridList.StateCommon.DataCell.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
			}
			else
			{
				mainPalette.GridStyles.GridList.StateCommon.DataCell.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
			}
		}    
		
		private void preferencesMenuItem_Click(object sender, System.EventArgs e)
		{
			if (optionPanel != null && !optionPanel.IsDisposed) 
				optionPanel.Activate();			
			else 
				InitializeOptionPanel();			
			
			UpdateDetailsControls();
		}
		#endregion
		
		#region HELP Menu Event Handlers	     
		private void showFilterBarsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			globalFilterBarVisibility(true);
		}
		
		/// <summary>
		/// aboutToolStripMenuItem_Click : Display the application About dialog.
		/// </summary>
		/// <param name="sender">The Object that raised this event.</param>
		/// <param name="e">Arguments that my hold information about the event.</param>
		private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The splash form doubles as the About box through FormMode.About. ShowDialog blocks
			// until the user closes it, and Close then releases the form.
			frmSplash about = new frmSplash(frmSplash.FormMode.About);
			about.ShowDialog();
			about.Close();
		}
		
		private void websiteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ShowHomePage();
		}

		private void resetDatabaseToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The resource text's {0} placeholder receives a line break, so the warning can span
			// lines.
			DialogResult result = System.Windows.Forms.MessageBox.Show(
				string.Format(Resource.SystemNucleusResource.DbResetMsg, System.Environment.NewLine), Resource.SystemNucleusResource.DbResetTitle, 
				System.Windows.Forms.MessageBoxButtons.OKCancel,
				System.Windows.Forms.MessageBoxIcon.Exclamation);
			
			// The database is reset and the program restarted only when the user confirms with OK.
			if (result == DialogResult.OK)
			{
				_dataStore.ResetDatabase();
				// Saved first, as File > Restart does: a view's unsaved-changes prompt raised while
				// Restart closes the forms would take the quit message and leave the program running.
				SaveSettings();
				System.Windows.Forms.Application.Restart();
			}
		}
		
		/// <summary>
		/// featureRequestToolStripMenuItem_Click : Open email client to send a feature request to the dev team.
		/// </summary>
		/// <param name="sender">The Object that raised this event.</param>
		/// <param name="e">Arguments that my hold information about the event.</param>
		private void featureRequestToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The title is passed with "%20" already in place and no body; SupportMail turns a
			// null body into an empty string.
			SupportMail("Feature%20Request", null);
		}
		
		/// <summary>
		/// requestSupportToolStripMenuItem_Click : Open email client to send support request to the dev team.
		/// </summary>
		/// <param name="sender">The Object that raised this event.</param>
		/// <param name="e">Arguments that my hold information about the event.</param>
		private void requestSupportToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Platform, OS version string and CLR version go into the body so a support mail
			// carries the runtime details.
			SupportMail("Support%20Request", string.Format("Platform: {0}; OS Version: {1}; CLR: {2}", System.Environment.OSVersion.Platform, System.Environment.OSVersion.VersionString, System.Environment.Version));
		}
		/// <summary>
		/// Builds a mailto URI from supportEmail, the product version, the title and the body, and
		/// hands it to Explorer. Its spaces are replaced with "%20" below, and other characters are
		/// expected to be encoded by the caller.
		/// </summary>
		private void SupportMail(string requestTitle, string messageBody)
		{
			System.Diagnostics.Process emailProcess = new System.Diagnostics.Process();
			
			requestTitle = requestTitle.Replace(" ", "%20");
			// A null body is treated as empty, so the Replace calls here and in the URI format
			// cannot fail on null.
			messageBody = (messageBody ?? string.Empty).Replace(" ", "%20");

			// Only spaces in the body are encoded here; an ampersand would end the Body parameter
			// of the mailto URI, so it is swapped for ".amp." rather than escaped. Title and body
			// must already be URI-safe apart from spaces, since callers pass "%20" and "%0d%0a"
			// sequences through unchanged.
			// Explorer hands the mailto target to the mail handler (Mono cannot shell-open a URI).
			emailProcess.StartInfo.FileName = "explorer.exe";
			emailProcess.StartInfo.Arguments = string.Format("mailto:{0}?Subject=System%20Nucleus%20{1}%20{2}&Body={3}", supportEmail, System.Windows.Forms.Application.ProductVersion, requestTitle, messageBody.Replace("&", ".amp."));
			
			emailProcess.Start();
			// Close only releases this Process object's resources; the started Explorer process
			// keeps running.
			emailProcess.Close();
		}
		
		private void submitBugReportToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// "%0d%0a" is an encoded CR LF, so the body puts two blank lines between the version
			// details and the bug-report prompt.
			SupportMail("Bug%20Report", string.Format("OS Version: {0}; CLR: {1};%0d%0a%0d%0a{2}:", System.Environment.OSVersion.VersionString, System.Environment.Version, Resource.SystemNucleusResource.bugRptMsg));
		}
		#endregion

		#region Active Tab Event handlers
		/// <summary>
		/// closeAllOtherTabsToolStripMenuItem_Click : Close all documents except the active one.
		/// </summary>
		/// <param name="sender">The Object that raised this event.</param>
		/// <param name="e">Arguments that my hold information about the event.</param>
		private void closeAllOtherTabsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The other documents are collected first and closed in a second loop, so
			// dockPanel1.Documents is not changed while it is being enumerated.
			List<DockContent> closeList = new List<DockContent>();

			foreach (IDockContent content in dockPanel1.Documents)
			{
				DockContent currentContent = (DockContent)content;

				if (currentContent != dockPanel1.ActiveDocument) 
				{
					closeList.Add(currentContent);
				}
			}

			foreach (DockContent content in closeList)
			{
				content.Close();
			}
		}
		
		private void closeAllToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Same two-pass pattern as closing the other tabs: build a list, then close, so no
			// document is closed while Documents is being enumerated.
			List<DockContent> closeList = new List<DockContent>();

			foreach (IDockContent content in dockPanel1.Documents)
			{
				DockContent currentContent = (DockContent)content;
				
				closeList.Add(currentContent);
			}

			foreach (DockContent content in closeList)
			{
				content.Close();
			}
		}

		private void closeCurrentTabToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (dockPanel1.ActiveDocument != null) 
			{
				// The previously active content is captured before closing, because after the
				// close the active pane and content may change or be gone.
				IDockContent content = dockPanel1.ActiveDocumentPane.ActiveContent.DockHandler.PreviousActive;

				dockPanel1.ActiveDocument.DockHandler.Close();

				// Reactivating the previous tab puts focus back where the user was, instead of
				// wherever the dock panel would choose.
				if (content != null) 
				{
					content.DockHandler.Activate();
				}
			}
		}
		
		private void GoToWelcomeCenterToolStripMenuItem_Click(object sender, System.EventArgs e) {
			ActivatePanelById(DataCategory.WelcomeCenter);			
		}
		#endregion
		
		#region Notification Icon Event Handlers
		/// <summary>
		/// showHideMainWindowMenuItem_Click : Show or Hide the main form window.
		/// </summary>
		/// <param name="sender">The Object that raised this event.</param>
		/// <param name="e">Arguments that my hold information about the event.</param>
		private void showHideMainWindowMenuItem_Click(object sender, System.EventArgs e)
		{
			// _showChanging guards against re-entry: a second click that arrives while the window
			// state is changing is ignored until this handler finishes.
			if (!_showChanging) 
			{
				_showChanging = true;

				// When minimising to the tray and the tray icon are both enabled, a hidden window
				// is also treated as closed and restored.
				if (MinimizeToTray && ShowInTray) 
				{
					if (!Visible || this.WindowState == FormWindowState.Minimized)
					{
						if (this.WindowState == FormWindowState.Minimized) 
							this.WindowState = _lastWindowState;
						
						// Setting TopMost true and then false brings the window to the front
						// without leaving it pinned above other windows.
						TopMost = true;
						TopMost = false;
					} 
					else 
					{
						// The current state, normal or maximised, is saved so the next restore
						// returns to it rather than to a fixed state.
						_lastWindowState = WindowState;
						WindowState = System.Windows.Forms.FormWindowState.Minimized;
					}
				} 
				else 
				{
					if (this.WindowState == FormWindowState.Minimized) 
					{
						this.WindowState = _lastWindowState;
						TopMost = true;
						TopMost = false;
					} 
					else 
					{
						_lastWindowState = WindowState;
						this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
					}
				}
				
				_showChanging = false;
			}
		}		

		private void notifyContextMenu_VisibleChanged(object sender, System.EventArgs e)
		{
			// Pending window messages are processed first so the context menu's Visible value is
			// current before it is read.
			System.Windows.Forms.Application.DoEvents();
			
			// Main content activity is paused while the tray menu is open and resumed when it
			// closes, but only while the main form is visible.
			if (Visible) 
			{
				if (notifyContextMenu.Visible) 
				{
					PauseMainContentActivity();				
				} 
				else 
				{
					ResumeMainContentActivity();
				}
			} 
		}
		#endregion

		#region System Menu Event Handlers

		/// <summary>
		/// Fills the resolution submenu with landscape modes that share the current refresh rate
		/// and colour depth, and checks the item for the current size. Modes that differ only in
		/// other fields would repeat a size, so each size is added once.
		/// </summary>
		private void LoadResolutionList()
		{
			modes = Drarorix.Configuration.Machine.DisplayMode.GetDisplayModes();
			currentMode = Drarorix.Configuration.Machine.DisplayMode.GetCurrentMode();
			
			List<string> resList = new List<string>();
			foreach (Drarorix.Configuration.Machine.DisplayMode m in modes)
			{
				if (m.Frequency == currentMode.Frequency && m.ColorDepth == currentMode.ColorDepth && m.Width > m.Height) 
				{
					string modeRes = "";
					// The duplicate key is the width digits followed by the height digits, e.g.
					// 1920 by 1080 gives "19201080".
					modeRes = m.Width.ToString() + m.Height.ToString();
					
					if (!resList.Contains(modeRes)) 
					{
						ToolStripMenuItem res = new ToolStripMenuItem();
						res.Text = string.Format("{0} x {1}", m.Width.ToString(), m.Height.ToString());
						res.Tag = m;
						res.CheckOnClick = true;
						if (m.Height == currentMode.Height && m.Width == currentMode.Width) 
						{
							res.Checked = true;
						}
						res.Click += new System.EventHandler(modeItem_Click);
						resolutionMenuItem.DropDown.Items.Add(res);
						resList.Add(modeRes);
					}
				}
			}
			// resList only served to remove duplicates while building the menu, so it is emptied
			// afterwards.
			resList.Clear();
		}

		/// <summary>
		/// Handles only senders that are exactly ToolStripMenuItem with a DisplayMode in Tag, as
		/// LoadResolutionList builds them. It applies the chosen size through _sysConfig and moves
		/// the check mark to the clicked item.
		/// </summary>
		private void modeItem_Click(object sender, System.EventArgs e)
		{
			if (sender.GetType() == typeof(ToolStripMenuItem)) 
			{
				ToolStripMenuItem res = (ToolStripMenuItem)sender;
				if (res.Tag.GetType() == typeof(Drarorix.Configuration.Machine.DisplayMode)) 
				{
					_sysConfig.DesktopSettings.Resolution = new Size(((Drarorix.Configuration.Machine.DisplayMode)res.Tag).Width, ((Drarorix.Configuration.Machine.DisplayMode)res.Tag).Height);
					// The new resolution is written to DesktopSettings first and then committed by
					// SavePendingChanges.
					_sysConfig.DesktopSettings.SavePendingChanges();
					// Every item is unchecked before the clicked one is checked, so exactly one
					// resolution stays marked; each drop-down item must be a ToolStripMenuItem for
					// this cast.
					foreach (ToolStripMenuItem resItem in resolutionMenuItem.DropDown.Items)
					{
						resItem.Checked = false;
					}
					res.Checked = true;
				}
			}
		}		
		#endregion
			
		#region System Menu Clipboard Event Handlers

		private void clearClipboardToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Clipboard.Clear();
		}
		#endregion
	
		#region System Menu Recycle Bin Event Handlers
		
		/// <summary>
		/// Returns the SHEmptyRecycleBin result, or 0 when the call throws; the exception message
		/// is shown to the user and not rethrown.
		/// </summary>
		private uint EmptyRecycleBin()
		{
			uint status;
			try 
			{
				status = SHEmptyRecycleBin(IntPtr.Zero, null, 0);
			}
			catch (System.AccessViolationException accessEx)
			{
				status = 0;
				System.Windows.Forms.MessageBox.Show(accessEx.Message);
			}
			catch (System.Exception ex) 
			{
				status = 0;
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}

			return status;
		}
		
		private void emptyRecycleBinToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			EmptyRecycleBin();
		}

		private void browseRecycleBinToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process explore = new System.Diagnostics.Process();
			explore.StartInfo.FileName = "explorer.exe";
			// The path is built as drive, then "\$Recycle.Bin\", then the current user's SID: the
			// {1} slot takes the system drive and {0} takes the SID, so Explorer opens that user's
			// own recycle-bin folder.
			explore.StartInfo.Arguments = string.Format("{1}\\$Recycle.Bin\\{0}", System.Security.Principal.WindowsIdentity.GetCurrent().User.Value, _sysConfig.OS.SystemDrive);
			explore.Start();
			explore.Close();
		}		
		#endregion
		
		#region System Menu Screensaver Event Handlers
		
		private void ScreensaverMenuItem_Click(object sender, System.EventArgs e)
		{
			// The choice depends on ScreensaverActive, and the menu text is switched to offer the
			// opposite action next time.
			if (!_sysConfig.DesktopSettings.ScreensaverActive) 
			{
				_sysConfig.DesktopSettings.ScreensaverEnabled = true;
				ScreensaverMenuItem.Text = Resource.SystemNucleusResource.ScreensaverDisable;
				
			}
			else 
			{
				_sysConfig.DesktopSettings.ScreensaverEnabled = false;
				ScreensaverMenuItem.Text = Resource.SystemNucleusResource.ScreensaverEnable;
			}
		}
		
		private void StartScreensaverMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process ScreenSaverProcess = new System.Diagnostics.Process();
			ScreenSaverProcess.StartInfo.FileName = _sysConfig.DesktopSettings.ScreensaverExecutable;
			// "/s" is the standard Windows screensaver argument for running the saver at once,
			// full screen.
			ScreenSaverProcess.StartInfo.Arguments = "/s";
			ScreenSaverProcess.Start();
			ScreenSaverProcess.Close();
		}
		
		#endregion

		#region SYSTEM Menu SystemInformation Event Handlers

		/// <summary>
		/// Builds the System Information submenu from drive, power, processor, screen, memory, OS,
		/// directory, computer and user details. Drive lines are inserted at the front of sysInfo
		/// and every line is later inserted at the top of the menu, so the menu shows the
		/// last-added line first. Traced through: the user line ends up on top, and the "Disks:"
		/// header sits directly above the drives in their GetLogicalDrives order.
		/// </summary>
		private void LoadSystemInfo()
		{
			System.Collections.Specialized.StringCollection sysInfo = new System.Collections.Specialized.StringCollection();

			foreach (string drive in System.IO.Directory.GetLogicalDrives())
			{
				System.IO.DriveInfo info = new System.IO.DriveInfo(drive);

				if (info.IsReady) 
				{
					try 
					{
						// Sizes are divided by 1073741824 (2^30) and rounded to two places;
						// 536870912000 bytes, for example, shows as 500 GB. A drive that throws
						// while being read is left out.
						sysInfo.Insert(0, string.Format("{0} ({1}), {2}, {3}GB, {4}GB {5}", info.Name, info.VolumeLabel, info.DriveFormat, Math.Round((Convert.ToDecimal(info.TotalSize) / 1073741824), 2), Math.Round((Convert.ToDecimal(info.TotalFreeSpace) / 1073741824), 2), Resource.SystemNucleusResource.Free));
					} 
					catch 
					{
					}
				} 
				else 
				{
					// A drive that is not ready (e.g. an empty optical drive) is listed with its
					// name and type only.
					sysInfo.Insert(0, string.Format("{0} ({1})", info.Name, info.DriveType));					
				}
			}

			sysInfo.Add(string.Format("{0}: ", Resource.SystemNucleusResource.MenuItemDisks));
			try
			{
				sysInfo.Add(string.Format("{0}: {1}", Resource.SystemNucleusResource.PowerSource, System.Windows.Forms.SystemInformation.PowerStatus.PowerLineStatus));
			}
			catch (NotImplementedException)
			{
				// Mono's Windows Forms on X11 does not report the power status.
			}


			// Processor data comes from a query that can fail when WMI is damaged. An empty
			// collection also lands in the catch, because indexing [0] then throws.
			try 
			{
				System.Collections.ObjectModel.Collection<Drarorix.Configuration.Hardware.Processor> processors = Drarorix.Configuration.Hardware.Processor.GetProcessors();

				sysInfo.Add(string.Format("{0}, {1}MHz", processors[0].Name, processors[0].CurrentSpeed));
			}
			catch(Exception) {
				// The splash screen is hidden so the repair prompt is not covered, and shown again
				// once the repair path is done.
				wmiErrorOccurred = true;
				if (_splashScreen != null) 
				{
					_splashScreen.Hide();
				}				
				wmiErrorResolved = false;
				DialogResult result = System.Windows.Forms.MessageBox.Show(Resource.SystemNucleusResource.errMsgWmiRepair, Resource.SystemNucleusResource.errTitleWmi, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Error);
				if (result == DialogResult.OK) 
				{
					try 
					{						
						// The repository repair is tried first; if it throws, a recompile is tried
						// next.
						Drarorix.Configuration.WmiAccess.WmiRepairRepository();
					}
					catch {
						try 
						{
							Drarorix.Configuration.WmiAccess.RecompileWmi();
						} 
						catch (Exception ex) 
						{
							// When both repair attempts throw, wmiErrorResolved becomes true,
							// which skips the processor retry below but still lets the memory and
							// OS lines be added.
							wmiErrorResolved = true;
							System.Windows.Forms.MessageBox.Show(string.Format("{2}: {0}{1}{1}{3}", ex.Message, System.Environment.NewLine, Resource.SystemNucleusResource.errMsgWmiRegister, Resource.SystemNucleusResource.errMsgWmiSkip), Resource.SystemNucleusResource.errTitleWmi, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						}
					}

					// The processor query is retried only when wmiErrorResolved is still false,
					// that is after a repair call that did not throw.
					if (wmiErrorResolved == false) 
					{
						try 
						{
							System.Collections.ObjectModel.Collection<Drarorix.Configuration.Hardware.Processor> processors = Drarorix.Configuration.Hardware.Processor.GetProcessors();

							sysInfo.Add(string.Format("{0}, {1}MHz", processors[0].Name, processors[0].CurrentSpeed));
						}
						catch  
						{
							System.Windows.Forms.MessageBox.Show(string.Format("{0} {1}", Resource.SystemNucleusResource.errMsgWmiRepairFail, Resource.SystemNucleusResource.errMsgWmiSkip), Resource.SystemNucleusResource.errTitleWmi, System.Windows.Forms.MessageBoxButtons.OK);
						}	
					}
				}

				if (_splashScreen != null) 
				{
					_splashScreen.Show();
				}
			}
			sysInfo.Add(string.Format("{0}: {1}", Resource.SystemNucleusResource.Processors,System.Environment.ProcessorCount));
			sysInfo.Add(string.Format("{2}: {0} (w) x {1} (h)", System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height, Resource.SystemNucleusResource.PrimaryScreenResolution));
			
			// Memory and OS lines are added only if no WMI error occurred or wmiErrorResolved is
			// true; after Cancel, or after a repair call that returned normally, they are skipped.
			if (wmiErrorOccurred == false || wmiErrorResolved == true)
			{
				try 
				{
					// MB divides by 1,000,000 and GB by 1,000,000,000, both decimal units;
					// 8,000,000,000 bytes shows as "8,000 MB (8.00 GB) RAM".
					sysInfo.Add(string.Format("{2}: {0:N0} MB ({1:N2} GB) RAM", Math.Round(Convert.ToDecimal(_sysConfig.SystemInformation.PhysicalMemoryTotal / 1000000)), Math.Round((Convert.ToDecimal(_sysConfig.SystemInformation.PhysicalMemoryTotal) / 1000000000), 2), Resource.SystemNucleusResource.PhysicalMemory));
					sysInfo.Add(string.Format("OS: {0} {1}", _sysConfig.OS.WindowsProductName, _sysConfig.OS.WindowsServicePack));
				} 
				catch 
				{
				}
			} 
			
			sysInfo.Add(string.Format("{0}: {1}", Resource.SystemNucleusResource.SystemDirectory, System.Environment.SystemDirectory));
			sysInfo.Add(string.Format("{0}: {1}", Resource.SystemNucleusResource.ComputerName, System.Windows.Forms.SystemInformation.ComputerName));
			sysInfo.Add(string.Format("{0}: {1}\\{2}", Resource.SystemNucleusResource.Username, System.Environment.UserDomainName, System.Environment.UserName));
			
			foreach (string info in sysInfo) 
			{
				ToolStripMenuItem infoItem = new ToolStripMenuItem();
				infoItem.Text = info;
				systemInformationToolStripMenuItem.DropDownItems.Insert(0, infoItem);
			}
		}

		/// <summary>
		/// Restores the window if it is hidden or minimised, brings it to the front, then activates
		/// the Details panel.
		/// </summary>
		private void moreSystemInformationToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (!Visible || WindowState == FormWindowState.Minimized) 
			{
				if (!Visible) 
				{
					Show();
				}
				if (WindowState == FormWindowState.Minimized) 
				{
					WindowState = _lastWindowState;
				}
			}

			
			TopMost = true;
			TopMost = false;

			ActivatePanelById(DataCategory.Details);
		}
		#endregion

		#region SYSTEM Menu PowerSchemes Event Handlers
		
		/// <summary>
		/// Adds one checkable item per power scheme on this machine. The scheme Id goes in Name,
		/// the scheme object in Tag for schemeItem_Click, and the scheme that is active now is
		/// shown checked.
		/// </summary>
		private void LoadPowerSchemes()
		{			
			foreach (Drarorix.Configuration.Machine.PowerScheme scheme in Drarorix.Configuration.Machine.PowerScheme.GetPowerSchemes(System.Environment.MachineName))
			{
				ToolStripMenuItem schemeMenuItem = new ToolStripMenuItem(scheme.Name);
				schemeMenuItem.Name = scheme.Id;
				schemeMenuItem.Tag = scheme;
				schemeMenuItem.ToolTipText = scheme.Description;
				
				if (scheme.IsActive) 
				{
					schemeMenuItem.Checked = true;
				}

				schemeMenuItem.Click += new System.EventHandler(schemeItem_Click);

				powerSchemesMenuItem.DropDownItems.Add(schemeMenuItem);
			}
		} 
		
		private void schemeItem_Click(object sender, System.EventArgs e)
		{
			ToolStripMenuItem schemeMenuItem = (ToolStripMenuItem)sender;
			
			// Clicking the scheme that is already checked does nothing. Otherwise all items are
			// cleared, the scheme is activated through its IsActive setter, and the clicked item
			// is checked.
			if (schemeMenuItem.Checked == false) 
			{
				foreach(ToolStripMenuItem item in powerSchemesMenuItem.DropDownItems) 
				{
					item.Checked = false;
				}
				
				((Drarorix.Configuration.Machine.PowerScheme)schemeMenuItem.Tag).IsActive = true;
				schemeMenuItem.Checked = true;
			}
		}
		#endregion

		#region Error Handling Methods

		/// <summary>
		/// Logs the error as an Error entry before showing it, so it is recorded even if the dialog
		/// fails. The dialog is kept in errHandlerDialog so OkButton_Click can close it.
		/// </summary>
		public void ErrorShowAndLog(string message, string title, string source, System.Windows.Forms.Control parent, bool disableOtherControls, LogEntryCategory logCategory, System.DateTime errorTime)
		{
			WriteLogEntry(errorTime, logCategory, LogEntryType.Error, message, source);

			errHandlerDialog = Drarorix.SystemNucleus.Controls.CommandDialog.Create(message, title, Drarorix.SystemNucleus.Controls.CommandDialogButtons.OK, Drarorix.SystemNucleus.Controls.CommandDialogIcon.Error, parent, disableOtherControls);
			errHandlerDialog.OkButton.Click += new EventHandler(OkButton_Click);
			errHandlerDialog.ShowOptimized();
		}

		/// <summary>
		/// Closes the dialog held in errHandlerDialog; a dialog that is null or already disposed is
		/// left alone.
		/// </summary>
		private void OkButton_Click(object sender, EventArgs e)
		{
			if (errHandlerDialog != null && !errHandlerDialog.IsDisposed) 
				errHandlerDialog.Close();
		}
		
		/// <summary>
		/// Hides a live splash screen while the error dialog is up and shows it again afterwards.
		/// When the user cancels the dialog, the form is disposed and the splash is not restored.
		/// </summary>
		public void UnhandledErrorHandler(System.Exception ex, object sender)
		{
			bool splashWasVisible = false;
			
			if (_splashScreen != null && !_splashScreen.IsDisposed) 
			{ 
				_splashScreen.Hide();
				splashWasVisible = true;
			}

			// The sender's type name, the diagnostic string and supportEmail go to the dialog, so
			// the report can say where the error came from and where to send it.
			Controls.ErrorDialog err = new Controls.ErrorDialog(ex, sender.GetType().ToString(), GetDiagnosticInfo(), supportEmail);
			err.EmailSubject = string.Format("Error Report: System Nucleus {0}", System.Windows.Forms.Application.ProductVersion);
			err.BringToFront();
			DialogResult result = err.ShowDialog();
			
			if (result == DialogResult.Cancel) 
			{
				Dispose();
				return;
			}

			if (splashWasVisible == true) 
			{
				_splashScreen.Show();
			}
		}

		private string GetDiagnosticInfo() {
			// The CLR part is written as Major.Minor.Revision.Build, with Revision before Build.
			return string.Format("OS_VERSION='{0}';APP_VERSION='{1}';CLR='{2}.{3}.{4}.{5}'", System.Environment.OSVersion.VersionString, System.Windows.Forms.Application.ProductVersion, System.Environment.Version.Major, System.Environment.Version.Minor, System.Environment.Version.Revision, System.Environment.Version.Build);
		}
		#endregion

		#region Write to activityLbl, logPanel Methods
		public void SetStatusActivityLabel(string messageText, System.Drawing.Image messageIcon, string toolTipText)
		{
			activityLbl.Text = messageText;
			activityLbl.Image = messageIcon;
			// The tooltip is the given text, a blank line, the status-log hint from the resources,
			// and a full stop.
			activityLbl.ToolTipText = string.Format("{0}{1}{1}{2}.", toolTipText, System.Environment.NewLine, Resource.SystemNucleusResource.StatusLogToolTip);
		}
		
		/// <summary>
		/// Wraps the exception's message, source, type, method and module into one text after the
		/// action description, then logs it the same way as the other overloads.
		/// </summary>
		public void WriteLogEntry(System.DateTime entryTime, LogEntryCategory entryCategory, LogEntryType entryType, string actionPerformed, System.Exception ex, string source) 
		{
			string message = string.Format("Error occurred {0}, message: {1}; source: {2}; type: {3}; method: {4}; module: {5}", actionPerformed, ex.Message, ex.Source, ex.GetType().FullName, ex.TargetSite.Name, ex.TargetSite.Module);

			Classes.SystemNucleusLogEntry logEntry = new Classes.SystemNucleusLogEntry(entryTime, entryCategory, entryType, message, source, System.Environment.UserName, _machineName);
			_dataStore.WriteLogEntry(logEntry);
			WriteToLogPanel(logEntry);

			WriteLogMessageToStatusLabel(logEntry);
		}

		public void WriteLogEntry(System.DateTime entryTime, LogEntryCategory entryCategory, LogEntryType entryType, string message, string source) 
		{
			Classes.SystemNucleusLogEntry logEntry = new Classes.SystemNucleusLogEntry(entryTime, entryCategory, entryType, message, source, System.Environment.UserName, _machineName);
			_dataStore.WriteLogEntry(logEntry);
			WriteToLogPanel(logEntry);
			WriteLogMessageToStatusLabel(logEntry);
		}

		public void WriteLogEntry(Classes.SystemNucleusLogEntry logEntry) {
			_dataStore.WriteLogEntry(logEntry);
			WriteToLogPanel(logEntry);
			WriteLogMessageToStatusLabel(logEntry);
		}

		/// <summary>
		/// A null or empty list is ignored. Otherwise all entries are stored in one call, and the
		/// status label shows only the last entry.
		/// </summary>
		public void WriteLogEntries(List<Classes.SystemNucleusLogEntry> logEntryList) 
		{
			if (logEntryList != null && logEntryList.Count > 0) 
			{
				_dataStore.WriteLogEntries(logEntryList.ToArray());
				WriteToLogPanel(logEntryList);
				WriteLogMessageToStatusLabel(logEntryList[logEntryList.Count - 1]);
			}
		}

		/// <summary>
		/// Keeps the first line of the message, prefixes the category, and cuts anything longer
		/// than 64 characters to 62 plus "...". A 70-character status line, for example, becomes 65
		/// characters. The full message stays available in the tooltip.
		/// </summary>
		private void WriteLogMessageToStatusLabel(Classes.SystemNucleusLogEntry entry) 
		{
			string statusMsg = entry.Message;

			if (statusMsg.Contains(System.Environment.NewLine)) 
			{
				statusMsg = statusMsg.Substring(0, statusMsg.IndexOf(System.Environment.NewLine));
			}

			statusMsg = string.Format("{0}: {1}", entry.CategoryString, statusMsg);

			if (statusMsg.Length > 64) 
			{
				statusMsg = string.Format("{0}...", statusMsg.Substring(0, 62));
			}

			SetStatusActivityLabel(statusMsg, Drarorix.SystemNucleus.Classes.SystemNucleusLogEntry.GetMessageTypeIcon(entry.EntryType), entry.Message);
		}
		
		private void WriteToLogPanel(Classes.SystemNucleusLogEntry logEntry)
		{
			// The entry may open the panel only if all bits of its type are set in the
			// _writeActionEntryTypes mask.
			if ((_writeActionEntryTypes & logEntry.EntryType) == logEntry.EntryType) 
			{
				// The Open and OpenAndActivate actions create the panel when it is missing; other
				// actions only add entries to a panel that is already open.
				if (_logWriteAction == PanelAction.Open || _logWriteAction == PanelAction.OpenAndActivate) 
				{
					if (logPanel == null || logPanel.IsDisposed)
						InitializeLogPanel();
				}
			}

			if (logPanel != null && !logPanel.IsDisposed) 
			{
				logPanel.AddLogEntry(logEntry);

				// Show is called only for Activate and Open, so with other actions the entry is
				// added without bringing the panel forward.
				if (_logWriteAction == PanelAction.Activate || _logWriteAction == PanelAction.Open) 
				{
					logPanel.Show();
				}
			}
		}

		/// <summary>
		/// Like the single-entry version, but the panel is created at most once, on the first entry
		/// whose type passes the _writeActionEntryTypes mask; panelInitialized stops any further
		/// creation.
		/// </summary>
		private void WriteToLogPanel(List<Classes.SystemNucleusLogEntry> logEntryList)
		{
			if (_logWriteAction == PanelAction.Open || _logWriteAction == PanelAction.OpenAndActivate) 
			{
				if (logPanel == null || logPanel.IsDisposed) 
				{
					bool panelInitialized = false;
					foreach (Classes.SystemNucleusLogEntry entry in logEntryList) 
					{
						if (!panelInitialized && ((_writeActionEntryTypes & entry.EntryType) == entry.EntryType))
						{
							InitializeLogPanel();
							panelInitialized = true;
						}
					}
				}
			}

			if (logPanel != null && !logPanel.IsDisposed) 
			{
				logPanel.AddLogEntries(logEntryList);

				if (_logWriteAction == PanelAction.Activate || _logWriteAction == PanelAction.Open) 
				{
					logPanel.Show();
				}
			}
		}

		private void activityLbl_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click on an empty label does nothing; otherwise the log panel is created if
			// needed and activated.
			if (!string.IsNullOrEmpty(activityLbl.Text)) 
			{
				if (logPanel == null || logPanel.IsDisposed)
					InitializeLogPanel();
			
				logPanel.Activate();
			}

		}
		#endregion

		#region GUI Design Event Handler and Methods

		/// <summary>
		/// Applies the alternate-row, selection, property-grid and track-bar colours to c, then
		/// recurses into each child. Types are matched exactly, so a DataGridView subclass other
		/// than KryptonDataGridView is not styled.
		/// </summary>
		private void SetStyle(System.Windows.Forms.Control c)
		{
			if (c.GetType() == typeof(System.Windows.Forms.DataGridView) || c.GetType() == typeof(ComponentFactory.Krypton.Toolkit.KryptonDataGridView)) 
			{
				System.Windows.Forms.DataGridView dv = (System.Windows.Forms.DataGridView)c;
				dv.AlternatingRowsDefaultCellStyle.BackColor = _altRowBackColor;
				dv.AlternatingRowsDefaultCellStyle.SelectionBackColor = _altRowSelectBackColor;
				dv.AlternatingRowsDefaultCellStyle.SelectionForeColor = _altRowSelectForeColor;
				dv.DefaultCellStyle.SelectionBackColor = _rowSelectBackColor;
				dv.DefaultCellStyle.SelectionForeColor = _rowSelectForeColor;
			}

			if (c.GetType() == typeof(System.Windows.Forms.PropertyGrid)) 
			{
				System.Windows.Forms.PropertyGrid pg = (System.Windows.Forms.PropertyGrid)c;
				pg.LineColor = _propGridColor;
			}

			if (c.GetType() == typeof(System.Windows.Forms.TrackBar))
			{
				System.Windows.Forms.TrackBar tb = (System.Windows.Forms.TrackBar)c;
				tb.BackColor = mainPalette.PanelStyles.PanelClient.StateCommon.Color1;
			}

			if (c.Controls.Count > 0) 
			{
				foreach (System.Windows.Forms.Control child in c.Controls)
					SetStyle(child);
			}
		}

		/// <summary>
		/// globalFilterBarVisibility : Shows or hides the main tool strip of every document panel.
		/// </summary>
		/// <param name="show">Boolean Value corresponding with whether to show the filter bar or not.</param>
		public void globalFilterBarVisibility(bool show) 
		{
			// Does nothing until _panelsLoaded is set; each document must be a
			// SystemNucleusViewBase for the cast in the loop.
			if (_panelsLoaded)
			{
				foreach (Controls.SystemNucleusViewBase c in dockPanel1.Documents) 
				{
					c.ShowMainToolStrip = show;
				}
			}
		}

		/// <summary>
		/// ToolStripParentChanged : Checks whether an attempt is made to dock a ToolStrip where it is not allowed to dock.
		/// </summary>
		/// <param name="strip">ToolStrip undergoing ParentChanged event.</param>
		/// <param name="container">ToolStripContainer passed to method for easy processing.</param>
		/// <param name="previousParent">Control that was the parent before the ToolStrip was changed.</param>
		public bool ToolStripParentChanged(System.Windows.Forms.ToolStrip strip, System.Windows.Forms.ToolStripContainer container, System.Windows.Forms.Control previousParent) 
		{
			// A strip counts as misplaced when it has no parent or its parent is none of the
			// container's four edge panels.
			if (strip.Parent == null || 
				(strip.Parent != null && (strip.Parent != container.TopToolStripPanel && strip.Parent != container.RightToolStripPanel && strip.Parent != container.LeftToolStripPanel && strip.Parent != container.BottomToolStripPanel))) 
			{

				// The strip goes back to its previous parent when one is known, and to the top
				// panel otherwise; false tells the caller that the move was undone.
				if (previousParent != null) 
				{
					strip.Parent = previousParent;
				} 
				else 
				{				
					strip.Parent = container.TopToolStripPanel;
				}
				return false;
			} 
			return true;
		}
		#endregion
	}
}

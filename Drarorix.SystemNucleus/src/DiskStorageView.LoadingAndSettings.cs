/*
 * Loads the logical drives, physical drives and storage volumes of MachineName on a background
 * worker, then rebinds three grids and restores their selection and scroll position.
 * dataLoader_DoWork builds three freshly sorted BindingListView3 lists, carrying forward each
 * list's current sort, and tallies logical drives by type for the status bar.
 * dataLoader_RunWorkerCompleted then calls RestoreStateAfterRefresh. That method reselects rows
 * using the names and cell indexes that SaveStateBeforeRefresh stored in shared fields. When no
 * volumes come back, a message panel is built, and on a local machine it can run a WMI repair on
 * its own worker, after which its button switches to reloading. LoadSettings and SaveSettings read
 * and write the toolbar layout as one comma-separated string of eight fields in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Xml.Serialization;
using Drarorix;
using Drarorix.Configuration;
using Drarorix.Configuration.Hardware;
using Drarorix.Configuration.Machine;
using Drarorix.Toolkit;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Properties;
using ComponentFactory.Krypton.Toolkit;

namespace Drarorix.SystemNucleus
{
	public partial class DiskStorageView : SystemNucleusViewBase
	{
		//===============
		// Delegates
		//===============
		#region Delegates
		private void dataLoader_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread. Both loaded flags are cleared first, so anything reading
			// them sees the data as not ready until RunWorkerCompleted sets them back.
			DataLoaded = false;
			physicalDisksLoaded = false;

			// Load the enumerated list.
			if (dataItemList != null)
			{
				// The old list's sort is carried into the new one, so a column sort chosen by the
				// user survives a refresh. An empty sort property name keeps the last
				// DataSortPropertyName.
				DataSortDirection = dataItemList.SortDirection;
				if (!string.IsNullOrEmpty(dataItemList.SortPropertyName))
				{
					DataSortPropertyName = dataItemList.SortPropertyName;
				}
			}

			// Reached on the first load, when there is no previous list, or when no sort was ever
			// set.
			if (string.IsNullOrEmpty(DataSortPropertyName))
			{
				DataSortPropertyName = DefaultSortPropertyName;
			}

			//  scan for logical drives
			dataItemList = new BindingListView3<LogicalDriveInfo>(
				LogicalDriveInfo.GetLogicalDrives(MachineName, null, null));
			// The sort is applied to the new list here, before anything binds to it.
			dataItemList.ApplySort(DataSortPropertyName, DataSortDirection);

			// get global ram/disk count.
			netDriveCount = 0;
			// The counters are reset on each load so that a refresh does not add to the previous
			// totals. UpdateStatusLabel reads them.
			fixedDriveCount = 0;
			RemovableDriveCount = 0;
			opticalDriveCount = 0;
			ramDriveCount = 0;

			// Drive types other than the five cases below fall to default and go into no per-type
			// tally.
			foreach (LogicalDriveInfo item in dataItemList.DataSource)
			{
				switch (item.LogicalDriveType)
				{
					case DriveType.Fixed:
						fixedDriveCount++;
						break;
					case DriveType.Network:
						netDriveCount++;
						break;
					case DriveType.Removable:
						RemovableDriveCount++;
						break;
					case DriveType.CDRom:
						opticalDriveCount++;
						break;
					case DriveType.Ram:
						ramDriveCount++;
						break;
					default:
						break;
				}
			}

			// The tallies above are taken from DataSource before the filter is updated.
			UpdateLogicalDriveFilter();

			//  scan for physcial drives
			if (physicalItemList != null)
			{
				// Same sort carry-over as for logical drives, using the physical grid's own
				// fields.
				physicalDataSortDirection = physicalItemList.SortDirection;
				if (!string.IsNullOrEmpty(physicalItemList.SortPropertyName))
				{
					physicalDataSortProperty = physicalItemList.SortPropertyName;
				}
			}

			if (string.IsNullOrEmpty(physicalDataSortProperty))
			{
				physicalDataSortProperty = defaultPhysicalSortPropertyName;
			}

			physicalItemList = new BindingListView3<PhysicalDriveInfo>(
				PhysicalDriveInfo.GetPhysicalDrives(MachineName, null, null));
			physicalItemList.ApplySort(physicalDataSortProperty, physicalDataSortDirection);

			// scan for volumes
			volumesSupported = WmiAccess.WmiClassExists("Win32_Volume");
			if (volumesSupported)
			{
				if (volumeItemList != null)
				{
					volumeDataSortDirection = volumeItemList.SortDirection;
					if (!string.IsNullOrEmpty(volumeItemList.SortPropertyName))
					{
						volumeDataSortProperty = volumeItemList.SortPropertyName;
					}
				}

				if (string.IsNullOrEmpty(volumeDataSortProperty))
				{
					volumeDataSortProperty = defaultVolumeSortPropertyName;
				}

				volumeItemList = new BindingListView3<StorageVolume>(
					StorageVolume.GetStorageVolumes(MachineName, null, null));
				volumeItemList.ApplySort(volumeDataSortProperty, volumeDataSortDirection);
			}
		}

		private void dataLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// volumesLoaded is set even when the volume scan was skipped. The DataLoaded flags are
			// set last, so they only turn true after the grids have been rebound and progress has
			// been disposed.
			volumesLoaded = true;
			RestoreStateAfterRefresh();
			ActivateTaskGroup(analysisHeaderGrp);
			progress.Dispose();
			DataLoaded = true;
			physicalDisksLoaded = true;
		}
		#endregion
		//==============
		// Event Methods
		//==============
		#region Methods
		private void SaveStateBeforeRefresh()
		{
			#region Remember First Displayed Cell
			// Scroll position is kept as cell indexes for RestoreStateAfterRefresh. When no cell
			// is displayed, the values from the previous save are kept.
			if (mainDataGrid.FirstDisplayedCell != null)
			{
				this.firstCol = mainDataGrid.FirstDisplayedCell.ColumnIndex;
				this.firstRow = mainDataGrid.FirstDisplayedCell.RowIndex;
			}
			#endregion
			#region Remember Selected Drives
			// remember selected rows
			selectedDriveNames = new List<string>();

			// Selection is stored by drive Name rather than by row index, because the reload
			// creates new objects and sorting can reorder the rows.
			foreach (DataGridViewRow row in mainDataGrid.SelectedRows)
			{
				selectedDriveNames.Add(((LogicalDriveInfo)row.DataBoundItem).Name);
			}
			#endregion
			#region Remember Physical Drives
			//  save physical drive grid return to top row
			if (physicalDriveDataGrid.FirstDisplayedCell != null)
			{
				this.firstPhysicalCol = physicalDriveDataGrid.FirstDisplayedCell.ColumnIndex;
				this.firstPhysicalRow = physicalDriveDataGrid.FirstDisplayedCell.RowIndex;
			}

			// remember selected rows
			selectedPhysicalDriveNames = new List<string>();

			foreach (DataGridViewRow row in physicalDriveDataGrid.SelectedRows)
			{
				selectedPhysicalDriveNames.Add(((PhysicalDriveInfo)row.DataBoundItem).Name);
			}
			#endregion
			#region Remember Storage Volumes
			//  save volume grid return to top row
			if (volumeDataGrid.FirstDisplayedCell != null)
			{
				this.firstVolCol = volumeDataGrid.FirstDisplayedCell.ColumnIndex;
				this.firstVolRow = volumeDataGrid.FirstDisplayedCell.RowIndex;
			}

			// remember selected rows
			selectedVolumeNames = new List<string>();

			foreach (DataGridViewRow row in volumeDataGrid.SelectedRows)
			{
				// Volumes are remembered by their DriveLetter.
				selectedVolumeNames.Add(((StorageVolume)row.DataBoundItem).DriveLetter);
			}
			#endregion
		}

		/// <summary>
		/// Reselects every row whose name is in the saved lists and rebuilds the selected-item
		/// lists. If nothing matches, it selects the first row, then scrolls back to the saved
		/// first row and column. Example: with C and D selected before a reload and D gone
		/// afterwards, only C is reselected; if neither survives, row 0 is selected.
		/// </summary>
		private void RestoreStateAfterRefresh()
		{
			// return to saved row and column
			#region Restore Selected Drives
			_selectedItems.Clear();
			//  restore selected rows and update selection list
			foreach (DataGridViewRow row in mainDataGrid.Rows)
			{
				if (selectedDriveNames.Contains(((LogicalDriveInfo)row.DataBoundItem).Name))
				{
					row.Selected = true;
					_selectedItems.Add((LogicalDriveInfo)row.DataBoundItem);
				}
				else
				{
					row.Selected = false;
				}
			}

			// This fallback leaves exactly one selected item whenever the grid has rows. An empty
			// grid leaves _selectedItems empty.
			if (mainDataGrid.SelectedRows.Count < 1 && mainDataGrid.Rows.Count > 0)
			{
				mainDataGrid.Rows[0].Selected = true;
				_selectedItems.Add((LogicalDriveInfo)mainDataGrid.Rows[0].DataBoundItem);
			}

			// return to top row
			if (firstRow < mainDataGrid.Rows.Count && mainDataGrid.Rows.Count > 0 && mainDataGrid.Rows[firstRow].Visible)
			{
				// Scrolls only when the saved row still exists and is visible. A grid that shrank
				// to 5 rows with firstRow 12 stays where it is.
				mainDataGrid.FirstDisplayedScrollingRowIndex = firstRow;
			}

			// Column scrolling also requires the grid to have a non-empty size.
			if (firstCol <= mainDataGrid.Columns.Count && mainDataGrid.Columns.Count > 0 && mainDataGrid.Columns[firstCol].Visible && mainDataGrid.Size != System.Drawing.Size.Empty)
			{
				mainDataGrid.FirstDisplayedScrollingColumnIndex = firstCol;
			}
			// The counts shown are the ones tallied in dataLoader_DoWork.
			UpdateStatusLabel();

			// The fresh list is bound after the selection pass, and the current sort is then
			// applied to the grid.
			dataBindingSource.DataSource = dataItemList;
			ApplySortToGrid();
			#endregion
			#region Restore Physical Drives
			//  restore physical drives
			//  restore selected rows and update selection list
			foreach (DataGridViewRow row in physicalDriveDataGrid.Rows)
			{
				// Mirrors the logical-drive pass, using the physical grid's saved names and scroll
				// indexes.
				if (selectedPhysicalDriveNames.Contains(((PhysicalDriveInfo)row.DataBoundItem).Name))
				{
					row.Selected = true;
					_selectedPhysicalItems.Add((PhysicalDriveInfo)row.DataBoundItem);
				}
				else
				{
					row.Selected = false;
				}
			}

			if (physicalDriveDataGrid.SelectedRows.Count < 1 && physicalDriveDataGrid.Rows.Count > 0)
			{
				physicalDriveDataGrid.Rows[0].Selected = true;
				_selectedPhysicalItems.Add((PhysicalDriveInfo)physicalDriveDataGrid.Rows[0].DataBoundItem);
			}

			// return to top row
			if (firstPhysicalRow < physicalDriveDataGrid.Rows.Count && physicalDriveDataGrid.Rows.Count > 0 && physicalDriveDataGrid.Rows[firstPhysicalRow].Visible)
			{
				physicalDriveDataGrid.FirstDisplayedScrollingRowIndex = firstPhysicalRow;
			}

			if (firstPhysicalCol <= physicalDriveDataGrid.Columns.Count && physicalDriveDataGrid.Columns.Count > 0 && physicalDriveDataGrid.Columns[firstPhysicalCol].Visible && physicalDriveDataGrid.Size != System.Drawing.Size.Empty)
			{
				physicalDriveDataGrid.FirstDisplayedScrollingColumnIndex = firstPhysicalCol;
			}
			physicalDriveBindingSource.DataSource = physicalItemList;
			ApplySortToGrid(physicalDriveDataGrid, physicalDataSortProperty, physicalDataSortDirection);
			#endregion
			#region Restore Storage Volumes
			//  restore storage volumes
			//  restore selected rows and update selection list
			_selectedVolumes.Clear();
			// The list is null when the volume scan never ran and empty when it found nothing.
			// Either case shows the message panel instead of restoring the selection.
			if (volumeItemList == null || volumeItemList.Count <= 0)
			{
				// No Volumes found..show message
				this.ShowNoVolumesMessage();
			}
			else
			{
				// Re-enabled because ShowNoVolumesMessage disables it on a load that found no
				// volumes.
				volumeToolStrip.Enabled = true;
				foreach (DataGridViewRow row in volumeDataGrid.Rows)
				{
					if (selectedVolumeNames.Contains(((StorageVolume)row.DataBoundItem).Name))
					{
						row.Selected = true;
						_selectedVolumes.Add((StorageVolume)row.DataBoundItem);
					}
					else
					{
						row.Selected = false;
					}
				}

				if (volumeDataGrid.SelectedRows.Count < 1 && volumeDataGrid.Rows.Count > 0)
				{
					volumeDataGrid.Rows[0].Selected = true;
					_selectedVolumes.Add((StorageVolume)volumeDataGrid.Rows[0].DataBoundItem);
				}

				// return to top row
				if (firstVolRow < volumeDataGrid.Rows.Count && volumeDataGrid.Rows.Count > 0 && volumeDataGrid.Rows[firstVolRow].Visible)
				{
					volumeDataGrid.FirstDisplayedScrollingRowIndex = firstVolRow;
				}

				if (firstVolCol <= volumeDataGrid.Columns.Count && volumeDataGrid.Columns.Count > 0 && volumeDataGrid.Columns[firstVolCol].Visible && volumeDataGrid.Size != System.Drawing.Size.Empty)
				{
					volumeDataGrid.FirstDisplayedScrollingColumnIndex = firstVolCol;
				}
			}
			// Assigned in both branches, so the grid always follows the current volumeItemList.
			volumeBindingSource.DataSource = volumeItemList;
			ApplySortToGrid(volumeDataGrid, volumeDataSortProperty, volumeDataSortDirection);
			#endregion
		}

		/// <summary>
		/// Collapses the volume task pane, disables the volume toolbar and builds a group box with
		/// a wrapping label. When volumes are unsupported it shows a warning heading and, for a
		/// local machine, a Repair WMI button. When volumes are supported but none were found, it
		/// shows an information message.
		/// </summary>
		private void ShowNoVolumesMessage()
		{
			volSplitContainer.Panel2Collapsed = true;
			volumeToolStrip.Enabled = false;
			noVolGrp = new KryptonGroupBox();
			KryptonWrapLabel noVolLbl = new KryptonWrapLabel();
			noVolLbl.Padding = new Padding(16, 16, 16, 16);
			noVolLbl.TextAlign = ContentAlignment.MiddleCenter;
			noVolLbl.BorderStyle = BorderStyle.None;
			noVolGrp.Panel.Controls.Add(noVolLbl);

			if (!volumesSupported)
			{
				noVolGrp.Values.Image = Resources.warning;
				noVolGrp.Values.Heading = "Not Supported";
				noVolLbl.Text = string.Format("Volume Manager is not supported on this machine.{0}{0}Possible causes:{0}* Operating System is a 32-bit edition of Windows XP;{0}* Win32_Volume WMI class is not properly installed.", Environment.NewLine);
				// The repair button is added only when MachineName is not a remote machine.
				if (!SystemConfiguration.IsRemoteMachine(MachineName))
				{
					wmiRepairBtn = new KryptonButton();
					wmiRepairBtn.Values.Text = "Repair WMI";
					wmiRepairBtn.Values.Image = Resources.preferences16;
					wmiRepairBtn.AutoSize = true;
					wmiRepairBtn.Click += new System.EventHandler(this.wmiRepairBtn_Click);
					noVolGrp.Panel.Controls.Add(wmiRepairBtn);
				}

			}
			else
			{
				noVolGrp.Values.Image = Resources.information;
				noVolGrp.Values.Heading = "No Volumes Found";
				noVolLbl.Text = "No volumes to display.";
			}
			noVolGrp.AutoSize = true;
			noVolGrp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			noVolGrp.MinimumSize = new System.Drawing.Size(400, 80);
			volumeTab.Controls.Add(noVolGrp);

			//Center message elements vertically and horizontally.
			int top = 0;
			// Stacks the panel's controls top to bottom, each centred horizontally with a 2-pixel
			// gap. Example: with a panel width of 400 and a label width of 300, x is 50; a label
			// 40 high puts the next control at y = 42.
			foreach (Control item in noVolGrp.Panel.Controls)
			{
				item.Location = new System.Drawing.Point((noVolGrp.Panel.Width - item.Width) / 2, top);
				top = top + item.Height + 2;
			}
			// Placed at a fixed offset of 100,100 inside volumeTab and brought in front of the
			// tab's other content.
			noVolGrp.Left = 100;
			noVolGrp.Top = 100;
			noVolGrp.BringToFront();
		}

		/// <summary>
		/// Creates a new worker for each click and adds a progress label to the message panel. The
		/// label is put where the button was, the button is hidden, and the repair is started. Any
		/// exception during this setup is caught and discarded.
		/// </summary>
		private void wmiRepairBtn_Click(object sender, EventArgs e)
		{
			try
			{
				BackgroundWorker wmiRepairWorker = new BackgroundWorker();
				wmiRepairWorker.DoWork += new DoWorkEventHandler(wmiRepairWorker_DoWork);
				wmiRepairWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(wmiRepairWorker_RunWorkerCompleted);

				wmiRepairProgress = new ProgressLabel();
				wmiRepairProgress.ProgressColor = System.Drawing.Color.SteelBlue;
				wmiRepairProgress.Font = MainForm.Palette.LabelStyles.LabelNormalControl.StateCommon.LongText.Font;
				wmiRepairProgress.TextColor = MainForm.Palette.BasePalette.GetContentLongTextColor1(PaletteContentStyle.LabelNormalControl, PaletteState.Normal);
				wmiRepairProgress.AutoSize = true;
				wmiRepairProgress.Height = 24;
				wmiRepairProgress.Text = "Repairing WMI...";
				noVolGrp.Panel.Controls.Add(wmiRepairProgress);

				// Only a KryptonButton sender supplies the label's position and gets hidden. Any
				// other sender leaves the label at its default location.
				if (sender.GetType() == typeof(KryptonButton))
				{
					wmiRepairProgress.Location = new Point((((KryptonButton)sender).Parent.Width - wmiRepairProgress.Width) / 2, ((KryptonButton)sender).Location.Y);
						((KryptonButton)sender).Hide();
				}
				wmiRepairProgress.AutoTextAlignCenterInParent = true;
				wmiRepairProgress.StartProgress();
				wmiRepairWorker.RunWorkerAsync();

			}
			catch (Exception)
			{
			}
		}

		private void wmiRepairWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs off the UI thread, so the window stays responsive while WMI is recompiled.
			WmiAccess.RecompileWmi();
		}

		private void wmiRepairWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The worker is disposed here because it was created per click and no field holds it.
			if (sender.GetType() == typeof(BackgroundWorker))
			{
				((BackgroundWorker)sender).Dispose();
			}
			wmiRepairProgress.StopProgress();
			wmiRepairProgress.Text = "WMI Repair Complete.";
			wmiRepairBtn.Values.Text = "Refresh";
			wmiRepairBtn.Values.Image = Drarorix.SystemNucleus.Properties.Resources.refresh;
			wmiRepairBtn.Location = new Point((noVolGrp.Panel.Width - wmiRepairBtn.Width) / 2, wmiRepairProgress.Location.Y + wmiRepairProgress.Height + 4);
			// Swaps the handlers so the next click on the same button reloads the data instead of
			// repairing again. Removal with a new delegate works because delegates compare equal
			// by target and method.
			wmiRepairBtn.Click -= new EventHandler(wmiRepairBtn_Click);
			wmiRepairBtn.Click +=new EventHandler(wmiRefreshBtn_Click);
			wmiRepairBtn.Show();
		}

		private void wmiRefreshBtn_Click(object sender, EventArgs e)
		{
			LoadData();
		}

		private void UpdateStatusLabel()
		{
			// Example: one CD drive and two fixed drives give "Logical Drives - Total: 3 | CD/DVD:
			// 1 | Fixed: 2 | Network: 0 | Removable: 0 | RAM: 0".
			StatusText = string.Format("Logical Drives - Total: {0} | CD/DVD: {1} | Fixed: {2} | Network: {3} | Removable: {4} | RAM: {5}",
				dataItemList.Count, opticalDriveCount, fixedDriveCount, netDriveCount, RemovableDriveCount, ramDriveCount);

			// The status bar is written only while this view is the active one. StatusText keeps
			// the text either way.
			if (MainForm.ActiveMainView == this)
			{
				MainForm.StatusLabel = StatusText;
			}
		}

		/// <summary>
		/// Column names the grid does not contain are ignored.
		/// </summary>
		public void SetPhysicalDriveColumnVisibility(string columnName, bool visibility)
		{
			if (physicalDriveDataGrid.Columns.Contains(columnName))
			{
				physicalDriveDataGrid.Columns[columnName].Visible = visibility;
				physicalDriveDataGrid.Refresh();
			}

		}

		public void SetVolumeColumnVisibility(string columnName, bool visibility)
		{
			if (volumeDataGrid.Columns.Contains(columnName))
			{
				volumeDataGrid.Columns[columnName].Visible = visibility;
				volumeDataGrid.Refresh();
			}
		}

		public override void LoadSettings()
		{
			// Column layouts are loaded first. Defaults are then set for every toolbar field
			// before diskSet is parsed, so a malformed string keeps the defaults for each field
			// that was not parsed before the exception, which the empty catch swallows.
			RowHeight = Settings.Default.rowHeight;

			//  load column widths and positions
			LoadColumnSettings(physicalDriveDataGrid, Settings.Default.physDiskCols);
			LoadColumnSettings(Settings.Default.logiDiskCols);
			LoadColumnSettings(volumeDataGrid, Settings.Default.volCols);

			// Kilobytes is the scaling used when diskSet is empty or the scaling field cannot be
			// read.
			_sizeScaling = DataStorageScalingFactor.Kilobytes;

			// show filter bar, toggle button states
			ShowMainToolStrip = true;
			_volTasksShown = true;
			ToolStripItemDisplayStyle dDispStyle = ToolStripItemDisplayStyle.ImageAndText;
			showVolumeToolbar = true;

			//MRU Settings with DefaultValue
			string diskSet = Drarorix.SystemNucleus.Properties.Settings.Default.diskSet;

			if (!string.IsNullOrEmpty(diskSet))
			{
				try
				{
					// Field order matches SaveSettings: 0 main toolbar shown; 1 main toolbar dock
					// (0 top, 1 right, 2 bottom, 3 left); 2 main button display style; 3 volume
					// toolbar dock; 4 volume display style; 5 task pane flag; 6 size scaling; 7
					// volume toolbar shown.
					string[] settings = diskSet.Split(',');
					ShowMainToolStrip = bool.Parse(settings[0]);
					int locationIndex = int.Parse(settings[1]);
					switch (locationIndex)
					{
						case 0:
							mainToolStripContainer.TopToolStripPanel.Controls.Add(this.logicalDrvBindingNavigator);
							this.filterStripParent = this.mainToolStripContainer.TopToolStripPanel;
							break;
						case 1:
							mainToolStripContainer.RightToolStripPanel.Controls.Add(this.logicalDrvBindingNavigator);
							this.filterStripParent = this.mainToolStripContainer.RightToolStripPanel;
							break;
						case 2:
							mainToolStripContainer.BottomToolStripPanel.Controls.Add(this.logicalDrvBindingNavigator);
							this.filterStripParent = this.mainToolStripContainer.BottomToolStripPanel;
							break;
						case 3:
							mainToolStripContainer.LeftToolStripPanel.Controls.Add(this.logicalDrvBindingNavigator);
							this.filterStripParent = this.mainToolStripContainer.LeftToolStripPanel;
							break;
						default:
							break;
					}
					// The style is applied only to ToolStripButton items; other item types keep
					// their own style.
					dDispStyle = (ToolStripItemDisplayStyle)short.Parse(settings[2]);
					foreach (ToolStripItem item in this.logicalDrvBindingNavigator.Items)
					{
						if (item.GetType() == typeof(ToolStripButton))
						{
							((ToolStripButton)item).DisplayStyle = dDispStyle;
						}
					}
					locationIndex = int.Parse(settings[3]);
					switch (locationIndex)
					{
						case 0:
							volumeToolStripContainer.TopToolStripPanel.Controls.Add(this.volumeToolStrip);
							break;
						case 1:
							volumeToolStripContainer.RightToolStripPanel.Controls.Add(this.volumeToolStrip);
							break;
						case 2:
							volumeToolStripContainer.BottomToolStripPanel.Controls.Add(this.volumeToolStrip);
							break;
						case 3:
							volumeToolStripContainer.LeftToolStripPanel.Controls.Add(this.volumeToolStrip);
							break;
						default:
							break;
					}
					// From here on dDispStyle holds the volume toolbar's style, which is what the
					// volume toolstrip and filterLbl receive below.
					dDispStyle = (ToolStripItemDisplayStyle)short.Parse(settings[4]);

					// Only field 5 is guarded by a length check; fields 6 and 7 are read
					// unconditionally. A six-field string therefore throws at settings[6], and the
					// scaling and volume toolbar keep their defaults.
					if (settings.GetUpperBound(0) >= 5)
					{
						_volTasksShown = bool.Parse(settings[5]);
					}
					_sizeScaling = (DataStorageScalingFactor)short.Parse(settings[6]);
					showVolumeToolbar = bool.Parse(settings[7]);
				}
				catch
				{
				}
			}

			MainForm.SetToolStripButtonDisplayStyle(volumeToolStrip, dDispStyle);
			filterLbl.DisplayStyle = dDispStyle;

			this.logicalDrvBindingNavigator.Visible = ShowMainToolStrip;
			showHideFilterBarToolStripMenuItem.Checked = ShowMainToolStrip;
			volumeToolStrip.Visible = showVolumeToolbar;
			// A true _volTasksShown collapses Panel2, and taskPaneBtn is checked when it is false.
			volSplitContainer.Panel2Collapsed = _volTasksShown;
			taskPaneBtn.Checked = !_volTasksShown;

			// Context menus and the size format are refreshed after all parsed values are in
			// place.
			UpdateFilterContextMenu();
			UpdateVolumeContextMenu();
			UpdateFilterContextMenu();

			UpdateDataScalingFormat();

			LoadToolTips();

			// Cleared last, so applying the stored settings leaves the view with no unsaved
			// changes.
			UnsavedChanges = false;
		}

		/// <summary>
		/// Writes the three column layouts and the eight-field toolbar string, then saves the
		/// application settings.
		/// </summary>
		public override void SaveSettings()
		{
			//  save column widths and positions
			Settings.Default.physDiskCols = GetCurrentColumnSettings(physicalDriveDataGrid);
			Settings.Default.logiDiskCols = GetCurrentColumnSettings();
			Settings.Default.volCols = GetCurrentColumnSettings(volumeDataGrid);

			// get logical drive toolstrip info and save settings
			int locationIndex = 0;
			// Maps each toolbar's parent panel back to the dock index LoadSettings expects. Any
			// parent other than the right, bottom or left panel, the top panel included, is saved
			// as 0. In the string below, field 2 is read from fixedDrvFilterBtn's DisplayStyle and
			// field 4 from volCheckDskBtn's. Example: a shown main toolbar docked at the bottom
			// with ImageAndText buttons starts "True,2,3,".
			if (this.logicalDrvBindingNavigator.Parent == this.mainToolStripContainer.RightToolStripPanel)
			{
				locationIndex = 1;
			}
			else
			{
				if (this.logicalDrvBindingNavigator.Parent == this.mainToolStripContainer.BottomToolStripPanel)
				{
					locationIndex = 2;
				}
				else
				{
					if (this.logicalDrvBindingNavigator.Parent == this.mainToolStripContainer.LeftToolStripPanel)
					{
						locationIndex = 3;
					}
				}
			}

			//  get volume toolstrip info and save settings
			int volLocationIndex = 0;
			// Same mapping for the volume toolbar, producing field 3 of the string.
			if (this.volumeToolStrip.Parent == this.volumeToolStripContainer.RightToolStripPanel)
			{
				volLocationIndex = 1;
			}
			else
			{
				if (this.volumeToolStrip.Parent == this.volumeToolStripContainer.BottomToolStripPanel)
				{
					volLocationIndex = 2;
				}
				else
				{
					if (this.volumeToolStrip.Parent == this.volumeToolStripContainer.LeftToolStripPanel)
					{
						volLocationIndex = 3;
					}
				}
			}

			//  Save Toolbar Settings
			Settings.Default.diskSet = string.Format("{0},{1},{2},{3},{4},{5},{6},{7}",
				this.ShowMainToolStrip, locationIndex, Convert.ToInt16(fixedDrvFilterBtn.DisplayStyle),
				volLocationIndex, Convert.ToInt16(volCheckDskBtn.DisplayStyle), _volTasksShown, Convert.ToInt16(_sizeScaling), showVolumeToolbar);

			//  save application settings
			Settings.Default.Save();
		}

		/// <summary>
		/// Creates a new tooltip for the recycle-bypass checkbox each time it runs. Setting
		/// AutomaticDelay first sets all the delays together, so AutoPopDelay (3 s) and ReshowDelay
		/// (10 s) are assigned afterwards to override its derived values.
		/// </summary>
		private void LoadToolTips()
		{
			ToolTip bypassToolTip = new ToolTip();
			bypassToolTip.AutomaticDelay = 500;
			bypassToolTip.AutoPopDelay = 3000;
			bypassToolTip.ReshowDelay = 10000;
			bypassToolTip.ToolTipTitle = "Bypass Recycle Bin";
			bypassToolTip.ToolTipIcon = ToolTipIcon.Info;
			bypassToolTip.SetToolTip(this.recycleBypassChk, string.Format("If enabled, deleted files are removed immediately{0}instead of being moved to the recycle bin.", Environment.NewLine));
		}
		#endregion
	}
}

/*
 * Drives the services grid and the controls around it. Grid events draw a status icon for each
 * row, sort on a header click and open the editor on a double-click, while context menu items hand
 * the selected services to other methods of the view or the main form. ServicesView_Shown sets the
 * shared filter state before the first LoadData call. The filter toolbar edits startupFilter,
 * statusFilter, the Windows/non-Windows flags and two operators, and UpdateFilter applies them all
 * through IncludeInFilter. DataLoaded and _multiFilterInProgress decide when a single menu change
 * refilters at once and when a quick-filter preset refilters only once, at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
using Drarorix;
using Drarorix.Configuration.Machine;
using Drarorix.SystemNucleus;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Properties;
using Drarorix.SystemNucleus.Resource;
using Drarorix.Toolkit;

namespace Drarorix.SystemNucleus
{
	public partial class ServicesView : SystemNucleusViewBase
	{
		/// <summary>
		/// The cast below needs the grid rows to be bound to ServiceControllerEx objects. With no
		/// selected row the method does nothing.
		/// </summary>
		public void BrowseSelectedServiceExecutablePath()
		{
			if (mainDataGrid.SelectedRows.Count > 0)
			{
				var item = (ServiceControllerEx) mainDataGrid.SelectedRows[0].DataBoundItem;
				// This opens the folder part of the executable path, for example
				// "C:\Windows\System32\svchost.exe" gives "C:\Windows\System32" and "/bin/sleep 600"
				// gives "/bin". A path with no backslash or slash is ignored. Only the first selected
				// row is used.
				int folderEnd = item.Path.LastIndexOfAny(new[] { '\\', '/' });
				if (folderEnd >= 0) MainForm.BrowseSelectedPath(item.Path.Substring(0, folderEnd), LogEntryCategory.Services);
			}
		}

		#region Methods

		#region Event Handlers

		#region View Events

		/// <summary>
		/// Fills the status icon column on demand from the row's bound status cell, so the icon
		/// changes whenever the status value changes.
		/// </summary>
		private void mainDataGrid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			if (e.ColumnIndex == mainDataGrid.Columns.IndexOf(StatusIcon))
			{
				try
				{
					// If the status cell holds null, unboxing it to the enum throws
					// NullReferenceException; the catch below swallows it and leaves the cell
					// empty.
					var status = (ServiceControllerStatus) mainDataGrid.Rows[e.RowIndex].Cells["statusDataGridViewTextBoxColumn"].Value;
					// A status not listed here leaves e.Value unset, so no icon is drawn.
					switch (status)
					{
						case ServiceControllerStatus.Running:
							e.Value = Resources.accept;
							break;
						case ServiceControllerStatus.Stopped:
							e.Value = Resources.cross_circle;
							break;
						case ServiceControllerStatus.Paused:
							e.Value = Resources.control_pause1;
							break;
						case ServiceControllerStatus.StartPending:
						case ServiceControllerStatus.ContinuePending:
							e.Value = Resources.hourglass_go;
							break;
						case ServiceControllerStatus.StopPending:
						case ServiceControllerStatus.PausePending:
							e.Value = Resources.hourglass_delete;
							break;
					}
				}
				catch (NullReferenceException)
				{
				}
			}
		}

		/// <summary>
		/// RowIndex is -1 on a header, so a double-click on the header never opens the editor.
		/// </summary>
		private void mainDataGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && e.RowIndex != mainDataGrid.Columns[e.ColumnIndex].HeaderCell.RowIndex) GoToEditService();
		}

		/// <summary>
		/// Clicking the current sort column flips the direction. A new column keeps the current
		/// direction and only changes the property.
		/// </summary>
		private void mainDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			var propName = mainDataGrid.Columns[e.ColumnIndex].DataPropertyName;
			if (DataSortPropertyName == propName)
			{
				if (DataSortDirection == ListSortDirection.Ascending) DataSortDirection = ListSortDirection.Descending;
				else DataSortDirection = ListSortDirection.Ascending;
			}
			else
			{
				if (!string.IsNullOrEmpty(propName))
				{
					DataSortPropertyName = propName;
				}
				else
				{
					// A column with no DataPropertyName, such as the icon column, sorts by display
					// name.
					DataSortPropertyName = "DisplayName";
				}
			}

			// The view state is saved before the sort and rebind and restored after them, so the
			// same selection is shown once the rows are reordered.
			SaveCurrentViewState(false);

			dataItemList.ApplySort(DataSortPropertyName, DataSortDirection);
			dataBindingSource.ResetBindings(false);

			ApplySortToGrid();

			RestoreViewState();
		}

		private void autoSizeColumnsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OptimizeColumnWidths(DataGridViewAutoSizeColumnMode.AllCells);
		}

		#endregion

		#region Context Menu

		private void refreshContextMenuItem_Click(object sender, EventArgs e)
		{
			// Ignored until the first load has completed, so a click during the initial load does
			// not start a second one.
			if (firstLoadComplete) LoadData(false);
		}

		private void stopContextMenuItem_Click(object sender, EventArgs e)
		{
			SelectedServicesStateChange(ServiceControllerStatus.Stopped);
		}

		private void startContextMenuItem_Click(object sender, EventArgs e)
		{
			SelectedServicesStateChange(ServiceControllerStatus.Running);
		}

		private void pauseContextMenuItem_Click(object sender, EventArgs e)
		{
			SelectedServicesStateChange(ServiceControllerStatus.Paused);
		}

		private void restartContextMenuItem_Click(object sender, EventArgs e)
		{
			// Restart is requested by passing ContinuePending, a value none of the other menu
			// items use.
			SelectedServicesStateChange(ServiceControllerStatus.ContinuePending);
		}

		private void deleteContextMenuItem_Click(object sender, EventArgs e)
		{
			DeleteSelectedItems();
		}

		private void selectColumnsContextMenuItem_Click(object sender, EventArgs e)
		{
			MainForm.SelectColumns(ViewType);
		}

		private void browseFolderContextMenuItem_Click(object sender, EventArgs e)
		{
			BrowseSelectedServiceExecutablePath();
		}

		private void detailsContextMenuItem_Click(object sender, EventArgs e)
		{
			MainForm.ShowDetails();
		}

		private void editSvcToolStripMenuItem_Click(object sender, EventArgs e)
		{
			GoToEditService();
		}

		private void viewProcessInformationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A ProcessId of 0 is skipped, so only a service with a nonzero process ID leads to
			// the process view.
			if (_selectedItems != null && _selectedItems.Count > 0 && _selectedItems[0].ProcessId != 0)
			{
				MainForm.GoToProcess(_selectedItems[0].ProcessId);
			}
		}

		#endregion

		#region Form Events

		private void ServicesView_Load(object sender, EventArgs e)
		{
			ShowProgressPanel();
		}

		/// <summary>
		/// Runs only when this view closes on its own; when the main form is closing, this handler
		/// saves nothing. Auto refresh is turned off before settings are saved.
		/// </summary>
		private void ServicesView_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!MainForm.IsClosing)
			{
				RefreshEnabled = false;
				MainForm.SaveConfirmationSettings(DataCategory.Services);
				if (UnsavedChanges) SaveSettings();
			}
		}

		private void ServicesView_Shown(object sender, EventArgs e)
		{
			// Processes pending window messages so the progress panel shown in Load can paint
			// before the setup below runs.
			Application.DoEvents();

			// Enable Detail Pane Item media links
			DetailShowWebLinks = true;

			// Fixed width in pixels that svcSplitContainer_Resize keeps for the task pane.
			_taskPaneWidth = 212;

			operator1 = FilterOperator.And;
			operator2 = FilterOperator.And;
			pendingStatuses = new[]
				{
					ServiceControllerStatus.ContinuePending, ServiceControllerStatus.PausePending, ServiceControllerStatus.StartPending,
					ServiceControllerStatus.StopPending
				};
			selectedServiceNames = new List<string>();
			showNonWinServices = true;
			showWinServices = true;
			displayNameChanged = false;
			identityChanged = false;
			startupChanged = false;
			errCtrlChanged = false;
			desktopInteractChanged = false;

			_svcFirstLoad = true;

			DataSortDirection = ListSortDirection.Ascending;
			DefaultSortPropertyName = "DisplayName";

			// Each text box keeps its initial designer text in its Tag.
			addSvcDisplayNameTxt.Tag = addSvcDisplayNameTxt.Text;
			addSvcDomain.Tag = addSvcDomain.Text;
			addSvcNameTxt.Tag = addSvcNameTxt.Text;
			addSvcPathTxt.Tag = addSvcPathTxt.Text;
			addSvcPwd.Tag = addSvcPwd.Text;
			addSvcPwdConfirm.Tag = addSvcPwdConfirm.Text;
			addSvcUser.Tag = addSvcUser.Text;
			svcChangeDisplayNameTxt.Tag = svcChangeDisplayNameTxt.Text;
			svcChangeDomainTxt.Tag = svcChangeDomainTxt.Text;
			svcChangePasswordTxt1.Tag = svcChangePasswordTxt1.Text;
			svcChangePasswordTxt2.Tag = svcChangePasswordTxt2.Text;
			svcChangeUserNameTxt.Tag = svcChangeUserNameTxt.Text;
			svcDomainText.Tag = svcDomainText.Text;
			svcPasswordTxt1.Tag = svcPasswordTxt1.Text;
			svcPasswordTxt2.Tag = svcPasswordTxt2.Text;
			svcUsernameTxt.Tag = svcUsernameTxt.Text;

			// The order matters: the filter lists are filled before LoadSettings, the splitter is
			// sized after settings are loaded, and LoadData runs last, once every filter field
			// above is set.
			ShowAdvancedFilters(false);
			RowHeight = Settings.Default.rowHeight;
			PopulateFilterLists();
			LoadSettings();
			svcSplitContainer_Resize(svcSplitContainer, EventArgs.Empty);
			LoadToolTips();
			LoadData(true);

			DataShown = true;
		}

		/// <summary>
		/// Keeps the task pane at _taskPaneWidth: with a width of 1000 the splitter goes to 788,
		/// leaving 212 for the pane. Skipped while the main form is restoring.
		/// </summary>
		private void svcSplitContainer_Resize(object sender, EventArgs e)
		{
			if (!MainForm.IsRestoring)
			{
				if (!svcSplitContainer.Panel2Collapsed)
				{
					svcSplitContainer.SplitterDistance = svcSplitContainer.Width - _taskPaneWidth;
					AdjustTaskGroupHeight();
				}
				if (_cmdDialog != null && !_cmdDialog.IsDisposed) _cmdDialog.CenterInParent();
			}
		}

		#endregion

		#region Filter Controls Events

		private void UpdateFilter()
		{
			// Rebuilt by the filter below; it stays null when every entry has a path.
			missingItems = null;

			if (dataItemList != null)
			{
				var refreshData = false;
				// DataLoaded is cleared while the list is refiltered, so the CheckedChanged
				// handlers ignore changes until it is set again.
				if (DataLoaded)
				{
					DataLoaded = false;
					refreshData = true;
					SaveCurrentViewState(false);
				}

				// An entry with an empty Path is always hidden and added to missingItems, whatever
				// the filters say; missingSvcBtn_Click later reports these entries.
				dataItemList.ApplyAdvancedFilter(entry =>
				{
					if (!string.IsNullOrEmpty(entry.Path)) return IncludeInFilter(entry);
					if (missingItems == null) missingItems = new List<ServiceControllerEx>();
					missingItems.Add(entry);
					return false;
				});
				dataBindingSource.ResetBindings(false);

				if (refreshData)
				{
					RestoreViewState();
					DataLoaded = true;
				}

				// Determine active number of startup filters
				int activeStartupFilters = 0, activeStatusFilters = 0, activeTypeFilters = 0;
				var sb = new StringBuilder();
				// Builds the tooltip text listing the checked items of each menu, joined by the
				// two operators, and counts the checked items for the menu captions.
				sb.AppendFormat("Displaying entries matching the following conditions:{0}{0}STARTUP = (one of these values):{0}", Environment.NewLine);
				foreach (ToolStripMenuItem item in startupFilterMenu.DropDownItems)
				{
					if (item.Checked)
					{
						sb.AppendFormat("{0}{1}", item.Text, Environment.NewLine);
						activeStartupFilters++;
					}
				}

				// Determine active number of status filters
				sb.AppendFormat("{0}{1}{0}{0}STATUS= (one of these values):{0}", Environment.NewLine, operator1.ToString().ToUpperInvariant());
				foreach (ToolStripMenuItem item in statusFilterMenu.DropDownItems)
				{
					if (item.Checked)
					{
						sb.AppendFormat("{0}{1}", item.Text, Environment.NewLine);
						activeStatusFilters++;
					}
				}

				// Determine active number of type filters
				sb.AppendFormat("{0}{1}{0}{0}TYPE= (one of these values):{0}", Environment.NewLine, operator2.ToString().ToUpperInvariant());
				foreach (ToolStripMenuItem item in typeFilterMenu.DropDownItems)
				{
					if (item.Checked)
					{
						sb.AppendFormat("{0}{1}", item.Text, Environment.NewLine);
						activeTypeFilters++;
					}
				}
				_activeFilterMsg = sb.ToString();

				startupFilterMenu.Text = string.Format("Startup ({0})", activeStartupFilters);
				statusFilterMenu.Text = string.Format("Status ({0})", activeStatusFilters);
				typeFilterMenu.Text = string.Format("Type ({0})", activeTypeFilters);

				UpdateStatusLabel();

				// Configure the ToolTip control
				if (_activeFilterToolTip == null)
				{
					// Created once, on the first UpdateFilter call; until then hovering the filter
					// label shows nothing.
					_activeFilterToolTip = new ToolTip();
					_activeFilterToolTip.ToolTipTitle = "Active Filters";
					_activeFilterToolTip.AutoPopDelay = 7000;
					_activeFilterToolTip.InitialDelay = 500;
					_activeFilterToolTip.UseFading = true;
					_activeFilterToolTip.ShowAlways = true;
				}
			}
		}

		/// <summary>
		/// Checks the type flags first, then combines that result with status and startup:
		/// operator1 joins type with the other two and operator2 joins status with startup.
		/// </summary>
		private bool IncludeInFilter(ServiceControllerEx svc)
		{
			var incStartup = startupFilter.Contains(svc.StartupMode);
			var incStatus = statusFilter.Contains(svc.Status);
			// The name is upper-cased for the lookup, so windowsServiceNames must hold upper-case
			// names for a match.
			var incWin = windowsServiceNames.Contains(svc.ServiceName.ToUpperInvariant());
			var incService = false;

			// The type test fails only when the service's own kind is switched off: a Windows
			// service with showWinServices false, or a non-Windows service with showNonWinServices
			// false.
			if ((!showWinServices & incWin) || (!showNonWinServices & !incWin))
				incService = false;
			else
				incService = true;

			// Example: with operator1 And and operator2 Or, a shown type that is Running but
			// Disabled passes because status matches; with operator1 Or, any shown type passes
			// whatever its status and startup.
			if (operator1 == FilterOperator.And)
			{
				if (!incService) return false;
				if (operator2 == FilterOperator.And) return incStatus & incStartup;
				if (incStatus || incStartup) return true;
				return false;
			}
			if (incService) return true;
			if (operator2 == FilterOperator.And) return incStatus & incStartup;
			if (incStatus || incStartup) return true;
			return false;
		}

		private void ShowAll()
		{
			ResetFilterSelection(startupFilterMenu);
			ResetFilterSelection(statusFilterMenu);
			ResetFilterSelection(typeFilterMenu);
		}

		/// <summary>
		/// Checks every item in the menu. When data is loaded, each change raises CheckedChanged
		/// and adds the value back to its list.
		/// </summary>
		private void ResetFilterSelection(ToolStripSplitButton menu)
		{
			foreach (ToolStripMenuItem item in menu.DropDownItems)
			{
				if (!item.Checked) item.Checked = true;
			}
		}

		private void ClearFilterSelection(ToolStripSplitButton menu)
		{
			foreach (ToolStripMenuItem item in menu.DropDownItems)
			{
				item.Checked = false;
			}
		}

		/// <summary>
		/// Acts only after data has loaded, so menu checks made while loading leave startupFilter
		/// untouched.
		/// </summary>
		private void startupFilterBtn_CheckedChanged(object sender, EventArgs e)
		{
			if (DataLoaded && sender.GetType() == typeof(ToolStripMenuItem))
			{
				var menuItem = (ToolStripMenuItem)sender;
				// The menu item's Tag holds the integer value of the ServiceStartup it stands for;
				// the Automatic item also stands for delayed automatic start.
				var item = (ServiceStartup)Convert.ToInt32(menuItem.Tag);
				var automatic = item == ServiceStartup.Automatic;
				if (menuItem.Checked)
				{
					if (!startupFilter.Contains(item))
					{
						startupFilter.Add(item);
						if (automatic) startupFilter.Add(ServiceStartup.AutomaticDelayed);
						// While a quick-filter preset is running, the refilter is left to
						// quickFilterBox_SelectedIndexChanged, which runs it once at the end.
						if (DataLoaded && !_multiFilterInProgress) UpdateFilter();
					}
				}
				else
				{
					if (startupFilter.Contains(item))
					{
						// The filter starts with every value, delayed automatic under both its names.
						startupFilter.RemoveAll(startup => startup == item || automatic && startup == ServiceStartup.AutomaticDelayed);
						if (DataLoaded && !_multiFilterInProgress) UpdateFilter();
					}
				}
			}
		}

		/// <summary>
		/// An item with a Tag stands for one status. The item without a Tag stands for all four
		/// pending states.
		/// </summary>
		private void statusFilterBtn_CheckedChanged(object sender, EventArgs e)
		{
			if (DataLoaded && sender.GetType() == typeof(ToolStripMenuItem))
			{
				var menuItem = (ToolStripMenuItem)sender;
				if (menuItem.Tag != null)
				{
					var item = (ServiceControllerStatus)Convert.ToInt32(menuItem.Tag);
					if (menuItem.Checked)
					{
						if (!statusFilter.Contains(item))
						{
							statusFilter.Add(item);
							if (DataLoaded && !_multiFilterInProgress) UpdateFilter();
						}
					}
					else
					{
						if (statusFilter.Contains(item))
						{
							statusFilter.Remove(item);
							if (DataLoaded && !_multiFilterInProgress) UpdateFilter();
						}
					}
				}
				else
				{
					// Adds or removes every pending status together, without duplicates, then
					// refilters once.
					if (menuItem.Checked)
					{
						foreach (var item in pendingStatuses)
						{
							if (!statusFilter.Contains(item)) statusFilter.Add(item);
						}
					}
					else
					{
						foreach (var item in pendingStatuses)
						{
							if (statusFilter.Contains(item)) statusFilter.Remove(item);
						}
					}
					if (DataLoaded && !_multiFilterInProgress) UpdateFilter();
				}
			}
		}

		/// <summary>
		/// Compares with the stored flag so an unchanged check does not refilter. Unlike the
		/// startup and status handlers, it records the flag even before data has loaded.
		/// </summary>
		private void winFilterBtn_CheckedChanged(object sender, EventArgs e)
		{
			if (showWinServices != winFilterItem.Checked)
			{
				showWinServices = winFilterItem.Checked;
				if (DataLoaded && !_multiFilterInProgress) UpdateFilter();
			}
		}

		private void nonWinFilterBtn_CheckedChanged(object sender, EventArgs e)
		{
			if (showNonWinServices != nonWinFilterItem.Checked)
			{
				showNonWinServices = nonWinFilterItem.Checked;
				if (DataLoaded && !_multiFilterInProgress) UpdateFilter();
			}
		}

		/// <summary>
		/// Acts only when the clicked style item is not already checked. The Tag holds the integer
		/// value of the ToolStripItemDisplayStyle to apply.
		/// </summary>
		private void toolbarDisplayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (sender.GetType() == typeof(ToolStripMenuItem) && !((ToolStripMenuItem)sender).Checked)
			{
				toolbarStyle = (ToolStripItemDisplayStyle)Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
				MainForm.SetToolStripButtonDisplayStyle(filterToolStrip, toolbarStyle);
				filterLbl.DisplayStyle = toolbarStyle;

				UnsavedChanges = true;
				UpdateFilterContextMenu();
			}
		}

		/// <summary>
		/// Reads the style back from startupFilterMenu and checks the matching menu item. Any other
		/// style, such as None, leaves the checks unchanged.
		/// </summary>
		private void UpdateFilterContextMenu()
		{
			switch (startupFilterMenu.DisplayStyle)
			{
				case ToolStripItemDisplayStyle.Image:
					imagesOnlyToolStripMenuItem.Checked = true;
					textImagesToolStripMenuItem.Checked = false;
					textOnlyToolStripMenuItem.Checked = false;
					return;
				case ToolStripItemDisplayStyle.ImageAndText:
					imagesOnlyToolStripMenuItem.Checked = false;
					textImagesToolStripMenuItem.Checked = true;
					textOnlyToolStripMenuItem.Checked = false;
					return;
				case ToolStripItemDisplayStyle.Text:
					imagesOnlyToolStripMenuItem.Checked = false;
					textImagesToolStripMenuItem.Checked = false;
					textOnlyToolStripMenuItem.Checked = true;
					return;
			}
		}

		private void showToolbarContextMenuItem_Click(object sender, EventArgs e)
		{
			filterToolStrip.Hide();
		}

		/// <summary>
		/// The pane is out of sync with the button when Panel2Collapsed equals Checked, and only
		/// then is it changed.
		/// </summary>
		private void taskPaneBtn_CheckedChanged(object sender, EventArgs e)
		{
			if (svcSplitContainer.Panel2Collapsed == taskPaneBtn.Checked)
				svcSplitContainer.Panel2Collapsed = !taskPaneBtn.Checked;
		}

		private void filterToolStrip_ParentChanged(object sender, EventArgs e)
		{
			if (MainForm.ToolStripParentChanged(filterToolStrip, mainToolStripContainer, filterStripParent))
			{
				filterStripParent = filterToolStrip.Parent;
				UnsavedChanges = true;
			}
		}

		/// <summary>
		/// Ignored until settings have loaded, so applying saved settings does not mark the view as
		/// changed.
		/// </summary>
		private void filterToolStrip_VisibleChanged(object sender, EventArgs e)
		{
			if (SettingsLoaded)
			{
				ShowMainToolStrip = filterToolStrip.Visible;
				UnsavedChanges = true;
			}
		}


		private void showAllBtn_Click(object sender, EventArgs e)
		{
			ShowAll();
		}

		private void operator1_Click(object sender, EventArgs e)
		{
			if (sender == operatorAnd1 && operator1 != FilterOperator.And)
			{
				ChangeOperator(operatorBtn1, FilterOperator.And);
			}
			else if (sender == operatorOr1 && operator1 != FilterOperator.Or)
			{
				ChangeOperator(operatorBtn1, FilterOperator.Or);
			}
		}

		/// <summary>
		/// A button other than operatorBtn1 always sets operator2. This method refilters whenever
		/// data is loaded and does not check _multiFilterInProgress.
		/// </summary>
		private void ChangeOperator(ToolStripSplitButton operatorButton, FilterOperator selectedOperator)
		{
			operatorButton.Text = selectedOperator.ToString().ToUpperInvariant();
			if (operatorButton == operatorBtn1) operator1 = selectedOperator;
			else operator2 = selectedOperator;
			if (DataLoaded) UpdateFilter();
		}

		private void operator2_Click(object sender, EventArgs e)
		{
			if (sender == operatorAnd2 && operator2 != FilterOperator.And)
			{
				ChangeOperator(operatorBtn2, FilterOperator.And);
			}
			else if (sender == operatorOr2 && operator2 != FilterOperator.Or)
			{
				ChangeOperator(operatorBtn2, FilterOperator.Or);
			}
		}

		private void filterAppliedMsgLbl_MouseHover(object sender, EventArgs e)
		{
			if (_activeFilterToolTip != null)
			{
				// The tooltip is placed relative to this view: with a 900-pixel strip and a
				// 100-pixel label it appears at x = 500, y = 0.
				_activeFilterToolTip.Show(_activeFilterMsg, this, filterToolStrip.Width - filterAppliedMsgLbl.Width - 300, 0);
			}
		}

		private void filterAppliedMsgLbl_MouseLeave(object sender, EventArgs e) 
		{
			if (_activeFilterToolTip != null) _activeFilterToolTip.Hide(this);
		}

		private void filterMenu_ButtonClick(object sender, EventArgs e)
		{
			if (sender.GetType() == typeof(ToolStripSplitButton))
			{
				((ToolStripSplitButton)sender).ShowDropDown();
			}

		}


		/// <summary>
		/// Uses missingItems from the last UpdateFilter; with none, it shows an information dialog
		/// instead.
		/// </summary>
		private void missingSvcBtn_Click(object sender, EventArgs e)
		{
			if (missingItems != null && missingItems.Count > 0)
			{
				PromptOnMissingService();
			}
			else
			{
				PromptPending = true;
				_cmdDialog = CommandDialog.Create("All registered service executables were found.", "No Missing Services",
				                                  CommandDialogButtons.OkOnly, CommandDialogIcon.Information, false, this, true);
				_cmdDialog.OkButton.Click += OkButton_Click;
				_cmdDialog.ShowOptimized();
			}
		}

		/// <summary>
		/// Auto refresh is paused while the preset is applied and turned back on afterwards only if
		/// it was running.
		/// </summary>
		private void quickFilterBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			var disabled = false;
			if (autoRefreshTmr.Enabled)
			{
				autoRefreshTmr.Enabled = false;
				disabled = true;
			}

			_filterIndex = quickFilterBox.SelectedIndex;

			// Change filter operators to AND
			ChangeOperator(operatorBtn1, FilterOperator.And);
			ChangeOperator(operatorBtn2, FilterOperator.And);

			ShowAdvancedFilters(false);

			// Set after the two ChangeOperator calls, so those calls can still refilter on their
			// own; the menu checks below only update the filter lists.
			_multiFilterInProgress = true;
			// Index 0 shows all, 1 Running, 2 Stopped, 3 Automatic, 4 Disabled, 5 Manual, 6
			// Windows services, 7 non-Windows services, and 8 opens the advanced filter controls.
			switch (_filterIndex)
			{
				case 0:
					ShowAll();
					break;
				case 1:
					ResetFilterSelection(startupFilterMenu);
					ResetFilterSelection(typeFilterMenu);
					ClearFilterSelection(statusFilterMenu);
					runningFilterItem.Checked = true;
					// Before data loads, the CheckedChanged handlers ignore the checks, so the
					// filter list is set directly here.
					if (!DataLoaded)
					{
						statusFilter.Clear();
						statusFilter.Add(ServiceControllerStatus.Running);
					}
					break;
				case 2:
					ResetFilterSelection(startupFilterMenu);
					ResetFilterSelection(typeFilterMenu);
					ClearFilterSelection(statusFilterMenu);
					stoppedFilterItem.Checked = true;
					if (!DataLoaded)
					{
						statusFilter.Clear();
						statusFilter.Add(ServiceControllerStatus.Stopped);
					}
					break;
				case 3:
					ResetFilterSelection(typeFilterMenu);
					ResetFilterSelection(statusFilterMenu);
					ClearFilterSelection(startupFilterMenu);
					autoFilterItem.Checked = true;
					if (!DataLoaded)
					{
						startupFilter.Clear();
						startupFilter.Add(ServiceStartup.Automatic);
						startupFilter.Add(ServiceStartup.DelayedAutomatic);
					}
					break;
				case 4:
					ResetFilterSelection(typeFilterMenu);
					ResetFilterSelection(statusFilterMenu);
					ClearFilterSelection(startupFilterMenu);
					disabledFilterItem.Checked = true;
					if (!DataLoaded)
					{
						startupFilter.Clear();
						startupFilter.Add(ServiceStartup.Disabled);
					}
					break;
				case 5:
					ResetFilterSelection(typeFilterMenu);
					ResetFilterSelection(statusFilterMenu);
					ClearFilterSelection(startupFilterMenu);
					manualFilterItem.Checked = true;
					if (!DataLoaded)
					{
						startupFilter.Clear();
						startupFilter.Add(ServiceStartup.Manual);
					}
					break;
				case 6:
					ResetFilterSelection(startupFilterMenu);
					ResetFilterSelection(statusFilterMenu);
					ClearFilterSelection(typeFilterMenu);
					winFilterItem.Checked = true;
					break;
				case 7:
					ResetFilterSelection(startupFilterMenu);
					ResetFilterSelection(statusFilterMenu);
					ClearFilterSelection(typeFilterMenu);
					nonWinFilterItem.Checked = true;
					break;
				case 8:
					// The advanced option only reveals the filter menus and leaves the current
					// selection in place without refiltering.
					ShowAdvancedFilters(true);
					_multiFilterInProgress = false;
					if (disabled) autoRefreshTmr.Enabled = true;
					return;
			}

			UpdateFilter();
			_multiFilterInProgress = false;

			if (disabled) autoRefreshTmr.Enabled = true;
		}

		private void ShowAdvancedFilters(bool show)
		{
			customFilterArrow.Visible = show;
			operatorBtn1.Visible = show;
			operatorBtn2.Visible = show;
			startupFilterMenu.Visible = show;
			statusFilterMenu.Visible = show;
			typeFilterMenu.Visible = show;
		}

		#endregion

		#region Main Form Events

		private void showHideFilterBarToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			filterToolStrip.Visible = showHideFilterBarToolStripMenuItem.Checked;
		}

		#endregion

		#region Registry Toolstrip Menu Click Events

		private void openConfigurationRegistryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (_selectedItems != null && _selectedItems.Count > 0)
			{
				MainForm.BrowseRegistryKey(MachineName, _selectedItems[0].ServiceRegistryKey);
			}
		}

		#endregion

		#endregion

		#region Supporting Methods

		/// <summary>
		/// Creates the panel on first use or after it was disposed, reusing it otherwise. It fills
		/// the content panel and is brought to the front to cover the grid.
		/// </summary>
		private void ShowProgressPanel(string progressMessage)
		{
			if (progress == null || progress.IsDisposed)
			{
				progress = new ProgressPanel(progressMessage, Color.MintCream);
				progress.CancelButton.Visible = false;
				progress.BackColor = Color.MintCream;
				mainToolStripContainer.ContentPanel.Controls.Add(progress);
				progress.Dock = DockStyle.Fill;
			}

			progress.ProgressMessage = progressMessage;

			progress.BringToFront();
		}

		private void ShowProgressPanel()
		{
			ShowProgressPanel(SystemNucleusResource.progressServices);
		}

		/// <summary>
		/// The error is written to the services log before the dialog is shown.
		/// </summary>
		public void ErrorShowAndLog(string message, string title, string source, DateTime errorTime)
		{
			MainForm.WriteLogEntry(errorTime, LogEntryCategory.Services, LogEntryType.Error, message, source);
			_cmdDialog = CommandDialog.Create(message, title, CommandDialogButtons.OkOnly, CommandDialogIcon.Error, this, true);
			_cmdDialog.OkButton.Click += OkButton_Click;
			_cmdDialog.ShowOptimized();
		}

		#endregion

		#region Status Bar

		private void UpdateStatusLabel()
		{
			// Manual is derived rather than counted: with 200 services, 120 automatic and 10
			// disabled it shows 70. Total counts the unfiltered source, while Shown is the
			// filtered list count.
			BaseStatusText = string.Format("Services - Total: {0}  |  Shown: {5}  |  Running: {1}  |  Automatic: {3}  |  Manual: {4}  |  Disabled: {2}",
											   dataItemList.DataSource.Count, _runningCount, _disabledCount, _autoCount,
											   dataItemList.DataSource.Count - _autoCount - _disabledCount, dataItemList.Count);
			// Check for active view
			if (MainForm.ActiveMainView == this)
			{
				MainForm.StatusLabel = BaseStatusText;
			}
		}

		#endregion

		#endregion
	}
}

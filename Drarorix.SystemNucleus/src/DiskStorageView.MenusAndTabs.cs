/*
 * Event handlers for the disk storage view's tabs, toolbars, context menus and grids, sharing
 * state with the rest of the partial class. Menu picks change toolbar display styles and
 * visibility, then set UnsavedChanges, but only once DataLoaded is true, so setup code does not
 * mark the view as changed. Column header clicks pick a sort property and direction for one of
 * three grids, re-sort its list and rebind. The grid state is saved before the refresh and
 * restored after. Tab changes refresh the detail title and the enabled state of task controls,
 * then tell MainForm to update its detail view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Drarorix.Configuration.Hardware;
using Drarorix.Configuration.Machine;
using Drarorix.Toolkit;
using System.Data.SQLite;
using Drarorix.SystemNucleus.Controls;

namespace Drarorix.SystemNucleus
{
    public partial class DiskStorageView : SystemNucleusViewBase
    {
        #region EventHandlers

        /// <summary>
        /// Copies the six check disk option boxes into fields before CheckSelectedVolumes is
        /// called, so the choices from this click are in place when it runs.
        /// </summary>
        private void chkDiskRunTaskBtn_Click(object sender, EventArgs e)
        {
            chkDskFixErrors = chkDiskFixChk.Checked;
            chkDskForceDismount = chkDskForceDismountChk.Checked;
            chkDskRecoverBadSectors = chkDiskRecoverChk.Checked;
            chkDskVigorous = chkDskVigorousChk.Checked;
            chkDskStartup = chkDskStartupChk.Checked;
            chkDskSkipFolder = chkDskSkipFldrChk.Checked;
            
            CheckSelectedVolumes();
        }

        private void toolbarDisplayToolStripMenuItem_CheckedChanged(object sender, System.EventArgs e) 
        {
            // Acts only after data is loaded, only for menu items, and only when the item's
            // Checked is false at the time of the event.
            if (DataLoaded && sender.GetType() == typeof(ToolStripMenuItem) && !((ToolStripMenuItem)sender).Checked)
            {
                // The Tag holds the enum value as a number, so Convert.ToInt32 on a Tag of "2"
                // gives 2, which casts to ToolStripItemDisplayStyle.Image.
                ToolStripItemDisplayStyle displayStyle = (ToolStripItemDisplayStyle)Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
                filterLbl.DisplayStyle = displayStyle;
                // Only ToolStripButton items take the new style; other navigator items such as
                // labels and text boxes are left as they are.
                foreach (ToolStripItem item in logicalDrvBindingNavigator.Items)
                {
                    if (item.GetType() == typeof(ToolStripButton))
                    {
                        ((ToolStripButton)item).DisplayStyle = displayStyle;
                    }
                }
                UnsavedChanges = true;
                // Re-syncs the three menu checks so exactly one matches the style now in use.
                UpdateFilterContextMenu();
            }
        }

        private void UpdateFilterContextMenu()
        {
            // Reads the style back from one button as a sample; a style outside the three cases,
            // such as None, leaves the checks untouched.
            switch (fixedDrvFilterBtn.DisplayStyle)
            {
                case ToolStripItemDisplayStyle.Image:
                    imagesOnlyToolStripMenuItem.Checked = true;
                    textImagesToolStripMenuItem.Checked = false;
                    textOnlyToolStripMenuItem.Checked = false;
                    break;
                case ToolStripItemDisplayStyle.ImageAndText:
                    imagesOnlyToolStripMenuItem.Checked = false;
                    textImagesToolStripMenuItem.Checked = true;
                    textOnlyToolStripMenuItem.Checked = false;
                    break;
                case ToolStripItemDisplayStyle.Text:
                    imagesOnlyToolStripMenuItem.Checked = false;
                    textImagesToolStripMenuItem.Checked = false;
                    textOnlyToolStripMenuItem.Checked = true;
                    break;
                default:
                    break;
            }
        }

        private void volbarDisplayToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard as the filter bar handler, but it applies the style to the volume toolbar
            // through MainForm's helper.
            if (DataLoaded && sender.GetType() == typeof(ToolStripMenuItem) && !((ToolStripMenuItem)sender).Checked)
            {
                ToolStripItemDisplayStyle displayStyle = (ToolStripItemDisplayStyle)Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
                MainForm.SetToolStripButtonDisplayStyle(volumeToolStrip, displayStyle);
                UnsavedChanges = true;
                UpdateVolumeContextMenu();
            }
        }

        private void UpdateVolumeContextMenu()
        {
            // Mirrors UpdateFilterContextMenu for the volume bar's three menu items, with the same
            // default that changes nothing.
            switch (fixedDrvFilterBtn.DisplayStyle)
            {
                case ToolStripItemDisplayStyle.Image:
                    volImageOnlyMenuItem.Checked = true;
                    volTextImageMenuItem.Checked = false;
                    volTextOnlyMenuItem.Checked = false;
                    break;
                case ToolStripItemDisplayStyle.ImageAndText:
                    volImageOnlyMenuItem.Checked = false;
                    volTextImageMenuItem.Checked = true;
                    volTextOnlyMenuItem.Checked = false;
                    break;
                case ToolStripItemDisplayStyle.Text:
                    volImageOnlyMenuItem.Checked = false;
                    volTextImageMenuItem.Checked = false;
                    volTextOnlyMenuItem.Checked = true;
                    break;
                default:
                    break;
            }
        }

        private void showToolbarContextMenuItem_Click(object sender, EventArgs e)
        {
            // Unchecking the menu item also raises its CheckedChanged handler, which sets the
            // navigator's Visible to false again, so the two stay in step.
            logicalDrvBindingNavigator.Hide();
            showHideFilterBarToolStripMenuItem.Checked = false;
        }

        private void fixedDrvFilterBtn_DisplayStyleChanged(object sender, EventArgs e)
        {
            // Style changes made while the view is still loading do not count as unsaved changes.
            if (DataLoaded)
            {
                UnsavedChanges = true;
            }
        }

        private void checkForFirmwareUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only search if a row has been selected.
            //
            if ((physicalDriveDataGrid).SelectedRows.Count > 0)
            {
                // Builds a search address from the model of the first selected physical drive,
                // then passes it through Internet.CleanseUrl before it opens in the online tool
                // view.
                Uri firmwareSearchUri = new Uri(String.Format("http://www.firmwarehq.com/search.php?keywords={0}&chk=222", _selectedPhysicalItems[0].Model));
                firmwareSearchUri = Internet.CleanseUrl(firmwareSearchUri);
                MainForm.OpenUrlInOnlineToolView(firmwareSearchUri);
            }
        }

        private void showHideFilterBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void diskTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tab switch refreshes the title and the task controls for the new tab's current
            // selection.
            UpdateDetails(diskTabControl.SelectedTab);
        }

        private void UpdateDetails(TabPage selectedTab)
        {
            // Stays null when the tab has no selection, so the detail title is cleared rather than
            // left over from the last tab.
            String detailTitle = null;
            switch (diskTabControl.SelectedTab.Name)
            {
                case "logicalDiskTab":
                    if (_selectedItems != null && _selectedItems.Count > 0)
                    {
                        // A first selected item named "C:" gives the title "C: Drive"; only the
                        // first of several selected items is used.
                        detailTitle = String.Format("{0} Drive", _selectedItems[0].Name);

                        //
                        // Check If It's a CD-ROM
                        //
                        if (_selectedItems[0].LogicalDriveType == System.IO.DriveType.CDRom)
                        {
                            // The firmware menu item is enabled only when the first selected
                            // logical drive is a CD-ROM drive, and is disabled when nothing is
                            // selected.
                            checkForFirmwareUpdatesToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            checkForFirmwareUpdatesToolStripMenuItem.Enabled = false;
                        }
                    }
                    else
                    {
                        checkForFirmwareUpdatesToolStripMenuItem.Enabled = false;
                    }
                    break;
                case "physicalDiskTab":
                    if (_selectedPhysicalItems != null && _selectedPhysicalItems.Count > 0)
                    {
                        detailTitle = String.Format("{0} Drive", _selectedPhysicalItems[0].Name);
                    }
                    break;
                case "volumeTab":
                    // The task group height is recomputed on every visit to the volume tab.
                    AdjustTaskGroupHeight();
                    if (_selectedVolumes != null && _selectedVolumes.Count > 0)
                    {
                        detailTitle = String.Format("{0} Drive", _selectedVolumes[0].Name);
                        // The run button is enabled only while at least one volume is selected;
                        // otherwise the prompt label asks for a selection.
                        chkDiskRunTaskBtn.Enabled = true;
                        chkDiskSelectLbl.Visible = false;
                    }
                    else
                    {
                        chkDiskRunTaskBtn.Enabled = false;
                        chkDiskSelectLbl.Visible = true;
                    }
                    break;
                default:
                    break;
            }
            DetailTitle = detailTitle;
            // Runs after DetailTitle is set, so MainForm reads the new title.
            MainForm.UpdateDetailObject(this);
        }

        private void volSplitContainer_Resize(object sender, EventArgs e)
        {
            // Keeps the right panel 220 pixels wide: a width of 900 puts the splitter at 680.
            volSplitContainer.SplitterDistance = volSplitContainer.Width - 220;
            if (analysisHeaderGrp.Collapsed || analysisHeaderGrp.Panel.Controls.Count < 4)
            {
                // When the analysis group is collapsed or holds fewer than four controls, the
                // lower panel is held at 31 pixels: a height of 400 puts the splitter at 369.
                volAnalysisSplitContainer.SplitterDistance = volAnalysisSplitContainer.Height - 31;
            }
            AdjustTaskGroupHeight();
        }

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is a column header, so header double-clicks are ignored. Checking
            // ColumnIndex < 0 first means a row header click never indexes Columns with -1.
            if (sender is DataGridView && e.RowIndex >= 0 && (e.ColumnIndex < 0 || e.RowIndex != ((DataGridView)sender).Columns[e.ColumnIndex].HeaderCell.RowIndex))
            {
                MainForm.ShowDetails();
            }
        }

        private void showHideFilterBarToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The menu check drives the filter bar's visibility in both directions.
            logicalDrvBindingNavigator.Visible = showHideFilterBarToolStripMenuItem.Checked;
        }

        private void showVolumeBarContextMenuItem_Click(object sender, EventArgs e)
        {
            // Hiding the strip raises its VisibleChanged handler, which unchecks the menu item and
            // records the setting.
            volumeToolStrip.Visible = false;
        }

        private void showVolumeBarToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            volumeToolStrip.Visible = showVolumeBarToolStripMenuItem.Checked;
        }

        private void volumeToolStrip_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps the menu check in step with the strip. Setting it raises the CheckedChanged
            // handler, which assigns the same Visible value, so the two handlers do not loop.
            showVolumeBarToolStripMenuItem.Checked = volumeToolStrip.Visible;
            if (DataLoaded)
            {
                // The setting is recorded and marked unsaved only after loading, so the initial
                // layout pass does not flag a change.
                showVolumeToolbar = volumeToolStrip.Visible;
                UnsavedChanges = true;
            }
        }

        #endregion


        private void mainDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string propName = mainDataGrid.Columns[e.ColumnIndex].DataPropertyName;
            // A second click on the sorted column flips the direction. Clicking a new column with
            // a bound property keeps the current direction, so Name ascending then Size gives Size
            // ascending.
            if (DataSortPropertyName == propName)
            {
                if (DataSortDirection == ListSortDirection.Ascending)
                {
                    DataSortDirection = ListSortDirection.Descending;
                }
                else
                {
                    DataSortDirection = ListSortDirection.Ascending;
                }
            }
            else if (!string.IsNullOrEmpty(propName))
            {
                DataSortPropertyName = propName;
            }
            else
            {
                // Columns with no DataPropertyName fall back to the default sort property.
                DataSortPropertyName = DefaultSortPropertyName;
            }
            // State is captured before the list is reordered and rebound, then restored after the
            // sort glyph is applied, so the user's place in the grid survives the refresh.
            SaveStateBeforeRefresh();
            dataItemList.ApplySort(this.DataSortPropertyName, this.DataSortDirection);
            // Passing false refreshes the bound values only, not the schema, so the existing
            // columns stay as they are.
            dataBindingSource.ResetBindings(false);
            ApplySortToGrid();
            RestoreStateAfterRefresh();
        }
        
        private void physicalDriveDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string propName = physicalDriveDataGrid.Columns[e.ColumnIndex].DataPropertyName;
            // Same toggle rules as the main grid, using the physical drive fields and default.
            if (physicalDataSortProperty == propName)
            {
                if (physicalDataSortDirection == ListSortDirection.Ascending)
                {
                    physicalDataSortDirection = ListSortDirection.Descending;
                }
                else
                {
                    physicalDataSortDirection = ListSortDirection.Ascending;
                }
            }
            else if (!string.IsNullOrEmpty(propName))
            {
                physicalDataSortProperty = propName;
            }
            else
            {
                physicalDataSortProperty = defaultPhysicalSortPropertyName;
            }
            SaveStateBeforeRefresh();
            physicalItemList.ApplySort(this.physicalDataSortProperty, this.physicalDataSortDirection);
            physicalDriveBindingSource.ResetBindings(false);
            // This overload takes the grid and its own sort fields, unlike the main grid's
            // parameterless call.
            ApplySortToGrid(physicalDriveDataGrid, physicalDataSortProperty, physicalDataSortDirection);
            RestoreStateAfterRefresh();
        }

        private void volumeDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string propName = volumeDataGrid.Columns[e.ColumnIndex].DataPropertyName;
            // Same toggle rules again, using the volume grid's own sort fields and default.
            if (volumeDataSortProperty == propName)
            {
                if (volumeDataSortDirection == ListSortDirection.Ascending)
                {
                    volumeDataSortDirection = ListSortDirection.Descending;
                }
                else
                {
                    volumeDataSortDirection = ListSortDirection.Ascending;
                }
            }
            else if (!string.IsNullOrEmpty(propName))
            {
                volumeDataSortProperty = propName;
            }
            else
            {
                volumeDataSortProperty = defaultVolumeSortPropertyName;
            }
            SaveStateBeforeRefresh();
            volumeItemList.ApplySort(this.volumeDataSortProperty, this.volumeDataSortDirection);
            volumeBindingSource.ResetBindings(false);
            ApplySortToGrid(volumeDataGrid, volumeDataSortProperty, volumeDataSortDirection);
            RestoreStateAfterRefresh();
        }
        
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not when called from a
            // finalizer, and base.Dispose always runs afterward.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}

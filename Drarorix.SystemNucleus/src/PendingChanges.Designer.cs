namespace Drarorix.SystemNucleus
{
    partial class PendingChanges
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PendingChanges));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.regChangeDataGrid = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.locationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.changeTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.changeObjectDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regChangeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.changesSaveBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.changesClearBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.changesCloseBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.changesRemoveBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.createRestorePointChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.backupRegistryChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.backupRegistryPathTxt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.backupRegistryBrowseBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.regChangeDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.regChangeBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // regChangeDataGrid
            // 
            resources.ApplyResources(this.regChangeDataGrid, "regChangeDataGrid");
            this.regChangeDataGrid.AutoGenerateColumns = false;
            this.regChangeDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.regChangeDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.regChangeDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.regChangeDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.valueDataGridViewTextBoxColumn,
            this.locationDataGridViewTextBoxColumn,
            this.valueTypeDataGridViewTextBoxColumn,
            this.changeTypeDataGridViewTextBoxColumn,
            this.changeObjectDataGridViewTextBoxColumn});
            this.regChangeDataGrid.DataSource = this.regChangeBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.regChangeDataGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.regChangeDataGrid.Name = "regChangeDataGrid";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.regChangeDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.regChangeDataGrid.RowHeadersVisible = false;
            this.regChangeDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // valueDataGridViewTextBoxColumn
            // 
            this.valueDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.valueDataGridViewTextBoxColumn.DataPropertyName = "Value";
            resources.ApplyResources(this.valueDataGridViewTextBoxColumn, "valueDataGridViewTextBoxColumn");
            this.valueDataGridViewTextBoxColumn.Name = "valueDataGridViewTextBoxColumn";
            this.valueDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // locationDataGridViewTextBoxColumn
            // 
            this.locationDataGridViewTextBoxColumn.DataPropertyName = "Location";
            resources.ApplyResources(this.locationDataGridViewTextBoxColumn, "locationDataGridViewTextBoxColumn");
            this.locationDataGridViewTextBoxColumn.Name = "locationDataGridViewTextBoxColumn";
            this.locationDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // valueTypeDataGridViewTextBoxColumn
            // 
            this.valueTypeDataGridViewTextBoxColumn.DataPropertyName = "ValueType";
            resources.ApplyResources(this.valueTypeDataGridViewTextBoxColumn, "valueTypeDataGridViewTextBoxColumn");
            this.valueTypeDataGridViewTextBoxColumn.Name = "valueTypeDataGridViewTextBoxColumn";
            this.valueTypeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // changeTypeDataGridViewTextBoxColumn
            // 
            this.changeTypeDataGridViewTextBoxColumn.DataPropertyName = "ChangeType";
            resources.ApplyResources(this.changeTypeDataGridViewTextBoxColumn, "changeTypeDataGridViewTextBoxColumn");
            this.changeTypeDataGridViewTextBoxColumn.Name = "changeTypeDataGridViewTextBoxColumn";
            this.changeTypeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // changeObjectDataGridViewTextBoxColumn
            // 
            this.changeObjectDataGridViewTextBoxColumn.DataPropertyName = "ChangeObject";
            resources.ApplyResources(this.changeObjectDataGridViewTextBoxColumn, "changeObjectDataGridViewTextBoxColumn");
            this.changeObjectDataGridViewTextBoxColumn.Name = "changeObjectDataGridViewTextBoxColumn";
            this.changeObjectDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // regChangeBindingSource
            // 
            this.regChangeBindingSource.DataSource = typeof(Drarorix.Configuration.PendingChange);
            // 
            // changesSaveBtn
            // 
            resources.ApplyResources(this.changesSaveBtn, "changesSaveBtn");
            this.changesSaveBtn.Name = "changesSaveBtn";
            this.changesSaveBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.changesSaveBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.disk;
            this.changesSaveBtn.Values.Text = resources.GetString("changesSaveBtn.Values.Text");
            this.changesSaveBtn.Click += new System.EventHandler(this.changesSaveBtn_Click);
            // 
            // changesClearBtn
            // 
            resources.ApplyResources(this.changesClearBtn, "changesClearBtn");
            this.changesClearBtn.Name = "changesClearBtn";
            this.changesClearBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.changesClearBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.view_refresh;
            this.changesClearBtn.Values.Text = resources.GetString("changesClearBtn.Values.Text");
            this.changesClearBtn.Click += new System.EventHandler(this.changesClearBtn_Click);
            // 
            // changesCloseBtn
            // 
            resources.ApplyResources(this.changesCloseBtn, "changesCloseBtn");
            this.changesCloseBtn.Name = "changesCloseBtn";
            this.changesCloseBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.changesCloseBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.delete;
            this.changesCloseBtn.Values.Text = resources.GetString("changesCloseBtn.Values.Text");
            this.changesCloseBtn.Click += new System.EventHandler(this.changesCloseBtn_Click);
            // 
            // changesRemoveBtn
            // 
            resources.ApplyResources(this.changesRemoveBtn, "changesRemoveBtn");
            this.changesRemoveBtn.Name = "changesRemoveBtn";
            this.changesRemoveBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.changesRemoveBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.delete;
            this.changesRemoveBtn.Values.Text = resources.GetString("changesRemoveBtn.Values.Text");
            this.changesRemoveBtn.Click += new System.EventHandler(this.changesRemoveBtn_Click);
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // createRestorePointChk
            // 
            resources.ApplyResources(this.createRestorePointChk, "createRestorePointChk");
            this.createRestorePointChk.Name = "createRestorePointChk";
            this.createRestorePointChk.Values.Text = resources.GetString("createRestorePointChk.Values.Text");
            // 
            // backupRegistryChk
            // 
            resources.ApplyResources(this.backupRegistryChk, "backupRegistryChk");
            this.backupRegistryChk.Name = "backupRegistryChk";
            this.backupRegistryChk.Values.Text = resources.GetString("backupRegistryChk.Values.Text");
            this.backupRegistryChk.CheckedChanged += new System.EventHandler(this.backupRegistryChk_CheckedChanged);
            // 
            // backupRegistryPathTxt
            // 
            resources.ApplyResources(this.backupRegistryPathTxt, "backupRegistryPathTxt");
            this.backupRegistryPathTxt.Name = "backupRegistryPathTxt";
            // 
            // backupRegistryBrowseBtn
            // 
            resources.ApplyResources(this.backupRegistryBrowseBtn, "backupRegistryBrowseBtn");
            this.backupRegistryBrowseBtn.Name = "backupRegistryBrowseBtn";
            this.backupRegistryBrowseBtn.Values.Text = resources.GetString("backupRegistryBrowseBtn.Values.Text");
            this.backupRegistryBrowseBtn.Click += new System.EventHandler(this.backupRegistryBrowseBtn_Click);
            // 
            // PendingChanges
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.backupRegistryBrowseBtn);
            this.Controls.Add(this.backupRegistryPathTxt);
            this.Controls.Add(this.backupRegistryChk);
            this.Controls.Add(this.createRestorePointChk);
            this.Controls.Add(this.kryptonLabel1);
            this.Controls.Add(this.changesRemoveBtn);
            this.Controls.Add(this.changesCloseBtn);
            this.Controls.Add(this.changesClearBtn);
            this.Controls.Add(this.changesSaveBtn);
            this.Controls.Add(this.regChangeDataGrid);
            this.MinimizeBox = false;
            this.Name = "PendingChanges";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.regChangeDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.regChangeBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView regChangeDataGrid;
        private System.Windows.Forms.BindingSource regChangeBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonButton changesSaveBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton changesClearBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton changesCloseBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton changesRemoveBtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn locationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn changeTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn changeObjectDataGridViewTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox createRestorePointChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox backupRegistryChk;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox backupRegistryPathTxt;
        private ComponentFactory.Krypton.Toolkit.KryptonButton backupRegistryBrowseBtn;
    }
}

namespace Drarorix.SystemNucleus
{
    partial class frmSplash
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSplash));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splashPanel = new System.Windows.Forms.Panel();
            this.warrantyLbl = new System.Windows.Forms.Label();
            this.creditsDataGrid = new System.Windows.Forms.DataGridView();
            this.nameColumn = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ownerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.licenseColumn = new System.Windows.Forms.DataGridViewLinkColumn();
            this.statusTxt = new System.Windows.Forms.TextBox();
            this.splashControlLbl = new System.Windows.Forms.Label();
            this.closeBtn = new System.Windows.Forms.Button();
            this.drarorixLink = new System.Windows.Forms.LinkLabel();
            this.creditLbl = new System.Windows.Forms.Label();
            this.copyrightLbl = new System.Windows.Forms.Label();
            this.splashVersionLbl = new System.Windows.Forms.Label();
            this.splashIconBox = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.splashPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.creditsDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splashIconBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // splashPanel
            // 
            this.splashPanel.BackColor = System.Drawing.Color.GhostWhite;
            this.splashPanel.Controls.Add(this.warrantyLbl);
            this.splashPanel.Controls.Add(this.creditsDataGrid);
            this.splashPanel.Controls.Add(this.statusTxt);
            this.splashPanel.Controls.Add(this.splashControlLbl);
            this.splashPanel.Controls.Add(this.closeBtn);
            this.splashPanel.Controls.Add(this.drarorixLink);
            this.splashPanel.Controls.Add(this.creditLbl);
            this.splashPanel.Controls.Add(this.copyrightLbl);
            this.splashPanel.Controls.Add(this.splashVersionLbl);
            this.splashPanel.Controls.Add(this.splashIconBox);
            this.splashPanel.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.splashPanel, "splashPanel");
            this.splashPanel.Name = "splashPanel";
            // 
            // warrantyLbl
            // 
            resources.ApplyResources(this.warrantyLbl, "warrantyLbl");
            this.warrantyLbl.ForeColor = System.Drawing.Color.MidnightBlue;
            this.warrantyLbl.Name = "warrantyLbl";
            // 
            // creditsDataGrid
            // 
            this.creditsDataGrid.AllowUserToAddRows = false;
            this.creditsDataGrid.AllowUserToDeleteRows = false;
            this.creditsDataGrid.AllowUserToResizeColumns = false;
            this.creditsDataGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.creditsDataGrid, "creditsDataGrid");
            this.creditsDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.creditsDataGrid.BackgroundColor = System.Drawing.Color.GhostWhite;
            this.creditsDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.creditsDataGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.creditsDataGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.creditsDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.creditsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.creditsDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.ownerColumn,
            this.licenseColumn});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.GhostWhite;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.GhostWhite;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.creditsDataGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.creditsDataGrid.MultiSelect = false;
            this.creditsDataGrid.Name = "creditsDataGrid";
            this.creditsDataGrid.ReadOnly = true;
            this.creditsDataGrid.RowHeadersVisible = false;
            this.creditsDataGrid.RowTemplate.Height = 16;
            this.creditsDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.creditsDataGrid.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.creditsDataGrid_CellContentDoubleClick);
            this.creditsDataGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.creditsDataGrid_CellContentClick);
            // 
            // nameColumn
            // 
            resources.ApplyResources(this.nameColumn, "nameColumn");
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            this.nameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ownerColumn
            // 
            resources.ApplyResources(this.ownerColumn, "ownerColumn");
            this.ownerColumn.Name = "ownerColumn";
            this.ownerColumn.ReadOnly = true;
            // 
            // licenseColumn
            // 
            resources.ApplyResources(this.licenseColumn, "licenseColumn");
            this.licenseColumn.Name = "licenseColumn";
            this.licenseColumn.ReadOnly = true;
            // 
            // statusTxt
            // 
            this.statusTxt.BackColor = System.Drawing.Color.SteelBlue;
            this.statusTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.statusTxt, "statusTxt");
            this.statusTxt.ForeColor = System.Drawing.Color.Azure;
            this.statusTxt.Name = "statusTxt";
            this.statusTxt.ReadOnly = true;
            // 
            // splashControlLbl
            // 
            resources.ApplyResources(this.splashControlLbl, "splashControlLbl");
            this.splashControlLbl.ForeColor = System.Drawing.Color.MidnightBlue;
            this.splashControlLbl.Name = "splashControlLbl";
            // 
            // closeBtn
            // 
            resources.ApplyResources(this.closeBtn, "closeBtn");
            this.closeBtn.FlatAppearance.BorderSize = 0;
            this.closeBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.close;
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // drarorixLink
            // 
            resources.ApplyResources(this.drarorixLink, "drarorixLink");
            this.drarorixLink.LinkColor = System.Drawing.Color.SlateBlue;
            this.drarorixLink.Name = "drarorixLink";
            this.drarorixLink.TabStop = true;
            this.drarorixLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.drarorixLink_LinkClicked);
            // 
            // creditLbl
            // 
            resources.ApplyResources(this.creditLbl, "creditLbl");
            this.creditLbl.ForeColor = System.Drawing.Color.MidnightBlue;
            this.creditLbl.Name = "creditLbl";
            // 
            // copyrightLbl
            // 
            resources.ApplyResources(this.copyrightLbl, "copyrightLbl");
            this.copyrightLbl.ForeColor = System.Drawing.Color.MidnightBlue;
            this.copyrightLbl.Name = "copyrightLbl";
            // 
            // splashVersionLbl
            // 
            resources.ApplyResources(this.splashVersionLbl, "splashVersionLbl");
            this.splashVersionLbl.ForeColor = System.Drawing.Color.SteelBlue;
            this.splashVersionLbl.Name = "splashVersionLbl";
            // 
            // splashIconBox
            // 
            resources.ApplyResources(this.splashIconBox, "splashIconBox");
            this.splashIconBox.Image = global::Drarorix.SystemNucleus.Properties.Resources.nucleus11;
            this.splashIconBox.Name = "splashIconBox";
            this.splashIconBox.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Drarorix.SystemNucleus.Properties.Resources.systemnucleusbanner4;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // frmSplash
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ControlBox = false;
            this.Controls.Add(this.splashPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSplash";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.splashPanel.ResumeLayout(false);
            this.splashPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.creditsDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splashIconBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel splashPanel;
        private System.Windows.Forms.PictureBox splashIconBox;
        private System.Windows.Forms.Label copyrightLbl;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label splashVersionLbl;
        private System.Windows.Forms.Label creditLbl;
        private System.Windows.Forms.LinkLabel drarorixLink;
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.Label splashControlLbl;
        private System.Windows.Forms.TextBox statusTxt;
        private System.Windows.Forms.DataGridView creditsDataGrid;
        private System.Windows.Forms.DataGridViewLinkColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ownerColumn;
        private System.Windows.Forms.DataGridViewLinkColumn licenseColumn;
        private System.Windows.Forms.Label warrantyLbl;
    }
}

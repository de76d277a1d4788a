namespace DRARINIX.DocumentManager
{
    partial class StartupDocumentBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

		//Required method for Designer support - do not modify
		//the contents of this method with the code editor.
		private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.drarinixRecentFilesGroupBox = new DRARINIX.DRARINIXControls.DRARINIXGroupBox();
            this.drarinixRecentFilesListView = new DRARINIX.DRARINIXControls.DRARINIXListView();
            this.drarinixProductInfoGroupBox = new DRARINIX.DRARINIXControls.DRARINIXGroupBox();
            this.drarinixProductInfoListView = new DRARINIX.DRARINIXControls.DRARINIXListView();
            this.drarinixOpenStartPageCheckBox = new DRARINIX.DRARINIXControls.DRARINIXCheckBox();
            this.HeaderpictureBox = new System.Windows.Forms.PictureBox();
            this.applicationNamePicBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixRecentFilesGroupBox)).BeginInit();
            this.drarinixRecentFilesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixRecentFilesListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProductInfoGroupBox)).BeginInit();
            this.drarinixProductInfoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProductInfoListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderpictureBox)).BeginInit();
            this.HeaderpictureBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.applicationNamePicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // drarinixRecentFilesGroupBox
            // 
            appearance27.BackColor = System.Drawing.Color.White;
            appearance27.BackColor2 = System.Drawing.Color.White;
            appearance27.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(52)))), ((int)(((byte)(100)))));
            this.drarinixRecentFilesGroupBox.ContentAreaAppearance = appearance27;
            this.drarinixRecentFilesGroupBox.Controls.Add(this.drarinixRecentFilesListView);
            this.drarinixRecentFilesGroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(52)))), ((int)(((byte)(100)))));
            appearance33.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(52)))), ((int)(((byte)(100)))));
            appearance33.FontData.BoldAsString = "True";
            appearance33.ForeColor = System.Drawing.Color.White;
            this.drarinixRecentFilesGroupBox.HeaderAppearance = appearance33;
            this.drarinixRecentFilesGroupBox.Location = new System.Drawing.Point(5, 86);
            this.drarinixRecentFilesGroupBox.Name = "drarinixRecentFilesGroupBox";
            this.drarinixRecentFilesGroupBox.Size = new System.Drawing.Size(260, 160);
            this.drarinixRecentFilesGroupBox.TabIndex = 2;
            this.drarinixRecentFilesGroupBox.Text = "Recent Files";
            this.drarinixRecentFilesGroupBox.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // drarinixRecentFilesListView
            // 
            this.drarinixRecentFilesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.drarinixRecentFilesListView.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.drarinixRecentFilesListView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixRecentFilesListView.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            appearance36.Cursor = System.Windows.Forms.Cursors.Hand;
            this.drarinixRecentFilesListView.ItemSettings.Appearance = appearance36;
            this.drarinixRecentFilesListView.ItemSettings.HotTracking = true;
            appearance37.Cursor = System.Windows.Forms.Cursors.Hand;
            this.drarinixRecentFilesListView.ItemSettings.HotTrackingAppearance = appearance37;
            this.drarinixRecentFilesListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.drarinixRecentFilesListView.Location = new System.Drawing.Point(9, 24);
            this.drarinixRecentFilesListView.Name = "drarinixRecentFilesListView";
            this.drarinixRecentFilesListView.Size = new System.Drawing.Size(242, 126);
            this.drarinixRecentFilesListView.TabIndex = 0;
            this.drarinixRecentFilesListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.drarinixRecentFilesListView.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.drarinixRecentFilesListView.ViewSettingsList.MultiColumn = false;
            this.drarinixRecentFilesListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.drarinixRecentFilesListView_KeyDown);
            this.drarinixRecentFilesListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.drarinixRecentFilesListView_MouseDown);
            // 
            // drarinixProductInfoGroupBox
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            appearance23.BackColor2 = System.Drawing.Color.White;
            appearance23.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(52)))), ((int)(((byte)(100)))));
            this.drarinixProductInfoGroupBox.ContentAreaAppearance = appearance23;
            this.drarinixProductInfoGroupBox.Controls.Add(this.drarinixProductInfoListView);
            this.drarinixProductInfoGroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(52)))), ((int)(((byte)(100)))));
            appearance26.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(52)))), ((int)(((byte)(100)))));
            appearance26.FontData.BoldAsString = "True";
            appearance26.ForeColor = System.Drawing.Color.White;
            this.drarinixProductInfoGroupBox.HeaderAppearance = appearance26;
            this.drarinixProductInfoGroupBox.Location = new System.Drawing.Point(5, 252);
            this.drarinixProductInfoGroupBox.Name = "drarinixProductInfoGroupBox";
            this.drarinixProductInfoGroupBox.Size = new System.Drawing.Size(260, 103);
            this.drarinixProductInfoGroupBox.TabIndex = 3;
            this.drarinixProductInfoGroupBox.Text = "Product Info";
            this.drarinixProductInfoGroupBox.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // drarinixProductInfoListView
            // 
            this.drarinixProductInfoListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.drarinixProductInfoListView.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.drarinixProductInfoListView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixProductInfoListView.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.drarinixProductInfoListView.ItemSettings.HideSelection = false;
            this.drarinixProductInfoListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.None;
            this.drarinixProductInfoListView.Location = new System.Drawing.Point(9, 24);
            this.drarinixProductInfoListView.Name = "drarinixProductInfoListView";
            this.drarinixProductInfoListView.Size = new System.Drawing.Size(242, 70);
            this.drarinixProductInfoListView.TabIndex = 1;
            this.drarinixProductInfoListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.drarinixProductInfoListView.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.drarinixProductInfoListView.ViewSettingsList.MultiColumn = false;
            // 
            // drarinixOpenStartPageCheckBox
            // 
            appearance1.FontData.Name = "Tahoma";
            this.drarinixOpenStartPageCheckBox.Appearance = appearance1;
            this.drarinixOpenStartPageCheckBox.Location = new System.Drawing.Point(5, 497);
            this.drarinixOpenStartPageCheckBox.Name = "drarinixOpenStartPageCheckBox";
            this.drarinixOpenStartPageCheckBox.Size = new System.Drawing.Size(260, 20);
            this.drarinixOpenStartPageCheckBox.TabIndex = 4;
            this.drarinixOpenStartPageCheckBox.Text = "Do not open this page on application start";
            // 
            // HeaderpictureBox
            // 
            this.HeaderpictureBox.Controls.Add(this.applicationNamePicBox);
            this.HeaderpictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderpictureBox.Location = new System.Drawing.Point(2, 2);
            this.HeaderpictureBox.Name = "HeaderpictureBox";
            this.HeaderpictureBox.Size = new System.Drawing.Size(920, 79);
            this.HeaderpictureBox.TabIndex = 10;
            this.HeaderpictureBox.TabStop = false;
            // 
            // applicationNamePicBox
            // 
            this.applicationNamePicBox.BackColor = System.Drawing.Color.Transparent;
            this.applicationNamePicBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.applicationNamePicBox.Location = new System.Drawing.Point(770, 0);
            this.applicationNamePicBox.Name = "applicationNamePicBox";
            this.applicationNamePicBox.Size = new System.Drawing.Size(150, 79);
            this.applicationNamePicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.applicationNamePicBox.TabIndex = 11;
            this.applicationNamePicBox.TabStop = false;
            // 
            // StartupDocumentBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(924, 617);
            this.Controls.Add(this.HeaderpictureBox);
            this.Controls.Add(this.drarinixOpenStartPageCheckBox);
            this.Controls.Add(this.drarinixProductInfoGroupBox);
            this.Controls.Add(this.drarinixRecentFilesGroupBox);
            this.Name = "StartupDocumentBase";
            this.Text = "StartupDocumentBase";
            this.Load += new System.EventHandler(this.StartupDocumentBase_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StartupDocumentBase_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixRecentFilesGroupBox)).EndInit();
            this.drarinixRecentFilesGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixRecentFilesListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProductInfoGroupBox)).EndInit();
            this.drarinixProductInfoGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drarinixProductInfoListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderpictureBox)).EndInit();
            this.HeaderpictureBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.applicationNamePicBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        public DRARINIX.DRARINIXControls.DRARINIXCheckBox drarinixOpenStartPageCheckBox;
        public System.Windows.Forms.PictureBox HeaderpictureBox;
        public DRARINIX.DRARINIXControls.DRARINIXListView drarinixRecentFilesListView;
        public DRARINIX.DRARINIXControls.DRARINIXListView drarinixProductInfoListView;
        public DRARINIX.DRARINIXControls.DRARINIXGroupBox drarinixRecentFilesGroupBox;
        public DRARINIX.DRARINIXControls.DRARINIXGroupBox drarinixProductInfoGroupBox;
        public System.Windows.Forms.PictureBox applicationNamePicBox;

        
    }
}

namespace CertificadoOrigenDigital
{
    partial class frmCompletarPaises
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControlCompletarPaíses;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoCountries;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewCompletarPaises;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnEliminar;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRule2ColorScale formatConditionRule2ColorScale2 = new DevExpress.XtraEditors.FormatConditionRule2ColorScale();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCompletarPaises));
            this.gridControlCompletarPaíses = new DevExpress.XtraGrid.GridControl();
            this.gridViewCompletarPaises = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnEliminar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCompletarPaíses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCompletarPaises)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlCompletarPaíses
            // 
            this.gridControlCompletarPaíses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlCompletarPaíses.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlCompletarPaíses.Location = new System.Drawing.Point(12, 12);
            this.gridControlCompletarPaíses.MainView = this.gridViewCompletarPaises;
            this.gridControlCompletarPaíses.Name = "gridControlCompletarPaíses";
            this.gridControlCompletarPaíses.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this.gridControlCompletarPaíses.Size = new System.Drawing.Size(735, 462);
            this.gridControlCompletarPaíses.TabIndex = 0;
            this.gridControlCompletarPaíses.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewCompletarPaises});
            // 
            // gridViewCompletarPaises
            // 
            this.gridViewCompletarPaises.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.White;
            this.gridViewCompletarPaises.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridViewCompletarPaises.Appearance.GroupPanel.BackColor = System.Drawing.Color.White;
            this.gridViewCompletarPaises.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridViewCompletarPaises.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.gridViewCompletarPaises.Appearance.Row.Options.UseBackColor = true;
            gridFormatRule3.Name = "Format0";
            formatConditionRule2ColorScale2.MinimumColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            gridFormatRule3.Rule = formatConditionRule2ColorScale2;
            this.gridViewCompletarPaises.FormatRules.Add(gridFormatRule3);
            this.gridViewCompletarPaises.GridControl = this.gridControlCompletarPaíses;
            this.gridViewCompletarPaises.Name = "gridViewCompletarPaises";
            this.gridViewCompletarPaises.OptionsSelection.MultiSelect = true;
            this.gridViewCompletarPaises.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewCompletarPaises_RowCellStyle);
            this.gridViewCompletarPaises.CellValueChanged += gridViewCompletarPaises_CellValueChanged;
            this.gridViewCompletarPaises.CellValueChanging += gridViewCompletarPaises_CellValueChanging;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirm.Image")));
            this.btnConfirm.Location = new System.Drawing.Point(753, 12);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(41, 39);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "OK";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(753, 57);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(41, 39);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnEliminar
            // 
            this.btnEliminar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEliminar.Image = ((System.Drawing.Image)(resources.GetObject("btnEliminar.Image")));
            this.btnEliminar.Location = new System.Drawing.Point(753, 102);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(41, 39);
            this.btnEliminar.TabIndex = 3;
            this.btnEliminar.Text = "Remove";
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // frmCompletarPaíses
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(802, 486);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.gridControlCompletarPaíses);
            this.MinimumSize = new System.Drawing.Size(644, 190);
            this.Name = "frmCompletarPaíses";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Países";
            this.Load += new System.EventHandler(this.frmCompletarPaíses_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCompletarPaíses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCompletarPaises)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

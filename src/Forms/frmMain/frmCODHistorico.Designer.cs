namespace CertificadoOrigenDigital.Forms.frmMain
{
    partial class frmCODHistorico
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCODHistorico));
            this.gridCODs = new DevExpress.XtraGrid.GridControl();
            this.gridViewCODs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnBorrar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridCODs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCODs)).BeginInit();
            this.SuspendLayout();
            // 
            // gridCODs
            // 
            this.gridCODs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCODs.Location = new System.Drawing.Point(12, 12);
            this.gridCODs.MainView = this.gridViewCODs;
            this.gridCODs.Name = "gridCODs";
            this.gridCODs.Size = new System.Drawing.Size(945, 445);
            this.gridCODs.TabIndex = 0;
            this.gridCODs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewCODs});
            this.gridCODs.Click += new System.EventHandler(this.gridCODs_Click);
            // 
            // gridViewCODs
            // 
            this.gridViewCODs.GridControl = this.gridCODs;
            this.gridViewCODs.Name = "gridViewCODs";
            this.gridViewCODs.OptionsBehavior.Editable = false;
            this.gridViewCODs.OptionsFind.AlwaysVisible = true;
            this.gridViewCODs.DoubleClick += new System.EventHandler(this.gridViewCODs_DoubleClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCancel.Location = new System.Drawing.Point(963, 101);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(41, 83);
            this.btnCancel.TabIndex = 7;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnConfirm.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirm.Image")));
            this.btnConfirm.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnConfirm.Location = new System.Drawing.Point(963, 12);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(41, 83);
            this.btnConfirm.TabIndex = 6;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnBorrar
            // 
            this.btnBorrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBorrar.Image = ((System.Drawing.Image)(resources.GetObject("btnBorrar.Image")));
            this.btnBorrar.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnBorrar.Location = new System.Drawing.Point(963, 190);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new System.Drawing.Size(41, 83);
            this.btnBorrar.TabIndex = 8;
            this.btnBorrar.Text = "(SUPR)";
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // frmCODHistorico
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1012, 469);
            this.Controls.Add(this.btnBorrar);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.gridCODs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCODHistorico";
            this.Text = "Histórico";
            this.Load += new System.EventHandler(this.frmCODHistorico_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridCODs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCODs)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl gridCODs;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewCODs;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.SimpleButton btnBorrar;
    }
}

namespace CertificadoOrigenDigital.Forms
{
    partial class frmBuscarInterno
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBuscarInterno));
            this.gridControlBuscarInterno = new DevExpress.XtraGrid.GridControl();
            this.gridViewBuscarInterno = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBuscarInterno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBuscarInterno)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlBuscarInterno
            // 
            this.gridControlBuscarInterno.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlBuscarInterno.Location = new System.Drawing.Point(12, 12);
            this.gridControlBuscarInterno.MainView = this.gridViewBuscarInterno;
            this.gridControlBuscarInterno.Name = "gridControlBuscarInterno";
            this.gridControlBuscarInterno.Size = new System.Drawing.Size(848, 611);
            this.gridControlBuscarInterno.TabIndex = 0;
            this.gridControlBuscarInterno.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBuscarInterno});
            // 
            // gridViewBuscarInterno
            // 
            this.gridViewBuscarInterno.GridControl = this.gridControlBuscarInterno;
            this.gridViewBuscarInterno.Name = "gridViewBuscarInterno";
            this.gridViewBuscarInterno.OptionsBehavior.Editable = false;
            this.gridViewBuscarInterno.OptionsFind.AlwaysVisible = true;
            this.gridViewBuscarInterno.OptionsView.ShowAutoFilterRow = true;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirm.Image")));
            this.btnConfirm.Location = new System.Drawing.Point(866, 12);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(41, 83);
            this.btnConfirm.TabIndex = 4;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(866, 101);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(41, 83);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // toolTipController1
            // 
            this.toolTipController1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.toolTipController1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("toolTipController1.Appearance.Image")));
            this.toolTipController1.Appearance.Options.UseFont = true;
            this.toolTipController1.Appearance.Options.UseImage = true;
            this.toolTipController1.AppearanceTitle.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.toolTipController1.AppearanceTitle.Options.UseFont = true;
            this.toolTipController1.AutoPopDelay = 3000;
            this.toolTipController1.CloseOnClick = DevExpress.Utils.DefaultBoolean.True;
            this.toolTipController1.IconSize = DevExpress.Utils.ToolTipIconSize.Large;
            this.toolTipController1.ToolTipLocation = DevExpress.Utils.ToolTipLocation.TopLeft;
            // 
            // frmBuscarInterno
            // 
            this.AcceptButton = this.btnConfirm;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(915, 635);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.gridControlBuscarInterno);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(822, 151);
            this.Name = "frmBuscarInterno";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Buscar interno";
            this.Load += new System.EventHandler(this.frmBuscarInterno_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBuscarInterno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBuscarInterno)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraGrid.GridControl gridControlBuscarInterno;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBuscarInterno;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.Utils.ToolTipController toolTipController1;
    }
}

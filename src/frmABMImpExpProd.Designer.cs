namespace CertificadoOrigenDigital
{
    partial class frmABMImpExpProd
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabInsertar = new System.Windows.Forms.TabPage();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tblCampos = new System.Windows.Forms.TableLayoutPanel();
            this.groupValidación = new System.Windows.Forms.GroupBox();
            this.labelErrors = new System.Windows.Forms.Label();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.tabModificar = new System.Windows.Forms.TabPage();
            this.btnNuevo = new DevExpress.XtraEditors.SimpleButton();
            this.btnBorrar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlModificar = new DevExpress.XtraGrid.GridControl();
            this.gridViewModificar = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.errorsProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabCtrl.SuspendLayout();
            this.tabInsertar.SuspendLayout();
            this.groupValidación.SuspendLayout();
            this.tabModificar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabInsertar);
            this.tabCtrl.Controls.Add(this.tabModificar);
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrl.Name = "tabCtrl";
            // 
            // tabInsertar
            // 
            this.tabInsertar.Controls.Add(this.lblTitle);
            this.tabInsertar.Controls.Add(this.tblCampos);
            this.tabInsertar.Controls.Add(this.groupValidación);
            this.tabInsertar.Controls.Add(this.btnAceptar);
            this.tabInsertar.Controls.Add(this.btnCancelar);
            this.tabInsertar.Name = "tabInsertar";
            this.tabInsertar.Text = "Insertar";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(6, 8);
            this.lblTitle.Name = "lblTitle";
            // 
            // tblCampos
            // 
            this.tblCampos.AutoScroll = true;
            this.tblCampos.ColumnCount = 2;
            this.tblCampos.Location = new System.Drawing.Point(6, 45);
            this.tblCampos.Name = "tblCampos";
            this.tblCampos.Size = new System.Drawing.Size(470, 320);
            // 
            // groupValidación
            // 
            this.groupValidación.Controls.Add(this.labelErrors);
            this.groupValidación.Location = new System.Drawing.Point(483, 6);
            this.groupValidación.Name = "groupValidación";
            this.groupValidación.Size = new System.Drawing.Size(267, 280);
            this.groupValidación.Text = "Errores de validación";
            this.groupValidación.Visible = false;
            // 
            // labelErrors
            // 
            this.labelErrors.AutoSize = true;
            this.labelErrors.Location = new System.Drawing.Point(17, 28);
            this.labelErrors.Name = "labelErrors";
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(483, 316);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(84, 40);
            this.btnAceptar.Text = "Guardar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(669, 316);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(84, 40);
            this.btnCancelar.Text = "Cerrar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // tabModificar
            // 
            this.tabModificar.Controls.Add(this.gridControlModificar);
            this.tabModificar.Controls.Add(this.btnNuevo);
            this.tabModificar.Controls.Add(this.btnBorrar);
            this.tabModificar.Name = "tabModificar";
            this.tabModificar.Text = "Modificar";
            // 
            // btnNuevo
            // 
            this.btnNuevo.Location = new System.Drawing.Point(504, 6);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(120, 30);
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnBorrar
            // 
            this.btnBorrar.Location = new System.Drawing.Point(630, 6);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new System.Drawing.Size(120, 30);
            this.btnBorrar.Text = "Borrar";
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // gridControlModificar
            // 
            this.gridControlModificar.Location = new System.Drawing.Point(3, 42);
            this.gridControlModificar.MainView = this.gridViewModificar;
            this.gridControlModificar.Name = "gridControlModificar";
            this.gridControlModificar.Size = new System.Drawing.Size(750, 330);
            // 
            // gridViewModificar
            // 
            this.gridViewModificar.GridControl = this.gridControlModificar;
            this.gridViewModificar.Name = "gridViewModificar";
            this.gridViewModificar.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewModificar_CellValueChanged);
            // 
            // errorsProvider
            // 
            this.errorsProvider.ContainerControl = this;
            // 
            // frmABMImpExpProd
            // 
            this.ClientSize = new System.Drawing.Size(788, 425);
            this.Controls.Add(this.tabCtrl);
            this.Name = "frmABMImpExpProd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Importadores";
            this.Load += new System.EventHandler(this.frmABMImpExpProd_Load);
            this.tabCtrl.ResumeLayout(false);
            this.tabInsertar.ResumeLayout(false);
            this.tabInsertar.PerformLayout();
            this.groupValidación.ResumeLayout(false);
            this.groupValidación.PerformLayout();
            this.tabModificar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabInsertar;
        private System.Windows.Forms.TabPage tabModificar;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TableLayoutPanel tblCampos;
        private System.Windows.Forms.GroupBox groupValidación;
        private System.Windows.Forms.Label labelErrors;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private DevExpress.XtraEditors.SimpleButton btnNuevo;
        private DevExpress.XtraEditors.SimpleButton btnBorrar;
        private DevExpress.XtraGrid.GridControl gridControlModificar;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewModificar;
        private System.Windows.Forms.ErrorProvider errorsProvider;
    }
}

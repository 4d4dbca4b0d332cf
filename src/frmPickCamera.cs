using System;
using System.Windows.Forms;
using CertificadoOrigenDigital.Auxiliares;
using CertificadoOrigenDigital.Forms;
using CertificadoOrigenDigital.Properties;
using CertificadoOrigenDigitalDA.DA;
using CertificadoOrigenDigitalModel.Entidades;
using CertificadoOrigenDigitalModel.Enums;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace CertificadoOrigenDigital
{
    // ABM de las cámaras (COD.Camara) sobre frmMain.Camaras: se editan en la grilla, Nueva y Borrar.
    // Aceptar elige la cámara con la que se generan los COD y las DJ; queda guardada en Settings.Camara.
    public class frmPickCamera : frmElegir
    {
        private frmMain frmCOD;
        private GridControl grilla;
        private GridView vista;
        private AuxiliaresForms Aux = new AuxiliaresForms();

        public frmPickCamera(frmMain frmCOD) : this(frmCOD, new GridControl { Dock = DockStyle.Fill }) { }

        private frmPickCamera(frmMain frmCOD, GridControl grilla) : base("Cámaras", grilla)
        {
            this.frmCOD = frmCOD;
            this.grilla = grilla;
            vista = (GridView)grilla.MainView;
            ClientSize = new System.Drawing.Size(560, 300);
            vista.Columns.AddVisible("IDCamara", "ID").OptionsColumn.AllowEdit = false;
            vista.Columns.AddVisible("Nombre").Width = 200;
            vista.Columns.AddVisible("VersionDJ", "Versión DJ");
            vista.Columns.AddVisible("Opcion", "Opción");
            vista.Columns.AddVisible("RequiereFirma", "Requiere firma");
            grilla.DataSource = frmCOD.Camaras;
            // La grilla está enlazada a frmMain.Camaras, así que la cámara ya tiene el valor editado.
            vista.CellValueChanged += (s, e) =>
            {
                var camara = (Camara)vista.GetRow(e.RowHandle);
                Aux.UpdateEntity(camara, AccesoDB.Conn, "IDCamara", camara.IDCamara);
            };
            var nueva = new Button { Text = "Nueva", Dock = DockStyle.Top };
            var borrar = new Button { Text = "Borrar", Dock = DockStyle.Top };
            nueva.Click += Nueva;
            borrar.Click += Borrar;
            Controls.AddRange(new Control[] { borrar, nueva });
            Load += (s, e) => vista.FocusedRowHandle = frmCOD.Camaras.IndexOf(frmCOD.camara);
        }

        protected override object Elegido => vista.GetRow(vista.FocusedRowHandle);

        protected override void Aceptar()
        {
            frmCOD.camara = (Camara)Elegido;
            Settings.Default.Camara = frmCOD.camara.IDCamara;
            Settings.Default.Save();
        }

        private void Nueva(object sender, EventArgs e)
        {
            var camara = new Camara { Nombre = "Nueva cámara", VersionDJ = "1.8.2.4", Opcion = (int)RightsKCOD.SingleXMLWithoutPAC };
            decimal? id;
            if (Aux.InsertEntity(camara, AccesoDB.Conn, out id))
            {
                // Se relee de la BD para que traiga sus tipos de certificado, transportes e inputs.
                frmCOD.Camaras.Add(Aux.GetEntity(new CamaraDA(), camara, id));
                grilla.RefreshDataSource();
                vista.FocusedRowHandle = vista.RowCount - 1;
            }
            else
                AuxMessages.ReportError(ErrorsEnum.GenericNotFatal, "");
        }

        private void Borrar(object sender, EventArgs e)
        {
            var camara = (Camara)Elegido;
            if (camara == null || AuxMessages.Delete() == DialogResult.Cancel)
                return;
            // Se borra de la BD antes de quitarse de la grilla y de frmMain.Camaras.
            Aux.DeleteEntity(camara, AccesoDB.Conn, "IDCamara", camara.IDCamara);
            frmCOD.Camaras.Remove(camara);
            if (frmCOD.camara == camara)
                frmCOD.camara = null;
            grilla.RefreshDataSource();
        }
    }
}

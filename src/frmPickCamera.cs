using CertificadoOrigenDigital.Forms;
using CertificadoOrigenDigital.Properties;
using CertificadoOrigenDigitalModel.Entidades;

namespace CertificadoOrigenDigital
{
    // Elige la cámara con la que se generan los COD y las DJ; queda guardada en Settings.Camara.
    public class frmPickCamera : frmElegir
    {
        private frmMain frmCOD;

        public frmPickCamera(frmMain frmCOD) : base("Cámaras", frmCOD.Camaras, "Nombre")
        {
            this.frmCOD = frmCOD;
            Load += (s, e) => lista.SelectedItem = frmCOD.camara;
        }

        protected override void Aceptar()
        {
            frmCOD.camara = (Camara)lista.SelectedItem;
            Settings.Default.Camara = frmCOD.camara.IDCamara;
            Settings.Default.Save();
        }
    }
}

namespace CertificadoOrigenDigital
{
    partial class frmConsignatarios
    {
        private void InitializeComponent()
        {
            this.Name = "frmConsignatarios";
            this.Text = "Consignatarios";
        }
    }
}

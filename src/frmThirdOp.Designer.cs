namespace CertificadoOrigenDigital
{
    partial class frmThirdOp
    {
        private void InitializeComponent()
        {
            this.Name = "frmThirdOp";
            this.Text = "Terceros operadores";
        }
    }
}

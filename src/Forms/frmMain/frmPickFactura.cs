using CertificadoOrigenDigitalModel.Entidades;
using System.Collections.Generic;

namespace CertificadoOrigenDigital.Forms.frmMain
{
    // Elige la factura de la carátula que se asigna a los subítems.
    public class frmPickFactura : frmElegir
    {
        public string NroFactura { get; set; }

        public frmPickFactura(List<Factura> facturas) : base("Facturas", facturas, "FACTURA") { }

        protected override void Aceptar()
        {
            NroFactura = ((Factura)lista.SelectedItem).FACTURA;
        }
    }
}

/*
 * Edits one of two entity kinds through the shared base form. SetEntidad compares the window
 * caption and hands Set either an OP3C data-access object, its key field and the posted form's
 * OP3C list, or the ThirdOp counterparts.
 */
using System.Collections.Generic;
using CertificadoOrigenDigitalModel.Entidades;
using CertificadoOrigenDigitalDA.DA;

namespace CertificadoOrigenDigital
{
    // ABM de Operadores de un tercer país (OP3C) o de Terceros operadores, según el Text.
    public partial class frmThirdOp : frmABMImpExpProd
    {
        public List<CountryEntity> Countries { get; set; }

        public frmThirdOp()
        {
            InitializeComponent();
        }

        public frmThirdOp(List<CountryEntity> countries, FormularioPost formulario) : base(formulario)
        {
            Countries = countries;
            InitializeComponent();
        }

        protected override void SetEntidad()
        {
            // Exact match only. The caption that InitializeComponent sets selects the ThirdOp
            // branch, and PostForm being null passes a null list.
            if (Text == "Operadores de un tercer país")
                Set<OP3C>(new OP3CDA(), "IDOperadorTercerPais", PostForm?.OP3Cs);
            else
                Set<ThirdOp>(new ThirdOpDA(), "IDTercerOperador", PostForm?.ThirdOps);
        }
    }
}

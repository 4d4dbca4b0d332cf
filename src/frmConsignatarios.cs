using CertificadoOrigenDigitalModel.Entidades;
using CertificadoOrigenDigitalDA.DA;

namespace CertificadoOrigenDigital
{
    // ABM de Consignatarios.
    public partial class frmConsignatarios : frmABMImpExpProd
    {
        public frmConsignatarios()
        {
            InitializeComponent();
        }

        public frmConsignatarios(FormularioPost formulario) : base(formulario)
        {
            InitializeComponent();
        }

        protected override void SetEntidad()
        {
            Set<Consignee>(new ConsigneeDA(), "IDConsignatario", PostForm?.Consignees);
        }
    }
}

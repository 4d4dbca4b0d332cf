/*
 * Table names are already bracketed, so they can follow a prefix like "[COD].[dbo]." directly.
 */
using System;

namespace CertificadoOrigenDigital.Constantes
{
    public class TablasDA
    {
        public const String DescripcionNormasOrigen = "[DescripcionNormasOrigen]";
        public const String DescripcionNormasOrigenCOD = "[COD_DescripcionNormasOrigen]";
    }
}

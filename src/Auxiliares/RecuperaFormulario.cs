/*
 * Rebuilds a FormularioPost from a stored BASE record by loading each related record it references
 * and copying their values onto the post. Party records are merged by property name through
 * reflection, so the order of the SetEntity calls decides which value wins when two records share
 * a name. Lists of goods, invoices and producers are fetched by the record's IDCOD, and scalar
 * fields are copied straight across.
 */
using System.Linq;

using CertificadoOrigenDigitalDA.DA;
using CertificadoOrigenDigitalModel.Entidades;

namespace CertificadoOrigenDigital.Auxiliares
{
    public static class RecuperaFormulario
    {
        public static FormularioPost GetFormularioPost(BASE b)
        {
            var f = new FormularioPost();
            var helper = new AuxiliaresForms();

            var Exporter = helper.GetEntity<Exporter>(new ExporterDA(), new Exporter(), b.IDExportador, "IDExportador");
            if (Exporter != null)
            {
                SetEntity(f, Exporter);
            }

            var Importer = helper.GetEntity<Importer>(new ImporterDA(), new Importer(), b.IDImportador, "IDImportador");
            if (Importer != null)
            {
                SetEntity(f, Importer);
            }

            var Consignee = helper.GetEntity<Consignee>(new ConsigneeDA(), new Consignee(), b.IDConsignatario, "IDConsignatario");
            if (Consignee != null)
            {
                SetEntity(f, Consignee);
            }

            var Representative = helper.GetEntity<Representative>(new RepresentativeDA(), new Representative(), b.IDRepresentanteLegal, "IDRepresentanteLegal");
            if (Representative != null)
            {
                SetEntity(f, Representative);
            }

            var Camara = helper.GetEntity<Camara>(new CamaraDA(), new Camara(), b.IDCamara, "IDCamara");
            if (Camara != null)
            {
                f.Camara = Camara;
            }

            // With IDCOD 42 the lists are queried with the string "42"; with no IDCOD, null is
            // passed instead.
            f.Goods = helper.GetEntityList<Goods>(new GoodsDA(), new Goods(), b.IDCOD.HasValue ? b.IDCOD.Value.ToString() : null);
            f.Invoices = helper.GetEntityList<Invoice>(new InvoiceDA(), new Invoice(), b.IDCOD.HasValue ? b.IDCOD.Value.ToString() : null);
            f.Producers = helper.GetEntityList<Producer>(new ProducerDA(), new Producer(), b.IDCOD.HasValue ? b.IDCOD.Value.ToString() : null);

            f.ProducerQty = b.ProducerQty;
            f.GoodsQty = b.GoodsQty;
            f.CODVer = b.CODVer;
            f.CODSubmitterType = b.CODSubmitterType;
            f.TransportPortOfLoading = b.TransportPortOfLoading;
            f.TransportMeans = b.TransportMeans;
            f.TransportCountryDestination = b.TransportCountryDestination;
            f.CertificateInitialDate = b.CertificateInitialDate;
            f.CertificateFinalDate = b.CertificateFinalDate;
            f.CountryOfOrigin = b.CountryOfOrigin;
            f.DeclarationDate = b.DeclarationDate;
            f.DeclarationRequestNo = b.DeclarationRequestNo;
            f.AgreementAcronym = b.AgreementAcronym;
            f.Interno = b.Interno;

            // The form definition is loaded only when a name is set, while the agreement is always
            // looked up by its acronym.
            if (!string.IsNullOrWhiteSpace(b.NombreFormulario))
            {
                f.formulario = 
                    helper.GetEntity<Formulario>(new FormularioDA(), new Formulario(), b.NombreFormulario);
            }

            f.agreement =
                helper.GetEntity<Agreement>(new AgreementDA(), new Agreement(), b.AgreementAcronym);

            // Keeps the source record on the post alongside the copied values.
            f.Base = b;

            return f;
        }

        /// <summary>
        /// Copies every property of Ent not marked HiddenForXML onto the FormularioPost property of
        /// the same name. The runtime type is read, so T only fixes the parameter type.
        /// </summary>
        private static void SetEntity<T>(FormularioPost f, T Ent)
        {
            var propertyList = Ent.GetType().GetProperties().Where(x => !System.Attribute.IsDefined(x, typeof(CertificadoOrigenDigitalModel.HiddenForXML))).ToList();

            foreach (var p in propertyList)
            {
                var pr = f.GetType().GetProperty(p.Name);

                // Properties with no counterpart on the post are skipped.
                if (pr == null)
                    continue;

                var value = p.GetValue(Ent, null);

                // A null value never overwrites, so a field missing on a later entity keeps what
                // an earlier one set.
                if (value != null)
                    pr.SetValue(f, value, null);
            }
        }
    }
}

/*
 * Builds the BASE record of a FormularioPost from the form's own fields, the counts of its
 * producers and invoices, the current time and the IDs of the related parties that are present. A
 * failed null check is reported to the user and passed to Utils.setError, then execution carries
 * on; errors while building are only passed to Utils.setError.
 */
using CertificadoOrigenDigitalModel.Entidades;
using System.Linq;
using CertificadoOrigenDigitalLib;
using System;

namespace CertificadoOrigenDigital.Auxiliares
{
  public class PreparaBASE
  {
    public static void SetBase(FormularioPost f)
    {
      try
      {
        // A failure here does not stop the method; the second block still runs.
        GeneralUtils.CheckNullArgs(f);
      }
      catch (Exception e)
      {
        AuxMessages.ReportError(ErrorsEnum.Exception, e.Message);
        Utils.setError(e);
      }
      try
      {
        // Counts are stored as text, so three producers give ProducerQty "3"; DeclarationDate and
        // FechaDeCreacion both take the local time of this call.
        f.Base = new BASE
        {
          CODVer = f.CODVer,
          CODSubmitterType = f.CODSubmitterType,
          AgreementAcronym = f.AgreementAcronym,
          CertificateFinalDate = f.CertificateFinalDate,
          CertificateInitialDate = f.CertificateInitialDate,
          ProducerQty = f.Producers.Count.ToString(),
          InvoiceQty = f.Invoices.Count().ToString(),
          GoodsQty = f.GoodsQty,
          TransportPortOfLoading = f.TransportPortOfLoading,
          TransportMeans = f.TransportMeans,
          TransportCountryDestination = f.TransportCountryDestination,
          CountryOfOrigin = f.CountryOfOrigin,
          DeclarationDate = DateTime.Now,
          FechaDeCreacion = DateTime.Now,
          DeclarationRequestNo = f.DeclarationRequestNo,
          Interno = f.Interno,
          NombreFormulario = f.formulario.Name
        };
        // Each party ID is copied only when that party object is set, so a missing party leaves
        // its BASE ID at the default.
        if (f.Representative != null) f.Base.IDRepresentanteLegal = f.Representative.IDRepresentanteLegal;
        if (f.Exporter != null) f.Base.IDExportador = f.Exporter.IDExportador;
        if (f.Importer != null) f.Base.IDImportador = f.Importer.IDImportador;
        if (f.Consignee != null) f.Base.IDConsignatario = f.Consignee.IDConsignatario;
        if (f.Camara != null) f.Base.IDCamara = f.Camara.IDCamara;
      }
      catch (System.Exception e)
      {
        Utils.setError(e);
      }
    }
  }
}

using System;
using System.Collections.Generic;
using System.Linq;
using CertificadoOrigenDigitalDA;
using CertificadoOrigenDigitalDA.DA;
using CertificadoOrigenDigitalLib;
using CertificadoOrigenDigitalModel.Entidades;

namespace CertificadoOrigenDigital.Auxiliares
{
  public static class PreparaDJ
  {
    public static DJ SetDJ(List<Subitem> s, Tuple<Formulario, Agreement> fa, Camara camara, List<Factura> Facturas)
    {
      try
      {
        // A failed check is reported as a non-fatal error with empty text and logged, and the
        // method then continues to the switch.
        GeneralUtils.CheckNullArgs(s, fa, camara);
      }
      catch (Exception e)
      {
        AuxMessages.ReportError(ErrorsEnum.GenericNotFatal, "");
        Utils.setError(e);
      }
      DJ dj = null;
      switch (camara.VersionDJ)
      {
        // The null dj passed in is replaced inside the builder; the returned object is what
        // counts.
        case "1.8.2.4": dj = SetDJ1824(s, fa, dj, Facturas);
          break;
      }
      // Datos y materiales de cada producto guardados en la BD por su código
      if (dj != null) MatchNCMFromDB(dj.Productos.Producto);
      return dj;
    }
    private static void MatchNCMFromDB(List<DJProductosProducto> Productos)
    {
      var Aux = new AuxiliaresForms();
      Productos.ForEach(x =>
      {
        // Products without a code are left as built, since every lookup is keyed by
        // ProductoCodigo.
        if (string.IsNullOrWhiteSpace(x.ProductoCodigo)) return;
        // A null result adds nothing; found materials are appended to any the product already
        // holds.
        Aux.GetEntityList<DJProductosProductoMaterialA>(new DJProductosProductoMaterialADA(), new DJProductosProductoMaterialA(), x.ProductoCodigo)?.ForEach(y => { x.ProductoMaterialesA.Add(y); });
        Aux.GetEntityList<DJProductosProductoMaterialB>(new DJProductosProductoMaterialBDA(), new DJProductosProductoMaterialB(), x.ProductoCodigo)?.ForEach(y => { x.ProductoMaterialesB.Add(y); });
        Aux.GetEntityList<DJProductosProductoMaterialC>(new DJProductosProductoMaterialCDA(), new DJProductosProductoMaterialC(), x.ProductoCodigo)?.ForEach(y => { x.ProductoMaterialesC.Add(y); });
        var Entidad = Aux.GetEntity<DJProductosProducto>(new DJProductosProductoDA(), new DJProductosProducto(), x.ProductoCodigo, "ProductoCodigo");
        // With no stored product, the materials just added stay and the built fields are kept.
        if (Entidad == null) return;
        // Stored values overwrite the built ones even when they are null.
        x.ProductoDenominacion = Entidad?.ProductoDenominacion;
        x.ProductoDomicilioPlantaIndustrial = Entidad?.ProductoDomicilioPlantaIndustrial;
        x.ProductoFOB = Entidad?.ProductoFOB;
        x.ProductoProcesoProductivo = Entidad?.ProductoProcesoProductivo;
      });
    }
    /// <summary>
    /// Unlike the subitem overload, errors while building or enriching are caught and logged, and
    /// dj is returned as it stands, null if building failed.
    /// </summary>
    public static DJ SetDJ(FormularioPost f, Camara camara)
    {
      try
      {
        GeneralUtils.CheckNullArgs(f, camara);
      }
      catch (Exception e)
      {
        AuxMessages.ReportError(ErrorsEnum.GenericNotFatal, "");
        Utils.setError(e);
      }
      DJ dj = null;
      try
      {
        switch (camara.VersionDJ)
        {
          case "1.8.2.4": dj = SetDJ1824(f, dj);
            break;
        }
        if (dj != null) MatchNCMFromDB(dj.Productos.Producto);
      }
      catch (Exception e)
      {
        Utils.setError(e);
      }
      return dj;
    }
    private static DJ SetDJ1824(FormularioPost f, DJ dj)
    {
      Utils.Loguear("SetDJ1824");
      try
      {
        GeneralUtils.CheckNullArgs(f);
      }
      catch (Exception e)
      {
        AuxMessages.ReportError(ErrorsEnum.GenericNotFatal, "");
        Utils.setError(e);
      }
      // The exporter country is matched to CountriesDJ by enum name; no match gives the enum's
      // default value.
      dj = new DJ
      {
        Acuerdo = new DJAcuerdo { AcuerdoAcronimo = f.AgreementAcronym.ToString(), AcuerdoDescripcion = f.AgreementName },
        Exportador = new DJExportador
        {
          RazonSocial = f.ExporterBusinessName,
          Direccion = f.ExporterAddress,
          Localidad = f.ExporterLocality,
          Telefono = f.ExporterTelephone,
          Fax = f.ExporterFax,
          EMail = f.ExporterEmail,
          Pais = Enum.GetValues(typeof(CountriesDJ)).Cast<CountriesDJ>().FirstOrDefault(x => f.ExporterCountry.ToString() == x.ToString())
        },
        Lugar = f.TransportPortOfLoading ?? string.Empty
      };
      // i walks f.Subitems in step with the current good, because List.ForEach gives no index.
      int i = 0;
      if (f.Subitems != null && f.Subitems.Any())
      {
        Utils.Loguear("f.Subitems != null && f.Subitems.Any()");
        f.Goods.ForEach(
              x =>
              {
                // Goods and subitems are paired by position: the i-th good takes code, FOB and
                // quantity from the i-th subitem, while NCM, name, invoice and unit come from the
                // good.
                var codprod = f.Subitems[i].IdArticulo;
                var subfob = f.Subitems[i].FOB;
                Utils.Loguear($"{i}th item FOB: {x.GoodsItemFOB}; taking subitem instead: {subfob}");
                dj.Productos.Producto.Add(new DJProductosProducto
                {
                  ProductoNCM = x.GoodsItemCode,
                  ProductoFOB = subfob,
                  ProductoDenominacion = x.GoodsItemName,
                  ProductoCodigo = !string.IsNullOrWhiteSpace(codprod) ? codprod : string.Empty,
                  Factura = new DJFacturasFactura
                  {
                    FacturaNumero = x.InvoiceNo,
                    FacturaFecha = x.InvoiceDate
                  },
                  ProductoQty = (decimal)(f.Subitems[i].Cantidad),
                  ProductoUM = x.GoodsItemMeasureUnit
                });
                i++;
              });
      }
      else
      {
        Utils.Loguear("!(f.Subitems != null && f.Subitems.Any())");
        f.Goods.ForEach(
          x =>
          {
            // The series number wins over the article ID; an empty series string is kept and
            // becomes string.Empty, and ProductoQty stays at its default.
            var codprod = x.GoodsItemSeriesNo ?? x.IDArticulo;
            Utils.Loguear($"{i}th item FOB: {x.GoodsItemFOB}");
            dj.Productos.Producto.Add(new DJProductosProducto
            {
              ProductoNCM = x.GoodsItemCode,
              ProductoFOB = x.GoodsItemFOB,
              ProductoDenominacion = x.GoodsItemName,
              ProductoCodigo = !string.IsNullOrWhiteSpace(codprod) ? codprod : string.Empty,
              Factura = new DJFacturasFactura
              {
                FacturaNumero = x.InvoiceNo,
                FacturaFecha = x.InvoiceDate
              },
              ProductoUM = x.GoodsItemMeasureUnit
            });
            // In this branch i only numbers the log lines.
            i++;
          });
      }
      // The DJ invoice list is filled separately, one entry per form invoice, in the same order.
      f.Invoices.ForEach(
          y => {
            dj.Facturas.Factura.Add(new DJFacturasFactura
            {
              FacturaFecha = y.InvoiceDate,
              FacturaNumero = y.InvoiceNo
            });
          }
      );
      return dj;
    }

    /// <summary>
    /// Fills no exporter or place; its invoice entries carry only the number.
    /// </summary>
    private static DJ SetDJ1824(List<Subitem> s, Tuple<Formulario, Agreement> fa, DJ dj, List<Factura> Facturas)
    {
      dj = new DJ
      {
        Acuerdo = new DJAcuerdo { AcuerdoAcronimo = fa.Item2.AgreementAcronym.ToString(), AcuerdoDescripcion = fa.Item2.AgreementName },

      };
      if (Facturas.Any())
      {
        Facturas.ForEach((x) =>
        {
          dj.Facturas.Factura.Add(new DJFacturasFactura
          {
            FacturaNumero = x.FACTURA
          });
        });
      }

      // A subitem without a quantity gets ProductoQty 0.
      s.ForEach(x =>
      {
        var codprod = x.IdArticulo;
        dj.Productos.Producto.Add(new DJProductosProducto
        {
          ProductoFOB = x.FOB,
          ProductoNCM = x.NCM,
          ProductoDenominacion = x.Descripcion,
          ProductoCodigo = !string.IsNullOrWhiteSpace(codprod) ? codprod : string.Empty,
          ProductoQty = x.Cantidad ?? 0,
          ProductoUM = x.IdUnidad,
          Factura = new DJFacturasFactura
          {
            FacturaNumero = x.FacturaNro
          }
        });
      });
      return dj;
    }
  }
}

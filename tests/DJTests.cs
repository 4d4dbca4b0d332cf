/*
 * Drives the declaration form end to end. It seeds two subitems, a product and one of that
 * product's materials in the database, opens frmDeclaracionJurada over them and fills in the
 * fields a user would. It then presses the generate button and validates the produced XML against
 * the schema file placed beside the tests. The test belongs to the Ventanas collection, so xUnit
 * never runs it in parallel with the other window tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using CertificadoOrigenDigital.Properties;
using CertificadoOrigenDigitalDA;
using CertificadoOrigenDigitalDA.DA;
using CertificadoOrigenDigitalModel.Entidades;
using Xunit;

namespace CertificadoOrigenDigital.Tests
{
    [Collection("Ventanas")]
    public class DJTests
    {
        [Fact]
        public void DJDeSubitemsValidaContraSuXSD()
        {
            Assert.True(AccesoDB.Conectar("INTERNOS"));
            // The product code is built from the same random key. As a result, the product rows
            // inserted below link only to the first subitem, whose IdArticulo matches that code.
            string interno = Guid.NewGuid().ToString("N").Substring(0, 12), articulo = "ART" + interno;
            // Subítems del interno y, para el primer artículo, su planta y un material originario en la base COD.
            Assert.True(DBInsert.InsertEntity(new Subitem { Interno = interno, NroItem = 1, IdArticulo = articulo, NCM = "8471.30", Descripcion = "Notebook", Cantidad = 2, FOB = 1500m, FacturaNro = "A-0001" }, AccesoDB.Conn));
            Assert.True(DBInsert.InsertEntity(new Subitem { Interno = interno, NroItem = 2, NCM = "8471.60", Descripcion = "Teclado", Cantidad = 5, FOB = 50m, FacturaNro = "A-0001" }, AccesoDB.Conn));
            Assert.True(DBInsert.InsertEntity(new DJProductosProducto { ProductoCodigo = articulo, ProductoDenominacion = "Notebook 14", ProductoFOB = 1500m, ProductoDomicilioPlantaIndustrial = "Av. Siempreviva 742" }, AccesoDB.Conn));
            Assert.True(DBInsert.InsertEntity(new DJProductosProductoMaterialA { ProductoCodigo = articulo, MaterialNCM = "8473.30", MaterialDenominacion = "Placa", MaterialPais = "ARGENTINA", MaterialValor = 300m }, AccesoDB.Conn));

            List<Subitem> subitems = new SubitemDA().GetAllFromCOD(interno);
            var acuerdo = Tuple.Create(new Formulario { Name = "ACE18" }, new Agreement { AgreementAcronym = AcronymsCOD.ACE18, AgreementName = "Mercosur" });
            // Points the DJ output at a new temp folder for this run. The setting is changed in
            // memory only, since Save is not called.
            Settings.Default.DJ = Path.Combine(Path.GetTempPath(), "DJ" + interno);

            using (var form = new frmDeclaracionJurada(subitems, acuerdo, new Camara { VersionDJ = "1.8.2.4" }, new List<CountryEntity>(), new List<Factura> { new Factura { Interno = interno, FACTURA = "A-0001" } }))
            {
                form.Show();
                // Lo que completa el usuario en la grilla de propiedades.
                form.DJ.Exportador.RazonSocial = "Exportadora SA";
                form.DJ.Exportador.Direccion = "Calle 1";
                form.DJ.Exportador.Pais = CountriesDJ.ARGENTINA;
                form.DJ.Lugar = "Buenos Aires";
                // Generating can raise message boxes. AceptandoMensajes confirms them so that the
                // click returns.
                Ventanas.AceptandoMensajes(() => Ventanas.Click(form, "btnGenerar"));

                Assert.True(File.Exists(form.XMLPath));
                var settings = new XmlReaderSettings { ValidationType = System.Xml.ValidationType.Schema };
                // The version in the schema file name matches the VersionDJ given to the Camara
                // above.
                settings.Schemas.Add(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dj_1.8.2.4.xsd"));
                // Any schema violation fails the test with the validator's message instead of
                // passing unnoticed.
                settings.ValidationEventHandler += (s, e) => Assert.Fail(e.Message);
                var xml = new XmlDocument();
                using (var r = XmlReader.Create(form.XMLPath, settings))
                    xml.Load(r);
                // The two Producto elements are one for each subitem. That count includes the
                // second subitem, which has no product rows of its own.
                Assert.Equal(2, xml.SelectNodes("/DJ/Productos/Producto").Count);
                // The XPath selects the product by the generated code. This proves that the plant
                // address came from the database row inserted for that article.
                Assert.Equal("Av. Siempreviva 742", xml.SelectSingleNode("/DJ/Productos/Producto[ProductoCodigo='" + articulo + "']/ProductoDomicilioPlantaIndustrial").InnerText);
                Assert.Equal("Placa", xml.SelectSingleNode("//ProductoMaterialesA/DJProductosProductoMaterialA/MaterialDenominacion").InnerText);
            }
        }
    }
}

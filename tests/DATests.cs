/*
 * Exercises the data-access helpers against a live database. Each test inserts rows with DBInsert,
 * changes or deletes them with DBUpdate or DBDelete, and reads them back through a DA class to
 * check the round trip. The constructor runs before every test, so each test starts connected
 * through the INTERNOS entry.
 */
using System;
using System.Linq;
using CertificadoOrigenDigitalDA;
using CertificadoOrigenDigitalDA.DA;
using CertificadoOrigenDigitalModel;
using CertificadoOrigenDigitalModel.Entidades;
using Xunit;

namespace CertificadoOrigenDigital.Tests
{
    /// <summary>
    /// Acceso a datos contra el MariaDB de db.sh, con la conexión INTERNOS del App.config del programa.
    /// Cada prueba usa claves nuevas, así no depende de lo que quedó de corridas anteriores.
    /// </summary>
    public class DATests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this connection check runs before every
        /// test. A failed connect fails the test here instead of inside a later query.
        /// </summary>
        public DATests()
        {
            Assert.True(AccesoDB.Conectar("INTERNOS"));
        }

        /// <summary>
        /// A GUID in format N has 32 hex characters and no dashes, so this yields a random
        /// 12-character key such as its first 12 of those 32.
        /// </summary>
        private static string Nuevo() => Guid.NewGuid().ToString("N").Substring(0, 12);

        [Fact]
        public void InsertaYActualizaUnExportadorPorSuIdentidad()
        {
            var exp = new Exporter { ExporterBusinessName = "Exportadora " + Nuevo(), ExporterCountry = CountriesCOD.ARGENTINA };
            // The generated identity comes back through id. It is then stored as a string in
            // IDExportador so that the update below targets the same row by that column.
            Assert.True(DBInsert.InsertEntityByAttributeGetID(exp, AccesoDB.Conn, typeof(Insertable), out decimal? id));
            Assert.NotNull(id);

            exp.IDExportador = id.ToString();
            exp.ExporterCity = "Rosario";
            // The update matches on the IDExportador column and its value. The read-back confirms
            // the changed city and also that the untouched name and country survived the update.
            Assert.True(DBUpdate.UpdateEntity(exp, AccesoDB.Conn, nameof(Exporter.IDExportador), exp.IDExportador));

            var leido = new ExporterDA().GetFromCOD(exp.IDExportador);
            Assert.Equal(exp.ExporterBusinessName, leido.ExporterBusinessName);
            Assert.Equal("Rosario", leido.ExporterCity);
            Assert.Equal(CountriesCOD.ARGENTINA, leido.ExporterCountry);
        }

        [Fact]
        public void DevuelveLosSubitemsDeUnInterno()
        {
            string interno = Nuevo(), otro = Nuevo();
            Assert.True(DBInsert.InsertEntity(new Subitem { Interno = interno, NroItem = 1, NCM = "8471.30", FOB = 10.5m }, AccesoDB.Conn));
            Assert.True(DBInsert.InsertEntity(new Subitem { Interno = interno, NroItem = 2, NCM = "8471.41", FOB = 3m }, AccesoDB.Conn));
            // This row belongs to a different interno, so it shows that the query filters by
            // interno instead of returning every subitem.
            Assert.True(DBInsert.InsertEntity(new Subitem { Interno = otro, NroItem = 1 }, AccesoDB.Conn));

            var subitems = new SubitemDA().GetAllFromCOD(interno);

            // The items are sorted because no row order is asserted for the query. FOB 10.5 + 3 =
            // 13.5 shows that only the two matching rows are summed.
            Assert.Equal(new[] { 1, 2 }, subitems.Select(x => x.NroItem).OrderBy(x => x));
            Assert.Equal(13.5m, subitems.Sum(x => x.FOB));
        }

        [Fact]
        public void BorraUnCOD()
        {
            var b = new BASE { Interno = Nuevo(), AgreementAcronym = AcronymsCOD.ACE18, FechaDeCreacion = DateTime.Now };
            Assert.True(DBInsert.InsertEntityByAttributeGetID(b, AccesoDB.Conn, typeof(Insertable), out decimal? id));
            // The lookup takes the new identity together with the name of the column to match,
            // here IDCOD.
            Assert.Equal(AcronymsCOD.ACE18, new CODBASEDA().GetFromCOD(id, nameof(BASE.IDCOD)).AgreementAcronym);

            Assert.True(DBDelete.DeleteEntity(b, AccesoDB.Conn, nameof(BASE.IDCOD), id.ToString()));

            // Once the row is deleted, the same lookup yields null rather than an empty entity.
            Assert.Null(new CODBASEDA().GetFromCOD(id, nameof(BASE.IDCOD)));
        }

        [Fact]
        public void ElNombreTSQLLlegaALaTablaDeMariaDB()
        {
            var norma = new DescripcionNormasOrigen { IDSintia = Nuevo(), REQUISITO = "Salto de partida" };
            Assert.True(DBInsert.InsertEntity(norma, AccesoDB.Conn));

            // The bracketed three-part table name is passed as is. The inserted row must come back
            // from it, so the name has to resolve to the MariaDB table.
            var normas = new DescripcionNormasOrigenDA().GetAllFromCOD("[VELVANOR].[dbo].COD_DescripcionNormasOrigen");

            Assert.Contains(normas, x => x.IDSintia == norma.IDSintia && x.REQUISITO == "Salto de partida");
        }
    }
}

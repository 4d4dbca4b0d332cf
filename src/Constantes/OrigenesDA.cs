/*
 * Builds the schema-qualified prefixes used to form full SQL table names, such as "[COD].[dbo].".
 * The second prefix takes its database name from the Initial Catalog key of the connection string.
 */
using System;
using System.Data.Common;
using System.Text;

namespace CertificadoOrigenDigital.Constantes
{
    public class OrigenesDA
    {
        public const String COD = "[COD].[dbo].";

        /// <summary>
        /// This is computed once, when the class is first used, so a later change to the connection
        /// string is not reflected.
        /// </summary>
        public static readonly String Velvanor = GetInitialCatalog();

        public static String GetInitialCatalog()
        {
            // Crea el StringBuilder con la ConnectionString de ENTITY
            var entityBuilder = new DbConnectionStringBuilder();
            entityBuilder.ConnectionString = CertificadoOrigenDigitalDA.DA.AccesoDB.Conn;
            
            String InitialCatalog = entityBuilder["Initial Catalog"] as String;

            return "[" + InitialCatalog + "].[dbo].";
        }
    }
}

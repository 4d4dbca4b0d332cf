using System;
using System.Configuration;
using CertificadoOrigenDigitalLib;
using MySqlConnector;

namespace CertificadoOrigenDigitalDA.DA
{
    public static class AccesoDB
    {
        /// <summary>Connection string en uso (la de Conectar).</summary>
        public static string Conn { get; set; }

        /// <summary>Prefijo T-SQL de la base del ERP, p. ej. "[VELVANOR].[dbo]." (lo fija el programa).</summary>
        public static string DBAlpha { get; set; }

        /// <summary>
        /// Toma la connection string con ese nombre del App.config y dice si se puede conectar.
        /// </summary>
        public static bool Conectar(string Nombre)
        {
            try
            {
                Conn = ConfigurationManager.ConnectionStrings[Nombre].ConnectionString;
                using (var cn = new MySqlConnection(Conn))
                    cn.Open();
                return true;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "Error al conectar a " + Nombre);
                return false;
            }
        }
    }
}

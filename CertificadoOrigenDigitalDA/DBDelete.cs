using System;
using CertificadoOrigenDigitalLib;
using MySqlConnector;

namespace CertificadoOrigenDigitalDA
{
    public static class DBDelete
    {
        /// <summary>
        /// Borra de la tabla de T las filas cuyo ConditionColumn vale ConditionValue (Entity puede ser null).
        /// </summary>
        public static bool DeleteEntity<T>(T Entity, string ConnectionString, string ConditionColumn, string ConditionValue)
        {
            try
            {
                using (var cn = new MySqlConnection(ConnectionString))
                {
                    cn.Open();
                    DBComun.Comando(cn, $"DELETE FROM {DBComun.Tabla(typeof(T))} WHERE `{ConditionColumn}` = @p0", ConditionValue).ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "Error al borrar de " + typeof(T).Name);
                return false;
            }
        }
    }
}

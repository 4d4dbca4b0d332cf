/*
 * Turns an entity into an UPDATE that sets every simple property except the condition columns and
 * filters on those columns. Set values are bound first and condition values after them, and the
 * single-column and GetID overloads lead to the array version. GetUpdateQuery instead writes
 * values as escaped literals, giving text that BulkUpdate runs together in one transaction. Errors
 * are logged and returned as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CertificadoOrigenDigitalLib;
using MySqlConnector;

namespace CertificadoOrigenDigitalDA
{
    /// <summary>
    /// Actualiza todas las columnas de una entidad salvo las de la condición (una o varias claves).
    /// </summary>
    public static class DBUpdate
    {
        public static bool UpdateEntity<T>(T Entity, string ConnectionString, string ConditionColumn, object ConditionValue)
            => UpdateEntity(Entity, ConnectionString, new[] { ConditionColumn }, new[] { ConditionValue });

        /// <summary>Identity es la clave de la fila actualizada, si es numérica.</summary>
        public static bool UpdateEntityGetID<T>(T Entity, string ConnectionString, string ConditionColumn, object ConditionValue, out decimal? Identity)
        {
            // Identity is taken from the condition value before the update runs, whatever the
            // update's outcome: 42 gives 42, while "A12" gives null.
            Identity = decimal.TryParse(Convert.ToString(ConditionValue), out decimal id) ? id : (decimal?)null;
            return UpdateEntity(Entity, ConnectionString, ConditionColumn, ConditionValue);
        }

        public static bool UpdateEntity<T>(T Entity, string ConnectionString, string[] ConditionColumns, object[] ConditionValues)
        {
            try
            {
                // Condition columns are matched case-insensitively, so they are only used in WHERE
                // and never set.
                var props = DBComun.Columnas(Entity.GetType()).Where(p => !ConditionColumns.Contains(p.Name, StringComparer.OrdinalIgnoreCase)).ToList();
                // Parameters are numbered in this order, so WHERE indices start at props.Count.
                // With properties A and B and condition IDCOD, the statement is SET `A` = @p0, `B`
                // = @p1 WHERE `IDCOD` = @p2.
                var valores = props.Select(p => p.GetValue(Entity, null)).Concat(ConditionValues).ToArray();
                string sql = $"UPDATE {DBComun.Tabla(Entity.GetType())} SET {string.Join(", ", props.Select((p, i) => $"`{p.Name}` = @p{i}"))} " +
                             $"WHERE {string.Join(" AND ", ConditionColumns.Select((c, i) => $"`{c}` = @p{props.Count + i}"))}";
                using (var cn = new MySqlConnection(ConnectionString))
                {
                    cn.Open();
                    DBComun.Comando(cn, sql, valores).ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "Error al actualizar " + Entity?.GetType().Name);
                return false;
            }
        }

        /// <summary>
        /// Consulta para BulkUpdate; los valores van escapados como literales porque la consulta viaja como texto.
        /// </summary>
        public static string GetUpdateQuery<T>(T Entity, string Column, string Value, string ConditionColumn, string ConditionValue)
            => $"UPDATE {DBComun.Tabla(typeof(T))} SET `{Column}` = {Literal(Value)} WHERE `{ConditionColumn}` = {Literal(ConditionValue)}";

        /// <summary>
        /// A null value becomes the unquoted keyword NULL; any other value is escaped and wrapped
        /// in single quotes.
        /// </summary>
        private static string Literal(string v) => v == null ? "NULL" : "'" + MySqlHelper.EscapeString(v) + "'";

        /// <summary>Ejecuta las consultas en una transacción: todas o ninguna.</summary>
        public static bool BulkUpdate(List<string> Queries, string ConnectionString)
        {
            try
            {
                using (var cn = new MySqlConnection(ConnectionString))
                {
                    cn.Open();
                    // If any query throws, Commit is never reached, and disposing the uncommitted
                    // transaction rolls back the earlier queries. An empty list commits nothing.
                    using (var tr = cn.BeginTransaction())
                    {
                        Queries.ForEach(q => new MySqlCommand(q, cn, tr).ExecuteNonQuery());
                        tr.Commit();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "Error en BulkUpdate");
                return false;
            }
        }
    }
}

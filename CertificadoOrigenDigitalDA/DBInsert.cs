/*
 * Builds an INSERT from an entity's simple writable properties, optionally only those carrying a
 * given attribute, and binds their values as @p0, @p1 and so on. All four public overloads lead to
 * Insertar, and the table and columns come from the entity's runtime type rather than T. Failures
 * are logged through Utils.setError and reported as false instead of thrown. InsertSelect copies
 * rows between two tables in a single statement.
 */
using System;
using System.Linq;
using CertificadoOrigenDigitalLib;
using MySqlConnector;

namespace CertificadoOrigenDigitalDA
{
    /// <summary>
    /// Inserta entidades por reflexión: todas sus columnas, o sólo las que llevan el atributo dado.
    /// Las variantes GetID devuelven la identidad generada (LAST_INSERT_ID).
    /// </summary>
    public static class DBInsert
    {
        public static bool InsertEntity<T>(T Entity, string ConnectionString) => Insertar(Entity, ConnectionString, null, out _);

        public static bool InsertEntityGetID<T>(T Entity, string ConnectionString, out decimal? Identity) => Insertar(Entity, ConnectionString, null, out Identity);

        /// <summary>
        /// U is the attribute type itself, for example typeof(Insertable), not an attribute
        /// instance.
        /// </summary>
        public static bool InsertEntityByAttribute<T, U>(T Entity, string ConnectionString, U Attribute) where U : Type
            => Insertar(Entity, ConnectionString, Attribute, out _);

        public static bool InsertEntityByAttributeGetID<T, U>(T Entity, string ConnectionString, U Attribute, out decimal? Identity) where U : Type
            => Insertar(Entity, ConnectionString, Attribute, out Identity);

        private static bool Insertar(object Entity, string ConnectionString, Type Atributo, out decimal? Identity)
        {
            Identity = null;
            try
            {
                // With Atributo null, every column property is inserted. With typeof(Insertable),
                // properties that lack the attribute, such as BASE.IDCOD, are left out of the
                // statement.
                var props = DBComun.Columnas(Entity.GetType()).Where(p => Atributo == null || System.Attribute.IsDefined(p, Atributo)).ToList();
                // The column list and the placeholders come from the same props list, so their
                // order matches the values array. For example, GoodsItemCode and GoodsItemName
                // give (`GoodsItemCode`, `GoodsItemName`) VALUES (@p0, @p1).
                string sql = $"INSERT INTO {DBComun.Tabla(Entity.GetType())} ({string.Join(", ", props.Select(p => "`" + p.Name + "`"))}) " +
                             $"VALUES ({string.Join(", ", props.Select((p, i) => "@p" + i))})";
                using (var cn = new MySqlConnection(ConnectionString))
                {
                    cn.Open();
                    var cmd = DBComun.Comando(cn, sql, props.Select(p => p.GetValue(Entity, null)).ToArray());
                    cmd.ExecuteNonQuery();
                    // A non-positive LastInsertedId means no generated key, and Identity stays
                    // null.
                    if (cmd.LastInsertedId > 0)
                        Identity = cmd.LastInsertedId;
                }
                return true;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "Error al insertar " + Entity.GetType().Name);
                return false;
            }
        }

        /// <summary>
        /// Copia a DBTo las filas de DBFrom cuyo ConditionColumnFrom no está aún en ConditionColumnTo.
        /// Las tablas pueden venir en T-SQL ("[COD].[dbo].Tabla").
        /// </summary>
        public static bool InsertSelect(string DBFrom, string DBTo, string ConnectionString, String ConditionColumnTo, String ConditionColumnFrom)
        {
            try
            {
                string desde = DBComun.Nombre(DBFrom), hacia = DBComun.Nombre(DBTo);
                using (var cn = new MySqlConnection(ConnectionString))
                {
                    cn.Open();
                    // NOT EXISTS makes a rerun copy only rows whose key is not yet in the target.
                    // An INSERT with no column list fed by SELECT f.* matches columns by position,
                    // so both tables need the same column layout.
                    DBComun.Comando(cn, $"INSERT INTO {hacia} SELECT f.* FROM {desde} f WHERE NOT EXISTS " +
                        $"(SELECT 1 FROM {hacia} t WHERE t.`{ConditionColumnTo}` = f.`{ConditionColumnFrom}`)").ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "Error en InsertSelect de " + DBFrom + " a " + DBTo);
                return false;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace CertificadoOrigenDigitalDA
{
    /// <summary>
    /// Mapeo entidad ↔ tabla de MariaDB. La tabla es el [Table] de la entidad: con Schema es la base
    /// (COD.BASE); sin Schema, la base de la conexión (el "Initial Catalog", p. ej. VELVANOR).
    /// Las columnas son las propiedades de tipo simple (texto, número, fecha, bool, enum).
    /// </summary>
    internal static class DBComun
    {
        public static string Tabla(Type t)
        {
            var a = t.GetCustomAttribute<TableAttribute>();
            return Nombre(a.Schema == null ? a.Name : a.Schema + "." + a.Name);
        }

        /// <summary>
        /// Nombre T-SQL a MariaDB: "[VELVANOR].[dbo].COD_DescripcionNormasOrigen" da `VELVANOR`.`COD_DescripcionNormasOrigen`.
        /// </summary>
        public static string Nombre(string tsql)
        {
            var partes = Regex.Replace(tsql.Replace("[", "").Replace("]", ""), @"\.dbo\.", ".", RegexOptions.IgnoreCase).Split('.');
            return string.Join(".", partes.Select(p => "`" + p.Trim() + "`"));
        }

        public static List<PropertyInfo> Columnas(Type t) =>
            t.GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0 && EsSimple(p.PropertyType)).ToList();

        private static bool EsSimple(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime);
        }

        /// <summary>Valor para un parámetro: los enum se guardan por nombre.</summary>
        public static object Valor(object v) => v == null ? DBNull.Value : v is Enum ? v.ToString() : v;

        public static MySqlCommand Comando(MySqlConnection cn, string sql, params object[] valores)
        {
            var cmd = new MySqlCommand(sql, cn);
            for (int i = 0; i < valores.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, Valor(valores[i]));
            return cmd;
        }

        /// <summary>Lee las filas de la consulta en entidades: cada columna va a la propiedad del mismo nombre.</summary>
        public static List<T> Leer<T>(string ConnectionString, string sql, params object[] valores) where T : new()
        {
            var props = Columnas(typeof(T)).ToDictionary(p => p.Name, StringComparer.OrdinalIgnoreCase);
            var lista = new List<T>();
            using (var cn = new MySqlConnection(ConnectionString))
            {
                cn.Open();
                using (var rd = Comando(cn, sql, valores).ExecuteReader())
                    while (rd.Read())
                    {
                        var e = new T();
                        for (int i = 0; i < rd.FieldCount; i++)
                            if (!rd.IsDBNull(i) && props.TryGetValue(rd.GetName(i), out var p))
                                p.SetValue(e, Convertir(rd.GetValue(i), p.PropertyType), null);
                        lista.Add(e);
                    }
            }
            return lista;
        }

        public static object Escalar(string ConnectionString, string sql, params object[] valores)
        {
            using (var cn = new MySqlConnection(ConnectionString))
            {
                cn.Open();
                return Comando(cn, sql, valores).ExecuteScalar();
            }
        }

        private static object Convertir(object v, Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t.IsEnum)
                return v is string s ? Enum.Parse(t, s, true) : Enum.ToObject(t, v);
            return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }
    }
}

using System.Collections.Generic;
using System.Linq;

namespace CertificadoOrigenDigitalDA.DA
{
    /// <summary>
    /// Lectura de una entidad por AccesoDB.Conn. Criterio es la columna por la que filtra
    /// GetAllFromCOD(criterio); Clave la que usa GetFromCOD(valor) sin columna.
    /// </summary>
    public class EntidadDA<T> where T : class, new()
    {
        protected readonly string Criterio, Clave;

        public EntidadDA(string Clave, string Criterio = null)
        {
            this.Clave = Clave;
            this.Criterio = Criterio;
        }

        protected string Tabla => DBComun.Tabla(typeof(T));

        protected virtual List<T> Leer(string sql, params object[] valores) => DBComun.Leer<T>(AccesoDB.Conn, sql, valores);

        public virtual List<T> GetAllFromCOD() => Leer($"SELECT * FROM {Tabla}");

        public virtual List<T> GetAllFromCOD(string criterio) => Leer($"SELECT * FROM {Tabla} WHERE `{Criterio}` = @p0", criterio);

        /// <summary>La entidad cuyo columna (o Clave) vale valor; null si no hay o valor es null.</summary>
        public T GetFromCOD(object valor, string columna = "")
        {
            if (valor == null) return null;
            return Leer($"SELECT * FROM {Tabla} WHERE `{(string.IsNullOrEmpty(columna) ? Clave : columna)}` = @p0 LIMIT 1", valor).FirstOrDefault();
        }
    }
}

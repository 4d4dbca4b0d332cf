/*
 * Shared helpers for the system's forms, built around one instance that callers create and reuse.
 * Lookups take a data-access object as dynamic, call its GetFromCOD or GetAllFromCOD at runtime,
 * log failures through Utils.setError and return null. Writes are thin wrappers over the static
 * DBInsert, DBUpdate and DBDelete helpers, and InsertIfNotExistsElseUpdate chains a lookup with
 * one of them. The rest handles UI work: parsing and building the "agreement - form" combo text,
 * opening files in the shell, clearing controls and checking fields, grid cells and
 * data-annotation attributes, where an empty string means valid.
 */
using CertificadoOrigenDigital.Auxiliares;
using CertificadoOrigenDigital.Constantes;
using CertificadoOrigenDigitalDA.DA;
using CertificadoOrigenDigitalLib;
using CertificadoOrigenDigitalModel.Entidades;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using System.IO.Compression;
using System.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using CertificadoOrigenDigitalDA;
using System.Linq.Expressions;

namespace CertificadoOrigenDigital.Auxiliares
{
    // Clase para agregar funcionalidad utilizable por cualquiera de los Forms del sistema.
    // En el caso de no ser suficiente la funcionalidad implementada en ésta clase,
    // dejarla disponible para ser utilizada por cualquier clase creada en el sistema.
    public class AuxiliaresForms
    {
        public List<CountryEntity> Countries { get; set; }
        public List<Importer> Importers { get; set; }
        public List<Consignee> Consignees { get; set; }
        public List<Subitem> Subitems { get; set; }
        public List<Representative> Representatives { get; set; }
        public List<Exporter> Exporters { get; set; }
        public List<Producer> Producers { get; set; }
        public List<ThirdOp> ThirdOPs { get; set; }
        /// <summary>
        /// Cache of form/agreement/country rows, loaded on the first CocinaHomologados call and
        /// reused afterwards; nothing in this class reloads it.
        /// </summary>
        private List<FormAcuerdoPais> FAC { get; set; }
        public List<caratula> Caratulas { get; set; }

        //Métodos genericos sobre Entidades de la DA

        public List<T> GetEntityList<T>(dynamic EntityDA, T EntityModel, string Criteria = "") where T : class
        {
            try
            {
                // Entities is dynamic, so the GetAllFromCOD overload is picked at runtime, and a
                // blank or whitespace Criteria uses the one without arguments.
                dynamic Entities;
                if (String.IsNullOrWhiteSpace(Criteria))
                    Entities = EntityDA.GetAllFromCOD();
                else
                    Entities = EntityDA.GetAllFromCOD(Criteria);
                // Only a List<T> is returned; a null or differently typed result falls through to
                // null, so callers can't tell it apart from a logged error. EntityModel only names
                // the type in the error message.
                if (Entities is List<T>)
                    return Entities;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "Error al obtener List<" + EntityModel.GetType().Name + ">");
            }
            return null;
        }

        public T GetEntity<T>(dynamic EntityDA, T EntityModel, object IDValue) where T : class
        {
            try
            {
                // If EntityDA has no GetFromCOD that fits, the runtime binder throws, and the
                // catch below turns that into a logged error and a null result.
                dynamic Entity = EntityDA.GetFromCOD(IDValue);
                if (Entity is T)
                    return Entity;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "Error al obtener " + EntityModel.GetType().Name);
            }
            return null;
        }

        public T GetEntity<T>(dynamic EntityDA, T EntityModel, object[] IDValues) where T : class
        {
            try
            {
                // Composite-key lookup: the array is handed to GetFromCOD as one argument.
                dynamic Entity = EntityDA.GetFromCOD(IDValues);
                if (Entity is T)
                    return Entity;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "Error al obtener " + EntityModel.GetType().Name);
            }
            return null;
        }

        /// <summary>
        /// A call with only an ID binds to the single-ID overload above, because C# prefers
        /// candidates that need no default arguments, so this one runs only when IDColumn is given.
        /// </summary>
        public T GetEntity<T>(dynamic EntityDA, T EntityModel, object IDValue, string IDColumn = "") where T : class
        {
            try
            {
                dynamic Entity = EntityDA.GetFromCOD(IDValue, IDColumn);
                if (Entity is T)
                    return Entity;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "Error al obtener " + EntityModel.GetType().Name);
            }
            return null;
        }

        // Utilizados en VAgregarCertificado para cargar formulario y acuerdo desde el combo de Formularios/Acuerdos/Países.
        public Tuple<Formulario, Agreement> GetFormularioAndAgreement(String acuerdoFormulario)
        {
            Utils.Loguear("Obteniendo nombre del formulario y acuerdo seleccionados.", "");
            // Splits text built as agreement + " - " + form at the first dash. For "ABC - Form 1"
            // the dash is at 4, the agreement is Substring(0, 3) = "ABC", index becomes 6,
            // skipping "- ", and the form is Substring(6, 6) = "Form 1". Text without a dash makes
            // Substring throw.
            int index = acuerdoFormulario.IndexOf("-");
            String acuerdo = acuerdoFormulario.Substring(0, index - 1);
            index += 2;
            String nombreFormulario = acuerdoFormulario.Substring(index, acuerdoFormulario.Length - index);
            Formulario FormularioElegido = new FormularioDA().GetFromCOD(nombreFormulario);

            AcronymsCOD Acuerdo;
            // The TryParse result is ignored; on a name that doesn't parse, Acuerdo keeps the
            // enum's default value and that is what gets looked up.
            Enum.TryParse(acuerdo, out Acuerdo);
            Agreement AcuerdoElegido = new AgreementDA().GetFromCOD(Acuerdo);
            return Tuple.Create(FormularioElegido, AcuerdoElegido);
        }

        //Métodos genericos sobre la BD

        public bool InsertSelect(string DBFrom, string DBTo, string ConnectionString, String ConditionColumnTo, String ConditionColumnFrom)
        {
            return DBInsert.InsertSelect(DBFrom, DBTo, ConnectionString, ConditionColumnTo, ConditionColumnFrom);
        }

        /// <summary>
        /// The GetID variants return the new row's identity through Identity; every wrapper here
        /// just forwards to DBInsert.
        /// </summary>
        public bool InsertEntity<T>(T Entity, string ConnectionString, out decimal? Identity)
        {
            return DBInsert.InsertEntityGetID<T>(Entity, ConnectionString, out Identity);
        }

        public bool InsertEntity<T>(T Entity, string ConnectionString)
        {
            return DBInsert.InsertEntity<T>(Entity, ConnectionString);
        }

        /// <summary>
        /// U is constrained to Type, so Attribute is a Type object that DBInsert receives
        /// unchanged.
        /// </summary>
        public bool InsertEntityByAttribute<T, U>(T Entity, string ConnectionString, U Attribute, out decimal? Identity) where U : Type
        {
            return DBInsert.InsertEntityByAttributeGetID<T, U>(Entity, ConnectionString, Attribute, out Identity);
        }

        public bool InsertEntityByAttribute<T, U>(T Entity, string ConnectionString, U Attribute) where U : Type
        {
            return DBInsert.InsertEntityByAttribute<T, U>(Entity, ConnectionString, Attribute);
        }

        public Tuple<bool, bool> InsertIfNotExistsElseUpdate<T, U>(dynamic EntityDA, T Entity, string ConnectionString, object IDValue, string IDColumn, U Attribute, out decimal? Identity) where U : Type
        {
            Identity = null;
            // The first item of the result is true when an insert succeeded, and the second is
            // true when an update succeeded. At most one of them can be true. The lookup is not
            // wrapped in GetEntity, so a database error reaches the caller instead of becoming an
            // insert.
            if (!(EntityDA.GetFromCOD(IDValue, IDColumn) is T))
                return Tuple.Create(InsertEntityByAttribute(Entity, ConnectionString, Attribute, out Identity), false);
            else
                return Tuple.Create(false, UpdateEntity(Entity, ConnectionString, IDColumn, IDValue));
        }

        /// <summary>
        /// Unlike the single-ID overloads, the lookup goes through GetEntity, so a lookup error is
        /// logged, becomes null and leads to an insert. IDColumns and IDValues are matched by
        /// position in the update.
        /// </summary>
        public Tuple<bool, bool> InsertIfNotExistsElseUpdate<T, U>(dynamic EntityDA, T Entity, string ConnectionString, object[] IDValues, String[] IDColumns, U Attribute) where U : Type
        {
            if (GetEntity(EntityDA, Entity, IDValues) == null)
                return Tuple.Create(InsertEntityByAttribute(Entity, ConnectionString, Attribute), false);
            else
                return Tuple.Create(false, UpdateEntity(Entity, ConnectionString, IDColumns, IDValues));
        }

        /// <summary>
        /// Same as the first overload without returning an identity; the lookup is not wrapped, so
        /// its errors reach the caller.
        /// </summary>
        public Tuple<bool, bool> InsertIfNotExistsElseUpdate<T, U>(dynamic EntityDA, T Entity, string ConnectionString, object IDValue, string IDColumn, U Attribute) where U : Type
        {
            if (!(EntityDA.GetFromCOD(IDValue, IDColumn) is T))
                return Tuple.Create(InsertEntityByAttribute(Entity, ConnectionString, Attribute), false);
            else
                return Tuple.Create(false, UpdateEntity(Entity, ConnectionString, IDColumn, IDValue));
        }

        public bool UpdateEntity<T>(T Entity, string ConnectionString, string ConditionColumn, object ConditionValue)
        {
            return DBUpdate.UpdateEntity<T>(Entity, ConnectionString, ConditionColumn, ConditionValue);
        }

        public bool UpdateEntity<T>(T Entity, string ConnectionString, string[] ConditionColumns, object[] ConditionValues)
        {
            return DBUpdate.UpdateEntity<T>(Entity, ConnectionString, ConditionColumns, ConditionValues);
        }

        /// <summary>
        /// Like the first UpdateEntity, but also returns an identity reported by DBUpdate.
        /// </summary>
        public bool UpdateEntity<T>(T Entity, string ConnectionString, string ConditionColumn, object ConditionValue, out decimal? Identity)
        {
            return DBUpdate.UpdateEntityGetID<T>(Entity, ConnectionString, ConditionColumn, ConditionValue, out Identity);
        }

        /// <summary>
        /// The condition value is a string here, while the update wrappers take object.
        /// </summary>
        public bool DeleteEntity<T>(T Entity, string ConnectionString, string ConditionColumn, string ConditionValue)
        {
            return DBDelete.DeleteEntity<T>(Entity, ConnectionString, ConditionColumn, ConditionValue);
        }

        /// <summary>
        /// Only builds the query text; BulkUpdate runs a list of such strings on one connection
        /// string.
        /// </summary>
        public string GetUpdateQuery<T>(T Entity, string Column, string Value, string ConditionColumn, string ConditionValue)
        {
            return DBUpdate.GetUpdateQuery(Entity, Column, Value, ConditionColumn, ConditionValue);
        }

        public bool BulkUpdate(List<string> Queries, string ConnectionString)
        {
            return DBUpdate.BulkUpdate(Queries, ConnectionString);
        }

        public String URLOrDefault(TextBox Box, String Default = "http://url.com")
        {
            if (Box.Text == "http://")
                return Default;
            return Box.Text;
        }

        public void OpenFolder(string FilePath)
        {

            Utils.Loguear("Intentando abrir carpeta " + FilePath, "");
            try
            {
                // explorer.exe with /select opens the containing folder with the file highlighted.
                // Because File.Exists is false for a directory, a folder path gets the error
                // dialog.
                if (File.Exists(FilePath))
                    Process.Start(new ProcessStartInfo()
                    {
                        FileName = "explorer.exe",
                        Arguments = "/select, \"" + FilePath
                    }); //lo vuelve el directorio destino 
                else
                    new frmMessageBox(MessageBoxButtons.OKCancel, "No se pudo acceder al directorio: " + FilePath, "Error al abrir ruta de salida", false, false).ShowDialog();
            }
            catch (Exception ex)
            {
                // The dialog is shown before the error is logged, so the log entry is written only
                // after the user closes it.
                new frmMessageBox(MessageBoxButtons.OKCancel, "No se pudo acceder al directorio: " + FilePath, "Error al abrir ruta de salida", false, false).ShowDialog();
                Utils.setError(ex, "");
            }
        }

        public void OpenFile(string FilePath)
        {
            Utils.Loguear("Intentando abrir " + FilePath, "");
            try
            {
                // Process.Start with a path opens the file in the application the shell associates
                // with it.
                if (File.Exists(FilePath))
                    Process.Start(FilePath);
                else
                    new frmMessageBox(MessageBoxButtons.OKCancel, "No se pudo acceder al directorio: " + FilePath, "Error al abrir ruta de salida", false, false).ShowDialog();
            }
            catch (Exception ex)
            {
                new frmMessageBox(MessageBoxButtons.OKCancel, "No se pudo acceder al directorio: " + FilePath, "Error al abrir ruta de salida", false, false).ShowDialog();
                Utils.setError(ex, "");
            }
        }

        //Métodos genericos sobre el negocio
        
        // Agregar información de formularios/acuerdos/paises. Se llama en la respuesta del InitRequest.
        // Tener en cuenta: También existe en la BD (con el chequeo de que exista el acuerdo y formulario)
        // por lo que sólo chequear que se manden bien los datos.
        public List<CountryEntity> CocinaHomologados(List<CountryEntity> countries)
        {
            Utils.Loguear("Relacionando formularios/acuerdos/países.", "");
            // Filled on first use only, so rows added to the database later are not seen by this
            // instance.
            if (FAC == null)
                FAC = FormularioDA.GetFormAcuerdoPais();
            foreach (var pais in countries)
            {
                // ToList returns an empty list, never null, so a country with no matches gets
                // nothing added.
                List<FormAcuerdoPais> FormAcuerdoPaisRelativos = FAC.Where(x => x.Countries.Contains(pais.Country)).ToList();
                if (FormAcuerdoPaisRelativos != null)
                {
                    // Forms and agreements are appended in the same order, keeping index i paired;
                    // ConcatFormulariosAcuerdos depends on this. Calling this twice on the same
                    // countries appends the pairs again.
                    pais.Forms.AddRange(FormAcuerdoPaisRelativos.Select(x => x.Form).ToList());
                    pais.Agrements.AddRange(FormAcuerdoPaisRelativos.Select(x => x.Agreement).ToList());
                }
            }
            return countries;
        }

        public string GetRequiredErrorMsg(string field)
        {
            return "El campo " + field + " es requerido";
        }

        public void BlanqueaTextBoxes(IEnumerable<Control> controles)
        {
            if (controles == null)
                return;
            // Clears Text on any control type, not only text boxes.
            controles.ToList().ForEach(x => x.Text = "");
        }

        public string EmailValidation(Control field)
        {
            // Empty input counts as valid here; required fields also need NotEmptyValidation. A
            // non-empty return is the error message.
            if (string.IsNullOrWhiteSpace(field.Text))
                return string.Empty;

            // The placeholder address is rejected even if it matches the pattern.
            if (!RegExp.Email.IsMatch(field.Text) || field.Text == "email@ejemplo.org")
                return "Correo inválido. Ej.: correo@ejemplo.com";

            return string.Empty;
        }

        public string URLValidation(Control field)
        {
            if (string.IsNullOrWhiteSpace(field.Text))
                return string.Empty;

            if (!RegExp.URL.IsMatch(field.Text) || field.Text == "http://")
                return "URL inválida. Ej.: http://www.ejemplo.com";

            return string.Empty;
        }

        public string PhoneValidation(Control field, String FieldName)
        {
            if (string.IsNullOrWhiteSpace(field.Text))
                return string.Empty;

            if (!RegExp.PhoneFax.IsMatch(field.Text))
                return "El formato del número de " + FieldName + " no es válido. Ejemplo: 12345678";

            return string.Empty;
        }

        /// <summary>
        /// field is dynamic, so any object with a Text property works; one without it throws at
        /// runtime.
        /// </summary>
        public string NotEmptyValidation(dynamic field, String DisplayName)
        {
            if (string.IsNullOrWhiteSpace(field.Text))
                return "El campo " + DisplayName + " es requerido";
            return string.Empty;
        }

        public void ValidateMaterialesGrid(GridView grid, List<string> Errors)
        {
            grid.Columns.ToList().ForEach(x =>
            {
                // Every row of the column is checked (row 0 always); the first error marks the
                // column and ends its check.
                int currentRow = 0;
                do
                {
                    object value = grid.GetRowCellValue(currentRow, x);
                    if (value == null)
                    {
                        grid.SetColumnError(x, "El campo es requerido");
                        // The column is formatted with its own ToString in the message.
                        Errors.Add(string.Format("El campo {0} es requerido", x));
                        return;
                    }
                    else if (value.ToString() == "")
                    {
                        grid.SetColumnError(x, "El campo es requerido");
                        Errors.Add(string.Format("El campo {0} es requerido", x));
                        return;
                    }
                    else
                    {
                        // A valid cell clears the column error, so a column ends marked only if a
                        // later row fails. For values "5" then "0", row 0 clears and row 1 sets
                        // "debe ser mayor que 0".
                        decimal dec;
                        // Values that parse as a decimal of zero or less are rejected. Non-numeric
                        // text passes.
                        if (Decimal.TryParse(value.ToString(), out dec) && dec <= 0)
                        {
                            grid.SetColumnError(x, "El campo debe ser mayor que 0");
                            Errors.Add(string.Format("El campo {0} debe ser mayor que 0", x));
                            return;
                        }
                        else
                            grid.SetColumnError(x, null);
                    }
                    // The return statements leave only this column's lambda; the other columns are
                    // still checked.
                    currentRow++;
                } while (currentRow < grid.RowCount);
            });
        }

        public List<String> ConcatFormulariosAcuerdos(CountryEntity country)
        {
            try
            {
                // If CheckNullArgs throws, the error is logged and null is returned instead of a
                // list.
                GeneralUtils.CheckNullArgs(country);
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "");
                return null;
            }
            
            var forms = country.Forms;
            var agreements = country.Agrements;
            
            List<string> FormulariosAcuerdos = new List<string>();

            // The loop runs over forms.Count and reads agreements by the same index, so Agrements
            // must hold at least as many entries. Each string is in the format
            // GetFormularioAndAgreement parses.
            for (int i = 0; i < forms.Count; i++)
                FormulariosAcuerdos.Add(agreements[i] + " - " + forms[i]);

            return FormulariosAcuerdos;
        }

        public bool EsValidUrl(string url)
        {
            return RegExp.URL.IsMatch(url);
        }

        // KeyPress: deja escribir sólo dígitos (y teclas de control) en el TextBox.
        public void CheckOnlyIntegerTextBox(object sender, KeyPressEventArgs e)
        {
            // Setting Handled suppresses the character, while control keys such as Backspace pass.
            // Pasted text doesn't arrive as KeyPress characters and is not checked here.
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
        }

        public bool NotNegativeNumber(long number)
        {
            // Zero counts as not negative and passes.
            if (number < 0)
                return false;
            return true;
        }

        public IEnumerable<string> ValidateModel(object o)
        {
            // Evaluation is deferred: attributes are checked each time the result is enumerated.
            // Only property-level ValidationAttribute instances are used, and ErrorMessage is null
            // for an attribute with no message set.
            return TypeDescriptor.GetProperties(o.GetType()).Cast<PropertyDescriptor>()
                .SelectMany(pd => pd.Attributes.OfType<ValidationAttribute>()
                .Where(va => !va.IsValid(pd.GetValue(o))))
                .Select(xx => xx.ErrorMessage);
        }

        public List<IEnumerable<string>> ValidateModel(List<object> o)
        {
            // One entry per object, in input order, each deferred like the single-object overload;
            // a valid object yields an empty sequence.
            List<IEnumerable<string>> Errors = new List<IEnumerable<string>>();
            o.ForEach(x =>
            {
                Errors.Add(TypeDescriptor.GetProperties(x.GetType()).Cast<PropertyDescriptor>()
                .SelectMany(pd => pd.Attributes.OfType<ValidationAttribute>()
                .Where(va => !va.IsValid(pd.GetValue(x))))
                .Select(xx => xx.ErrorMessage));
            });
            return Errors;
        }
    }
}

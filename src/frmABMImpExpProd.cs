using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CertificadoOrigenDigitalModel;
using CertificadoOrigenDigitalModel.Entidades;
using CertificadoOrigenDigitalDA.DA;
using CertificadoOrigenDigital.Auxiliares;
using DevExpress.XtraGrid.Columns;

namespace CertificadoOrigenDigital
{
    // ABM de Importadores, Exportadores y Productores, según el Text que fija quien lo abre.
    // frmThirdOp y frmConsignatarios heredan de éste y sólo cambian la entidad (SetEntidad).
    public partial class frmABMImpExpProd : Form
    {
        protected AuxiliaresForms Aux;
        private AuxValidator AuxValid;

        public List<string> Errors { get; set; } = new List<string>();
        public IList Entities { get; set; }
        public FormularioPost PostForm { get; set; }

        private Type Tipo;
        private string IDColumn;
        private IList PostList;

        // Etiquetas de los campos según el final del nombre de la propiedad.
        private static readonly Dictionary<string, string> Etiquetas = new Dictionary<string, string>
        {
            { "BusinessName", "Razón social" }, { "TaxIdentification", "Identificación tributaria" }, { "Address", "Dirección" },
            { "City", "Ciudad" }, { "Locality", "Localidad" }, { "Country", "País" }, { "Telephone", "Teléfono" }, { "Fax", "Fax" },
            { "Email", "Email" }, { "URL", "URL" }, { "Confidenciality", "Confidencialidad" }, { "Exporter", "Exportador (MISMO/DIFERENTE)" },
            { "InvoiceNo", "Nº de factura" }, { "InvoiceDate", "Fecha de factura" }, { "Statement", "Declaración (1/0)" }
        };

        public frmABMImpExpProd()
        {
            InitializeComponent();
        }

        public frmABMImpExpProd(FormularioPost formulario) : this()
        {
            PostForm = formulario;
        }

        // Entidad que administra el form según su Text (Importadores si no se fijó otro).
        protected virtual void SetEntidad()
        {
            if (Text == "Exportadores")
                Set<Exporter>(new ExporterDA(), "IDExportador", PostForm?.Exporters);
            else if (Text == "Productores")
                Set<Producer>(new ProducerDA(), "IDProductor", PostForm?.Producers);
            else
                Set<Importer>(new ImporterDA(), "IDImportador", PostForm?.Importers);
        }

        protected void Set<T>(object DA, string IDColumn, IList PostList) where T : class, new()
        {
            Tipo = typeof(T);
            this.IDColumn = IDColumn;
            this.PostList = PostList;
            // A null result becomes an empty List<T>, so the grid binding and Entities.Add never
            // get null.
            Entities = Aux.GetEntityList<T>(DA, new T(), "") ?? new List<T>();
        }

        private static string Etiqueta(string Propiedad)
        {
            // The first key that ends the property name wins, e.g. "ExporterBusinessName" gives
            // "Razón social". With no match the pair is the default one, its Value is null, and
            // the property name itself is shown.
            return Etiquetas.FirstOrDefault(x => Propiedad.EndsWith(x.Key)).Value ?? Propiedad;
        }

        private void frmABMImpExpProd_Load(object sender, EventArgs e)
        {
            // Aux has to exist before SetEntidad, which uses it to load Entities. Tipo and
            // IDColumn, also set there, are needed by everything below.
            Aux = new AuxiliaresForms();
            AuxValid = new AuxValidator(Errors, errorsProvider);
            SetEntidad();
            lblTitle.Text = Text;

            // Un campo por propiedad insertable, en su fila: combo para el país, texto para el resto.
            int fila = 0;
            foreach (PropertyInfo p in Tipo.GetProperties().Where(x => x.IsDefined(typeof(Insertable)) && x.Name != "IDCOD"))
            {
                tblCampos.Controls.Add(new Label { Text = Etiqueta(p.Name), AutoSize = true }, 0, fila);
                if (p.PropertyType.IsEnum)
                {
                    var combo = new ComboBox { Name = "cbo" + p.Name, DropDownStyle = ComboBoxStyle.DropDownList, Width = 275 };
                    combo.Items.AddRange(Enum.GetValues(p.PropertyType).Cast<object>().ToArray());
                    // Index 0 requires the enum to have at least one value.
                    combo.SelectedIndex = 0;
                    tblCampos.Controls.Add(combo, 1, fila++);
                }
                else
                    tblCampos.Controls.Add(new CustomTextBox { Name = "txt" + p.Name, DisplayName = Etiqueta(p.Name), Width = 275 }, 1, fila++);
            }

            gridControlModificar.DataSource = Entities;
            foreach (GridColumn c in gridViewModificar.Columns)
                c.Caption = c.FieldName == IDColumn ? "ID" : Etiqueta(c.FieldName);
            // IDColumn must name a grid column, or the indexer returns null and this line throws.
            gridViewModificar.Columns[IDColumn].OptionsColumn.AllowEdit = false;
            if (gridViewModificar.Columns["IDCOD"] != null)
                gridViewModificar.Columns["IDCOD"].Visible = false;

            // Se abre en la grilla (Modificar).
            tabCtrl.SelectedIndex = 1;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            labelErrors.Text = "";
            // The list is cleared in place rather than replaced, because Load handed this same
            // instance to AuxValidator, which adds its messages to it.
            Errors.Clear();
            // First throws unless the entity has an insertable, non-enum property whose name ends
            // in "BusinessName".
            var razonSocial = tblCampos.Controls.OfType<CustomTextBox>().First(x => x.Name.EndsWith("BusinessName"));
            AuxValid.NotEmptyValidation(razonSocial, razonSocial.DisplayName);
            if (Errors.Any())
            {
                groupValidación.Visible = true;
                Errors.ForEach(x => labelErrors.Text += x + "\n");
                return;
            }

            object entity = Activator.CreateInstance(Tipo);
            foreach (Control c in tblCampos.Controls)
                Tipo.GetProperty(c.Name.Length > 3 ? c.Name.Substring(3) : c.Name)?.SetValue(entity, c is ComboBox combo ? combo.SelectedItem : c.Text);

            decimal? id;
            if (Aux.InsertEntityByAttribute((dynamic)entity, AccesoDB.Conn, typeof(Insertable), out id))
            {
                // La identidad nueva va como texto salvo en Productores (IDProductor es decimal?).
                PropertyInfo idProp = Tipo.GetProperty(IDColumn);
                idProp.SetValue(entity, idProp.PropertyType == typeof(string) ? id?.ToString() : (object)id);
                Entities.Add(entity);
                // PostList is null when the form was opened without a FormularioPost. The new
                // entity then goes only to Entities.
                PostList?.Add(entity);
                gridControlModificar.RefreshDataSource();
                // Only text boxes are blanked; combos keep their last selection.
                Aux.BlanqueaTextBoxes(tblCampos.Controls.OfType<CustomTextBox>());
                AuxMessages.ConfirmInsert();
                tabCtrl.SelectedIndex = 1;
            }
            else
            {
                AuxMessages.ReportError(ErrorsEnum.GenericNotFatal, "");
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            tabCtrl.SelectedIndex = 0;
        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            if (gridViewModificar.SelectedRowsCount == 0 || AuxMessages.Delete() == DialogResult.Cancel)
                return;

            // Se borran de la BD antes de quitarse de la grilla.
            foreach (int row in gridViewModificar.GetSelectedRows())
            {
                dynamic entity = gridViewModificar.GetRow(row);
                // An entity whose ID is null is deleted with a null key.
                Aux.DeleteEntity(entity, AccesoDB.Conn, IDColumn, Tipo.GetProperty(IDColumn).GetValue(entity)?.ToString());
            }
            gridViewModificar.DeleteSelectedRows();
        }

        private void gridViewModificar_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // La grilla está enlazada a Entities, así que la entidad ya tiene el valor editado.
            dynamic entity = gridViewModificar.GetRow(e.RowHandle);
            Aux.UpdateEntity(entity, AccesoDB.Conn, IDColumn, Tipo.GetProperty(IDColumn).GetValue(entity));
        }
    }
}

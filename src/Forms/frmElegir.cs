using System.Windows.Forms;

namespace CertificadoOrigenDigital.Forms
{
    // Diálogo para elegir un elemento de una lista; Aceptar con un elemento elegido cierra con OK.
    public class frmElegir : Form
    {
        protected ListBox lista = new ListBox { Dock = DockStyle.Fill };

        public frmElegir(string title, object items, string displayMember) : this(title, null)
        {
            lista.DisplayMember = displayMember;
            lista.DataSource = items;
        }

        // vista: el control que muestra los elementos (la lista si es null).
        protected frmElegir(string title, Control vista)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(360, 260);
            var ok = new Button { Text = "Aceptar", Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "Cancelar", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                if (Elegido == null) return;
                Aceptar();
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { vista ?? lista, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        protected virtual object Elegido => lista.SelectedItem;

        protected virtual void Aceptar() { }
    }
}

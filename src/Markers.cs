using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CertificadoOrigenDigital
{
    /// <summary>
    /// Marcadores: mensajes con imagen opcional que se muestran sobre un formulario junto a un control.
    /// </summary>
    public class Markers : Component
    {
        private readonly Dictionary<string, Label> marcas = new Dictionary<string, Label>();

        private Label Marca(string key)
        {
            if (!marcas.TryGetValue(key, out Label l))
                marcas[key] = l = new Label { Name = key, AutoSize = true, ImageAlign = ContentAlignment.MiddleLeft, BackColor = Color.LightYellow };
            return l;
        }

        public void SetImage(string key, Image image) => Marca(key).Image = image;

        public void SetText(string key, string text) => Marca(key).Text = text;

        /// <summary>
        /// Muestra la marca en form, desplazada offset (offsetMaximizado si form está maximizado)
        /// desde el control llamado controlName, o desde el origen del formulario si no existe.
        /// </summary>
        public void ShowMarkerOnFormRelativeToControl(string key, Form form, string controlName, Point offset, Point offsetMaximizado)
        {
            Label l = Marca(key);
            Control c = form.Controls.Find(controlName, true).FirstOrDefault();
            Point p = c == null ? Point.Empty : form.PointToClient(c.Parent.PointToScreen(c.Location));
            Point d = form.WindowState == FormWindowState.Maximized ? offsetMaximizado : offset;
            p.Offset(d.X, d.Y);
            form.Controls.Add(l);
            l.Location = new Point(System.Math.Max(p.X, 0), System.Math.Max(p.Y, 0));
            l.BringToFront();
        }
    }
}

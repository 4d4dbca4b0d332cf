using CertificadoOrigenDigitalModel.Entidades;
using System;
using System.Windows.Forms;

namespace CertificadoOrigenDigital.Auxiliares
{
  public static class AuxSugar
  {
    public static void DefaultURL(System.Object sender, System.EventArgs e)
    {
      TextBox txt = (TextBox)sender;
      if (!string.IsNullOrWhiteSpace(txt.Text)) return;
      txt.Text = "http://";
      // Puts the caret after the prefix so the user keeps typing from there.
      txt.SelectionStart = txt.Text.Length;
    }
  }
}

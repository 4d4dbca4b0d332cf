using System;
using System.Windows.Forms;

namespace CertificadoOrigenDigital
{
    /// <summary>
    /// Clase auxiliar que contiene métodos para mostrar
    /// distintos tipos de mensajes por medio de frmMessageBox,
    /// así para no tener que estar creando o refiriendo el
    /// objeto en los forms para usarlo.
    /// </summary>
    public static class AuxMessages
    {

        /// <summary>
        /// Muestra un mensaje y cierra la aplicación sin otra opción. 
        /// Pensado para errores catastróficos.
        /// </summary>
        /// <param name="ErrorMessage">El mensaje a mostrar</param>
        public static void TerminateApp(string ErrorMessage)
        {

            // The result is checked against OK only, so any other way of closing the dialog leaves
            // the application running.
            DialogResult resOk;
            using (var msgBox = new frmMessageBox(MessageBoxButtons.OK, ErrorMessage, "Error fatal", true, false))
                resOk = msgBox.ShowDialog();

            //Si se clickea OK, se cierra la aplicación. Nada si se cancela.
            if (resOk == DialogResult.OK)
            {
                // Application.Exit returns to the caller, which keeps running until the message
                // loop ends, so code after a TerminateApp call still executes.
                Application.Exit();
            }
        }

        /// <summary>
        /// Shows the error with OK and Cancel; the caller decides what to do from the answer.
        /// </summary>
        public static DialogResult ShowErrorOKCancel(string ErrorMessage)
        {

            using (var msgBox = new frmMessageBox(MessageBoxButtons.OKCancel, ErrorMessage, "Error", true, false))
                return msgBox.ShowDialog();

        }

        public static DialogResult ConfirmInsert()
        {
            using (var msgBox = new frmMessageBox(MessageBoxButtons.OK, "Registro guardado.", "Aviso", false, false))
                return msgBox.ShowDialog();
        }

        public static DialogResult ConfirmDelete()
        {
            using (var msgBox = new frmMessageBox(MessageBoxButtons.OK, "Registro eliminado.", "Aviso", false, false))
                return msgBox.ShowDialog();
        }

        public static DialogResult ConfirmUpdate()
        {
            using (var msgBox = new frmMessageBox(MessageBoxButtons.OK, "Registro actualizado.", "Aviso", false, false))
                return msgBox.ShowDialog();
        }
        
        public static DialogResult Delete()
        {
            using (var msgBox = new frmMessageBox(MessageBoxButtons.OKCancel, "El registro se eliminará definitivamente.", "Confirmación", false, false))
                return msgBox.ShowDialog();
        }

        public static DialogResult ConvertirFOB()
        {
            using (var msg = new frmMessageBox(MessageBoxButtons.OKCancel, "La moneda del monto FOB no es dólar, ¿desea convertirla?", "Aviso", false, false))
                return msg.ShowDialog();
        }

        /// <summary>
        /// ExceptionMsg is used only by the Exception case. Values not listed show nothing.
        /// </summary>
        public static void ReportError(ErrorsEnum error, string ExceptionMsg = "")
        {
            switch(error)
            {
                case ErrorsEnum.NoSubitems:
                    TerminateApp("No se encontraron subítems. Imposible continuar.");
                    break;
                case ErrorsEnum.Generic:
                    TerminateApp("Ha ocurrido un error inesperado.");
                    break;
                // This is the only listed error that never calls Application.Exit.
                case ErrorsEnum.GenericNotFatal:
                    using (var msg = new frmMessageBox(MessageBoxButtons.OK, "Ha ocurrido un error inesperado", "Error", false, false))
                        msg.ShowDialog();
                    break;
                // The OK/Cancel answer is discarded here, so this case and Exception never close
                // the application from this method.
                case ErrorsEnum.EstadoMerc:
                    ShowErrorOKCancel("No hay artículos cuyo estado sea 1 (NUEVO SIN USO ARGENTINA)");
                    break;
                case ErrorsEnum.NoDestino:
                    TerminateApp("El interno seleccionado no tiene un país de destino.");
                    break;
                case ErrorsEnum.Exception:
                    ShowErrorOKCancel("Ocurrió una excepción: " + ExceptionMsg);
                    break;
                case ErrorsEnum.NoCaratula:
                    TerminateApp("No fue posible obtener los internos del Sintia.");
                    break;
                case ErrorsEnum.NoHomologado:
                    TerminateApp("El país de destino del interno seleccionado no está homologado para el COD");
                    break;
                default:
                    break;
            }
        }
    }
}

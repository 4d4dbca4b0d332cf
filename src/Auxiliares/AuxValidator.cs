/*
 * Validates WinForms input controls against shared regular expressions and required-field rules.
 * Each check either shows a message beside the control through the ErrorProvider and appends it to
 * the caller's Errors list, or clears that control's provider message. A later passing check
 * clears only the provider, so the list keeps earlier messages until the caller empties it.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using CertificadoOrigenDigital.Constantes;
using Util;

namespace CertificadoOrigenDigital.Auxiliares
{
    public class AuxValidator
    {
        private ErrorProvider errorsProvider;
        /// <summary>
        /// Holds the latest message for SetError to read, so each check assigns it right before
        /// calling SetError.
        /// </summary>
        private string Error { get; set; }
        public List<string> Errors { get; set; }

        /// <summary>
        /// These placeholder texts count as invalid even when they match the pattern.
        /// </summary>
        string DefaultURL = "http://", DefaultEmail = "email@ejemplo.org";

        public AuxValidator(List<string> Errors, ErrorProvider errorsProvider)
        {
            // Both are required because every check writes to the provider and SetError adds to
            // the list.
            if (Errors == null || errorsProvider == null)
            {
                throw new System.ArgumentNullException();
            }
            this.errorsProvider = errorsProvider;
            this.Errors = Errors;
        }

        public void EmailValidation(Control field)
        {
            if (!CertificadoOrigenDigital.Constantes.RegExp.Email.IsMatch(field.Text) || field.Text == DefaultEmail)
            {
                Error = "Correo inválido. Ej.: correo@ejemplo.com";
                SetError(field);
            }
            else
            {
                errorsProvider.SetError(field, null);
            }
        }

        public void URLValidation(Control field)
        {
            // An empty URL is optional, so this returns without clearing any message shown
            // earlier.
            if (string.IsNullOrWhiteSpace(field.Text))
            {
                return;
            }

            if (!CertificadoOrigenDigital.Constantes.RegExp.URL.IsMatch(field.Text) || field.Text == DefaultURL)
            {
                Error = "URL inválida. Ej.: http://www.ejemplo.com";
                SetError(field);
            }
            else
            {
                errorsProvider.SetError(field, null);
            }
        }

        public void PhoneFaxValidation(Control field, string FieldName, bool Mandatory = false)
        {
            if (!CertificadoOrigenDigital.Constantes.RegExp.PhoneFax.IsMatch(field.Text))
            {
                Error = "Formato de " + FieldName + " inválido. Ej.: 12345678";
                SetError(field);
            }
            else
            {
                errorsProvider.SetError(field, null);
            }
        }

        public void NotEmptyValidation(Control field, string FieldName)
        {
            if (string.IsNullOrWhiteSpace(field.Text))
            {
                Error = "El campo " + FieldName + " es requerido.";
                SetError(field);
            }
            else
            {
                errorsProvider.SetError(field, null);
            }
        }

        private void SetError(Control field)
        {
            // The list is the one the caller passed in, so messages appear there as well.
            GeneralUtil.AddIfNotNullNorInList(Errors, Error);
            errorsProvider.SetError(field, Error);
        }   
    }
}

public enum ValidationType
{
    Phone,
    Email,
    URL,
    Empty
}

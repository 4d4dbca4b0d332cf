/*
 * Hooks a DevExpress GridView's cell drawing and, while validation is enabled, paints cells of
 * rows whose bound object fails data-annotation validation with the default error icon ahead of
 * the text. Validation runs during painting, so changing View or ValidationEnabled, or calling
 * Refresh, triggers LayoutChanged to repaint. The result depends only on the row object, so every
 * cell in a failing row is marked the same way.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel.DataAnnotations;

namespace CertificadoOrigenDigital {

	public class ValidationHelper : Component {
		private GridView fView;
		private bool fValidationEnabled;

		public GridView View {
			get { return fView; }
			set {
				// The old view is detached before the new one is attached, so the handler is never
				// subscribed twice and the old grid repaints without marks.
				if(fView == value)
					return;
				if(fView != null) {
					fView.CustomDrawCell -= OnViewCustomDrawCell;
					fView.LayoutChanged();
				}
				fView = value;
				if(fView == null)
					return;
				fView.CustomDrawCell += OnViewCustomDrawCell;
				fView.LayoutChanged();
			}
		}
		[DefaultValue(false)]
		public bool ValidationEnabled {
			get {
				return fValidationEnabled;
			}
			set {
				if(fValidationEnabled == value)
					return;
				fValidationEnabled = value;
				if(fView != null)
					fView.LayoutChanged();
			}
		}
		bool ValidateCell(int rowHandle, GridColumn column, object cellValue) {
			// With validation off, every cell counts as valid and default drawing is left
			// untouched.
			if(!ValidationEnabled)
				return true;
			return ValidateCellCore(rowHandle, column, cellValue);
		}
		protected virtual bool ValidateCellCore(int rowHandle, GridColumn column, object cellValue) {
			object item = View.GetRow(rowHandle);
			// Una fila sin objeto (la de filtro o la de alta) no tiene nada que validar.
			if(item == null)
				return true;
			ValidationContext itemValidationContext = new ValidationContext(item, null, null);
			System.Collections.Generic.List<ValidationResult> itemValidationResult = new System.Collections.Generic.List<ValidationResult>();
			// The three-argument overload leaves validateAllProperties false, so of the property
			// attributes only [Required] is checked.
			Validator.TryValidateObject(item, itemValidationContext, itemValidationResult);
			if(itemValidationResult.Any())
			{
				return false;
			}
			
			return true;
		}

		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(fView != null) {
					fView.CustomDrawCell -= OnViewCustomDrawCell;
					// Detaching stops the view from calling into a disposed component, and
					// invalidating clears any drawn marks.
					fView.Invalidate();
				}
			}
			base.Dispose(disposing);
		}
		void OnViewCustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) {
			if(!ValidateCell(e.RowHandle, e.Column, e.CellValue)) {
				// Handled suppresses the grid's own drawing, so the fill, icon and text below
				// replace it.
				e.Handled = true;
				e.Appearance.FillRectangle(e.Cache, e.Bounds);
				// The icon sits at the cell's left edge and is centered vertically but clamped to
				// the top. With Y=10, height 20 and a 16-pixel icon, it lands at 12. With height
				// 10 it would land at 7, so it stays at 10.
				System.Drawing.Rectangle r = new System.Drawing.Rectangle(e.Bounds.X, Math.Max(e.Bounds.Y + (e.Bounds.Height - BaseEdit.DefaultErrorIcon.Height) / 2, e.Bounds.Y), BaseEdit.DefaultErrorIcon.Width, BaseEdit.DefaultErrorIcon.Height);
				e.Graphics.DrawImage(BaseEdit.DefaultErrorIcon, r);
				int indent = 2;
				// The text begins 2 pixels right of the icon, and its width shrinks by the icon
				// width plus that gap.
				e.Appearance.DrawString(e.Cache, e.DisplayText, new Rectangle(r.Right + indent, e.Bounds.Y, e.Bounds.Width - r.Width - indent, e.Bounds.Height));
			}
		}
		/// <summary>
		/// Call after row data changes, because cells are revalidated only when redrawn.
		/// </summary>
		public void Refresh() {
			if(fView != null)
				fView.LayoutChanged();
		}
	}
}

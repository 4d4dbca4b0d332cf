/*
 * Helpers for DevExpress grid views: two turn the row under a double-click into an entity, one by
 * copying matching cells into a new instance and the other by returning the bound row object, and
 * a third selects every cell of one column.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using System;
using System.Windows.Forms;

namespace CertificadoOrigenDigital.Auxiliares
{
  static public class GridEventsHandler
  {
    static public T GetEntityFromDoubleClick<T>(T Entity, GridView view, DXMouseEventArgs ea) where T : new()
    {
      T Entidad = new T();
      GridHitInfo info = view.CalcHitInfo(ea.Location);
      if (info.InRow || info.InRowCell)
      {
        foreach (var propiedad in Entidad.GetType().GetProperties())
        {
          // Sólo las propiedades con columna y celda con valor, convertido al tipo de la propiedad.
          var columna = view.Columns[propiedad.Name];
          object valor = columna == null ? null : view.GetRowCellValue(info.RowHandle, columna);
          // A Nullable<int> property is converted as int, so a cell holding 5L becomes 5 through
          // Convert.ChangeType, while values already of the target type are assigned unchanged.
          Type tipo = Nullable.GetUnderlyingType(propiedad.PropertyType) ?? propiedad.PropertyType;
          if (valor != null && propiedad.CanWrite)
            propiedad.SetValue(Entidad, tipo.IsInstanceOfType(valor) ? valor : Convert.ChangeType(valor, tipo), null);
        }
      }
      // A click outside any row yields a fresh default instance, not null.
      return Entidad;
    }
    static public T GetRowAsEntityFromDoubleClick<T>(T Entity, GridView view, DXMouseEventArgs ea) where T : class
    {
      GridHitInfo info = view.CalcHitInfo(ea.Location);
      // The bound object itself is returned, so edits to it change the grid's data; a row of
      // another type gives null.
      if (info.InRow || info.InRowCell) return view.GetRow(info.RowHandle) as T;
      return null;
    }

  }
  static public class GridHelper
  {
    static public void SelectAllInColumn(GridView view, DevExpress.XtraGrid.Columns.GridColumn column)
    {
      // Earlier selections are cleared first, so only this column's cells end up selected.
      view.ClearSelection();
      for (int i = 0; i < view.RowCount; i++)
      {
        view.SelectCell(i, column);
      }
    }
  }
}

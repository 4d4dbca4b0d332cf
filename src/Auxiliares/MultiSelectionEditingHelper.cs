using DevExpress.XtraGrid.Views.Grid;

namespace CertificadoOrigenDigital.Auxiliares
{
    // Edición múltiple: el valor editado en una celda se copia, en esa columna, a las filas de
    // las demás celdas seleccionadas.
    public class MultiSelectionEditingHelper
    {
        private bool copiando;

        public MultiSelectionEditingHelper(GridView view)
        {
            view.CellValueChanged += (s, e) =>
            {
                if (copiando) return;
                copiando = true;
                foreach (var cell in view.GetSelectedCells())
                    if (cell.RowHandle != e.RowHandle)
                        view.SetRowCellValue(cell.RowHandle, e.Column, e.Value);
                copiando = false;
            };
        }
    }
}

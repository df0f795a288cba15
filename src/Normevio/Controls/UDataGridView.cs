/*
 * Colours cells by the state of the object bound to their row, deciding during each cell's
 * formatting pass.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Normevio.Instruments;

namespace Normevio.Controls
{
    /// <summary>
    /// A grid that paints, in the columns given, the rows whose object is changed (light yellow)
    /// or deleted (grey, struck through).
    /// </summary>
    public class UDataGridView : DataGridView
    {
        /// <summary>
        /// Starts empty, so nothing is coloured until a column list is set; the list passed in is
        /// kept as is, so later changes to it take effect.
        /// </summary>
        private List<DataGridViewColumn> paintColumns = new List<DataGridViewColumn>();

        public void SetColumnsToPaintIfObjectIsChanged(List<DataGridViewColumn> columns)
        {
            paintColumns = columns;
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            // Header cells come with negative indexes and are left alone, as are columns not in
            // the list.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !paintColumns.Contains(Columns[e.ColumnIndex]))
                return;
            object item = Rows[e.RowIndex].DataBoundItem;
            if (item == null)
                return;
            item = item.To<object>();
            ICanDelete del = item as ICanDelete;
            IChangeable ch = item as IChangeable;
            // Deleted is checked first, so a row both deleted and changed is shown as deleted.
            if (del != null && del.Deleted)
            {
                e.CellStyle.BackColor = Color.Silver;
                // A new struck-out font based on the grid's font is made on each formatting of
                // such a cell.
                e.CellStyle.Font = new Font(Font, FontStyle.Strikeout);
            }
            else if (ch != null && ch.IsChanged)
            {
                e.CellStyle.BackColor = Color.LightYellow;
            }
        }
    }
}

/*
 * Provides a DataGridView column whose cells hold a FileTransferStatus and draw it themselves: a
 * coloured band for Uploading, FAIL and OK, with the text from ToFriendlyString on top. The column
 * itself only installs the custom cell template. The grid's own formatting is bypassed. Every cell
 * reports one shared 1×1 bitmap as its formatted value, and Paint lets the base class draw
 * everything except the content foreground before painting the band and text from the raw value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Normevio.ServiceTool.BObjects;

namespace System.Windows.Forms
{
    public class DataGridViewStatusColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewStatusColumn()
        {
            this.CellTemplate = new DataGridViewStatusCell();
        }
    }
    public class DataGridViewStatusCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// A single bitmap shared by all cells, created once in the static constructor.
        /// </summary>
        private static System.Drawing.Image emptyImage;

        static DataGridViewStatusCell()
        {

            // Create new Bitmap for the empty image
            DataGridViewStatusCell.emptyImage = new System.Drawing.Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

        }

        public DataGridViewStatusCell()
        {
            // Declares the value type so the grid treats cell values as FileTransferStatus.
            this.ValueType = typeof(Normevio.ServiceTool.BObjects.FileTransferStatus);
        }

        protected override object GetFormattedValue(object value,
                                                    int rowIndex, ref DataGridViewCellStyle cellStyle,
                                                    TypeConverter valueTypeConverter,
                                                    TypeConverter formattedValueTypeConverter,
                                                    DataGridViewDataErrorContexts context)
        {
            // Ignores the value and style; the text shown comes from Paint, not from this result.
            return emptyImage;
        }

        protected override void
        Paint(System.Drawing.Graphics g,
        System.Drawing.Rectangle clipBounds,
        System.Drawing.Rectangle cellBounds,
        int rowIndex,DataGridViewElementStates cellState,
        object value, object formattedValue,
        string errorText, DataGridViewCellStyle cellStyle,
        DataGridViewAdvancedBorderStyle advancedBorderStyle,
        DataGridViewPaintParts paintParts)
        {
            // The base call below masks out ContentForeground, so it paints only the background,
            // borders and selection, and no formatted value appears under the status text.
            System.Drawing.Brush foreBrush =
              new System.Drawing.SolidBrush(cellStyle.ForeColor);
            // paint backgroung
            base.Paint(g, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            // The value must be a boxed FileTransferStatus, since it is cast directly. Null leaves
            // only the base painting, and None has no case, so it gets no band.
            if (value != null)
            {
                switch ((Normevio.ServiceTool.BObjects.FileTransferStatus)value)
                {
                    case Normevio.ServiceTool.BObjects.FileTransferStatus.Uploading:
                        // The band is inset from the cell edges. For example, cell bounds (0, 0,
                        // 100, 22) give a fill at (1, 1) sized 97 by 19, leaving one pixel on the
                        // left and top and two on the right and bottom.
                        g.FillRectangle(
                            System.Drawing.Brushes.YellowGreen, 
                                cellBounds.X + 1, cellBounds.Y + 1, cellBounds.Width - 3, cellBounds.Height - 3);
                        break;
                    case Normevio.ServiceTool.BObjects.FileTransferStatus.FAIL:
                        g.FillRectangle(
                            System.Drawing.Brushes.Pink, 
                                cellBounds.X + 1, cellBounds.Y + 1, cellBounds.Width - 3, cellBounds.Height - 3);
                        break;
                    case Normevio.ServiceTool.BObjects.FileTransferStatus.OK:
                        g.FillRectangle(
                            System.Drawing.Brushes.LightGreen, 
                                cellBounds.X + 1, cellBounds.Y + 1, cellBounds.Width - 3, cellBounds.Height - 3);
                        break;
                }
            }
            // paint text; a cell without a value has none
            if (value != null && this.DataGridView.CurrentRow != null && this.DataGridView.CurrentRow.Index == rowIndex)
            {
                // Cells in the grid's current row use the selection fore colour, decided by
                // CurrentRow rather than cellState. The text sits 4 pixels right and 6 pixels down
                // from the cell corner.
                using (System.Drawing.Brush selectionBrush = new System.Drawing.SolidBrush(cellStyle.SelectionForeColor))
                    g.DrawString(((Normevio.ServiceTool.BObjects.FileTransferStatus)value).ToFriendlyString(), cellStyle.Font, selectionBrush, cellBounds.X + 4, cellBounds.Y + 6);
            }
            else if (value != null)
            {          
                g.DrawString(((Normevio.ServiceTool.BObjects.FileTransferStatus)value).ToFriendlyString(), cellStyle.Font, foreBrush, cellBounds.X + 4, cellBounds.Y + 6); 
            }
            // foreBrush is created on each paint and released here; the selection brush is
            // released by its using block.
            foreBrush.Dispose();
        }
    }
}

// Stands in for the AdvancedDataGridView control library, which no package serves.
using System.Drawing;
using System.Windows.Forms;

namespace AdvancedDataGridView
{
    public class TreeGridColumn : DataGridViewTextBoxColumn
    {
        public TreeGridColumn()
        {
            CellTemplate = new TreeGridCell();
        }

        public Image DefaultNodeImage { get; set; }
    }

    /// <summary>
    /// Draws the node's indent, +/- box and image before its text.
    /// </summary>
    public class TreeGridCell : DataGridViewTextBoxCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            TreeGridNode node = OwningRow as TreeGridNode;
            TreeGridView grid = DataGridView as TreeGridView;
            if (node == null || grid == null)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            if ((paintParts & DataGridViewPaintParts.ContentForeground) == 0) return;

            int x = cellBounds.X + (node.Level - 1) * TreeGridView.Indent;
            int cy = cellBounds.Y + cellBounds.Height / 2;
            if (grid.VirtualNodes || node.Nodes.Count > 0)
            {
                var box = new Rectangle(x + 4, cy - 4, 8, 8);
                graphics.DrawRectangle(Pens.Gray, box);
                graphics.DrawLine(Pens.Black, box.Left + 2, cy, box.Right - 2, cy);
                if (!node.IsExpanded) graphics.DrawLine(Pens.Black, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
            }
            x += TreeGridView.Indent;
            Image image = grid.ImageList != null && node.ImageIndex >= 0 && node.ImageIndex < grid.ImageList.Images.Count
                ? grid.ImageList.Images[node.ImageIndex] : ((TreeGridColumn)OwningColumn).DefaultNodeImage;
            if (image != null)
            {
                graphics.DrawImage(image, x, cy - image.Height / 2, image.Width, image.Height);
                x += image.Width + 2;
            }
            Color fore = (cellState & DataGridViewElementStates.Selected) != 0 ? cellStyle.SelectionForeColor : cellStyle.ForeColor;
            TextRenderer.DrawText(graphics, formattedValue as string, cellStyle.Font, new Rectangle(x, cellBounds.Y, cellBounds.Right - x, cellBounds.Height), fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }
    }
}

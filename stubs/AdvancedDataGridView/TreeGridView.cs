// Stands in for the AdvancedDataGridView control library, which no package serves.
using System.ComponentModel;
using System.Windows.Forms;

namespace AdvancedDataGridView
{
    /// <summary>
    /// A DataGridView whose rows are tree nodes. Clicking the +/- box of the tree column expands or
    /// collapses a node. With VirtualNodes every node shows the box, so children can be filled in
    /// NodeExpanding.
    /// </summary>
    public class TreeGridView : DataGridView
    {
        internal const int Indent = 16;

        public TreeGridView()
        {
            Nodes = new TreeGridNodeCollection(this, null);
        }

        [Browsable(false)]
        public TreeGridNodeCollection Nodes { get; private set; }
        public ImageList ImageList { get; set; }
        public bool VirtualNodes { get; set; }

        public event ExpandingEventHandler NodeExpanding;
        public event ExpandedEventHandler NodeExpanded;
        public event CollapsingEventHandler NodeCollapsing;
        public event CollapsedEventHandler NodeCollapsed;

        internal void OnNodeExpanding(ExpandingEventArgs e) { if (NodeExpanding != null) NodeExpanding(this, e); }
        internal void OnNodeExpanded(ExpandedEventArgs e) { if (NodeExpanded != null) NodeExpanded(this, e); }
        internal void OnNodeCollapsing(CollapsingEventArgs e) { if (NodeCollapsing != null) NodeCollapsing(this, e); }
        internal void OnNodeCollapsed(CollapsedEventArgs e) { if (NodeCollapsed != null) NodeCollapsed(this, e); }

        internal void ShowRows(TreeGridNode node, ref int index)
        {
            Rows.Insert(index++, node);
            if (node.IsExpanded)
                foreach (TreeGridNode child in node.Nodes) ShowRows(child, ref index);
        }

        internal void HideRows(TreeGridNode node)
        {
            if (node.DataGridView == null) return;
            foreach (TreeGridNode child in node.Nodes) HideRows(child);
            Rows.Remove(node);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.Cell && Columns[hit.ColumnIndex] is TreeGridColumn)
            {
                TreeGridNode node = (TreeGridNode)Rows[hit.RowIndex];
                int x = e.X - GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false).X - (node.Level - 1) * Indent;
                if (x >= 0 && x < Indent && (VirtualNodes || node.Nodes.Count > 0))
                {
                    if (node.IsExpanded) node.Collapse(); else node.Expand();
                }
            }
            base.OnMouseDown(e);
        }
    }
}

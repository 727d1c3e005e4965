// Stands in for the AdvancedDataGridView control library, which no package serves.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AdvancedDataGridView
{
    /// <summary>
    /// A grid row that is also a tree node; its children are rows shown under it while it is expanded.
    /// </summary>
    public class TreeGridNode : DataGridViewRow
    {
        internal TreeGridView _grid;
        private TreeGridNodeCollection _nodes;

        public TreeGridNode() { ImageIndex = -1; }

        public TreeGridNodeCollection Nodes
        {
            get { return _nodes ?? (_nodes = new TreeGridNodeCollection(_grid, this)); }
        }
        public TreeGridNode Parent { get; internal set; }
        public int ImageIndex { get; set; }
        public bool IsExpanded { get; private set; }
        public int RowIndex { get { return DataGridView == null ? -1 : Index; } }
        public int Level { get { return Parent == null ? 1 : Parent.Level + 1; } }

        public bool Expand()
        {
            if (IsExpanded) return true;
            var e = new ExpandingEventArgs(this);
            _grid.OnNodeExpanding(e);
            if (e.Cancel) return false;
            IsExpanded = true;
            if (DataGridView != null)
            {
                int i = Index + 1;
                foreach (TreeGridNode child in Nodes) _grid.ShowRows(child, ref i);
            }
            _grid.OnNodeExpanded(new ExpandedEventArgs(this));
            return true;
        }

        public bool Collapse()
        {
            if (!IsExpanded) return true;
            var e = new CollapsingEventArgs(this);
            _grid.OnNodeCollapsing(e);
            if (e.Cancel) return false;
            IsExpanded = false;
            foreach (TreeGridNode child in Nodes) _grid.HideRows(child);
            _grid.OnNodeCollapsed(new CollapsedEventArgs(this));
            return true;
        }

        public void ClearNodes()
        {
            Nodes.Clear();
        }

        internal int LastRowIndex()
        {
            return IsExpanded && Nodes.Count > 0 ? Nodes[Nodes.Count - 1].LastRowIndex() : Index;
        }
    }

    public class TreeGridNodeCollection : IEnumerable<TreeGridNode>
    {
        private readonly List<TreeGridNode> _list = new List<TreeGridNode>();
        private readonly TreeGridView _grid;
        private readonly TreeGridNode _owner;

        internal TreeGridNodeCollection(TreeGridView grid, TreeGridNode owner)
        {
            _grid = grid;
            _owner = owner;
        }

        public int Count { get { return _list.Count; } }
        public TreeGridNode this[int index] { get { return _list[index]; } }

        public TreeGridNode Add(params object[] values)
        {
            var node = new TreeGridNode { _grid = _grid, Parent = _owner };
            node.CreateCells(_grid);
            for (int i = 0; i < values.Length && i < node.Cells.Count; i++) node.Cells[i].Value = values[i];
            if (_owner == null)
            {
                _grid.Rows.Add(node);
            }
            else if (_owner.IsExpanded && _owner.DataGridView != null)
            {
                int i = _owner.LastRowIndex() + 1;
                _grid.ShowRows(node, ref i);
            }
            _list.Add(node);
            return node;
        }

        public void Clear()
        {
            if (_owner == null) _grid.Rows.Clear();
            else foreach (TreeGridNode node in _list) _grid.HideRows(node);
            _list.Clear();
        }

        public IEnumerator<TreeGridNode> GetEnumerator() { return _list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _list.GetEnumerator(); }
    }
}

// Stands in for the AdvancedDataGridView control library, which no package serves.
using System;
using System.ComponentModel;

namespace AdvancedDataGridView
{
    public class ExpandingEventArgs : CancelEventArgs
    {
        public ExpandingEventArgs(TreeGridNode node) { Node = node; }
        public TreeGridNode Node { get; private set; }
    }

    public class CollapsingEventArgs : CancelEventArgs
    {
        public CollapsingEventArgs(TreeGridNode node) { Node = node; }
        public TreeGridNode Node { get; private set; }
    }

    public class ExpandedEventArgs : EventArgs
    {
        public ExpandedEventArgs(TreeGridNode node) { Node = node; }
        public TreeGridNode Node { get; private set; }
    }

    public class CollapsedEventArgs : EventArgs
    {
        public CollapsedEventArgs(TreeGridNode node) { Node = node; }
        public TreeGridNode Node { get; private set; }
    }
}

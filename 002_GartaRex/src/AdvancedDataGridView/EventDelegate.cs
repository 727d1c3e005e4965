namespace AdvancedDataGridView
{
    /// <summary>
    /// The delegate for handling events raised when an AdvancedDataGridView 
    /// <see cref="DataGridViewTreeGridRow"/> is collapsing.
    /// </summary>
    /// <param name="sender">The <see cref="AdvancedDataGridView"/> object where the event occurred.</param>
    /// <param name="e">A <see cref="DataGridViewTreeGridRowCancelEventArgs"/> that contains the event data.</param>
    public delegate void CollapsingEventHandler(object sender, CollapsingEventArgs e);

    /// <summary>
    /// The delegate for handling events raised when an AdvancedDataGridView 
    /// <see cref="DataGridViewTreeGridRow"/> is expanding.
    /// </summary>
    /// <param name="sender">The <see cref="AdvancedDataGridView"/> object where the event occurred.</param>
    /// <param name="e">A <see cref="DataGridViewTreeGridRowCancelEventArgs"/> that contains the event data.</param>
    public delegate void ExpandingEventHandler(object sender, ExpandingEventArgs e);

    /// <summary>
    /// The delegate for handling events raised when an AdvancedDataGridView 
    /// <see cref="DataGridViewTreeGridRow"/> is collapsed.
    /// </summary>
    /// <param name="sender">The <see cref="AdvancedDataGridView"/> object where the event occurred.</param>
    /// <param name="e">A <see cref="DataGridViewTreeGridRowEventArgs"/> that contains the event data.</param>
    public delegate void CollapsedEventHandler(object sender, CollapsedEventArgs e);

    /// <summary>
    /// The delegate for handling events raised when an AdvancedDataGridView 
    /// <see cref="DataGridViewTreeGridRow"/> is expanded.
    /// </summary>
    /// <param name="sender">The <see cref="AdvancedDataGridView"/> object where the event occurred.</param>
    /// <param name="e">A <see cref="DataGridViewTreeGridRowEventArgs"/> that contains the event data.</param>
    public delegate void ExpandedEventHandler(object sender, ExpandedEventArgs e);

}

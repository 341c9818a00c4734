// Plain stand-in for Telerik UI for WPF (no registry serves it), holding only what BrareFen uses:
// a grid on the WPF DataGrid whose selected cells come as GridViewCellInfo, and its data column on
// the WPF DataGridTextColumn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public class RadGridView : DataGrid
    {
        // A declared GridViewDataColumn reports its GridViewColumn, which holds its Tag; an
        // auto-generated column reports none.
        public new IList<GridViewCellInfo> SelectedCells
        {
            get { return base.SelectedCells.Select(c => new GridViewCellInfo(c.Item, (c.Column as GridViewDataColumn)?.Column)).ToList(); }
        }

        public new event EventHandler<GridViewSelectedCellsChangedEventArgs> SelectedCellsChanged;

        protected override void OnSelectedCellsChanged(SelectedCellsChangedEventArgs e)
        {
            base.OnSelectedCellsChanged(e);
            SelectedCellsChanged?.Invoke(this, new GridViewSelectedCellsChangedEventArgs());
        }
    }

    // A content element, so that DragDrop.DoDragDrop takes it as the drag source.
    public class GridViewColumn : FrameworkContentElement
    {
    }

    // A text column whose cells show DataMemberBinding; its Tag is kept on the GridViewColumn that
    // SelectedCells reports.
    public class GridViewDataColumn : DataGridTextColumn
    {
        internal GridViewColumn Column { get; } = new GridViewColumn();

        public BindingBase DataMemberBinding
        {
            get { return Binding; }
            set { Binding = value; }
        }

        public object Tag
        {
            get { return Column.Tag; }
            set { Column.Tag = value; }
        }
    }

    public class GridViewCellInfo
    {
        public GridViewCellInfo(object item, GridViewColumn column)
        {
            Item = item;
            Column = column;
        }

        public object Item { get; }
        public GridViewColumn Column { get; }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public class GridViewSelectedCellsChangedEventArgs : EventArgs
    {
    }
}

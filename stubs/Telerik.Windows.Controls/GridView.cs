// Plain stand-in for Telerik UI for WPF (no registry serves it), holding only what BrareFen uses:
// a grid on the WPF DataGrid whose selected cells come as GridViewCellInfo.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public class RadGridView : DataGrid
    {
        // One GridViewColumn per DataGrid column, so a column's Tag stays with it.
        readonly Dictionary<DataGridColumn, GridViewColumn> columns_ = new Dictionary<DataGridColumn, GridViewColumn>();

        public new IList<GridViewCellInfo> SelectedCells
        {
            get { return base.SelectedCells.Select(c => new GridViewCellInfo(c.Item, column(c.Column))).ToList(); }
        }

        public new event EventHandler<GridViewSelectedCellsChangedEventArgs> SelectedCellsChanged;

        protected override void OnSelectedCellsChanged(SelectedCellsChangedEventArgs e)
        {
            base.OnSelectedCellsChanged(e);
            SelectedCellsChanged?.Invoke(this, new GridViewSelectedCellsChangedEventArgs());
        }

        GridViewColumn column(DataGridColumn dataGridColumn)
        {
            GridViewColumn column;
            if (!columns_.TryGetValue(dataGridColumn, out column))
            {
                column = new GridViewColumn();
                columns_[dataGridColumn] = column;
            }
            return column;
        }
    }

    public class GridViewColumn : FrameworkContentElement
    {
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

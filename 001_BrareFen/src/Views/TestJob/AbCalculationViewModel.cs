using System.Collections.Generic;


namespace BrareFen.Views.TestJob
{
    /// <summary>
    /// A calculation over quote tables: set_quote binds its inputs and outputs, calculate writes
    /// the outputs from the inputs.
    /// </summary>
    public abstract class AbCalculationViewModel
    {
        public InputDataModel InputDataModel_ { get; set; }
        public OutputDataModel OutputDataModel_ { get; set; }

        public abstract void set_quote();
        public abstract void calculate();
    }

    /// <summary>
    /// The calculations an input reads from, by name, e.g. "bithumb".
    /// </summary>
    public class InputDataModel
    {
        public InputDataModel()
        {
            VMDic_ = new Dictionary<string, AbCalculationViewModel>();
        }
        public Dictionary<string, AbCalculationViewModel> VMDic_ { get; set; }
    }

    /// <summary>
    /// The tables a calculation offers to others, by name, e.g. "BTC".
    /// </summary>
    public class DataSource
    {
        public DataSource()
        {
            Tables_ = new Dictionary<string, TableObject>();
        }
        public Dictionary<string, TableObject> Tables_ { get; set; }
    }

    /// <summary>
    /// A table is a set of named quote columns, e.g. "change".
    /// </summary>
    public partial class TableObject
    {
        public TableObject()
        {
            Columns_ = new Dictionary<string, TableObjectColumn>();
        }
        public Dictionary<string, TableObjectColumn> Columns_ { get; set; }

        /// <summary>
        /// Throws KeyNotFoundException for a column the table does not hold.
        /// </summary>
        public TableObjectColumn getTableObjectColumn(string name)
        {
            return Columns_[name];
        }
    }
}

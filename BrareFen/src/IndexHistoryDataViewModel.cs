using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows.Controls;
using DatabaseLayer;

namespace BrareFen
{
    /// <summary>
    /// The index history kept in HDAT_MARKETDATA_TB, read through the DatabaseLayer connection
    /// that the program opens at start. IndexList_ holds the index codes of the latest stored
    /// date; HistoryDataList_ holds every stored day of the selected index, oldest first.
    /// </summary>
    public class IndexHistoryDataViewModel : IView, IDataRefresh
    {
        public IndexHistoryDataViewModel()
        {
            IndexList_ = new ObservableCollection<string>();
            HistoryDataList_ = new ObservableCollection<clsHDAT_MARKETDATA_TB>();
        }

        public ObservableCollection<string> IndexList_ { get; set; }
        public ObservableCollection<clsHDAT_MARKETDATA_TB> HistoryDataList_ { get; set; }
        public string IndexCode_ { get; set; }

        /// <summary>
        /// Reloads the index codes. An empty table gives an empty list.
        /// </summary>
        public void data_refresh(bool force = false)
        {
            try
            {
                IndexList_.Clear();

                var table = new clsHDAT_MARKETDATA_TB();
                string last_date = table.SelectMaxDateSelect();
                foreach (DataRow row in table.SelectIndexListSelect(last_date).Select("", "INDEX_CD"))
                {
                    IndexList_.Add(Convert.ToString(row[0]));
                }
            }
            catch (Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("Index History : " + e.Message);
            }
        }

        /// <summary>
        /// Loads the stored days of one index.
        /// </summary>
        public void select_index(string index_cd)
        {
            try
            {
                IndexCode_ = index_cd;
                HistoryDataList_.Clear();

                // Setting INDEX_CD makes Select filter on it.
                var table = new clsHDAT_MARKETDATA_TB() { INDEX_CD = index_cd };
                foreach (DataRow row in table.Select().Select("", "REF_DT"))
                {
                    HistoryDataList_.Add(clsHDAT_MARKETDATA_TB.Create(row));
                }
            }
            catch (Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("Index History : " + e.Message);
            }
        }

        public Control view()
        {
            var view = new IndexHistoryDataView();
            view.setViewModel(this);
            return view;
        }
    }
}

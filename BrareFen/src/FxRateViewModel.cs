/*
 * Presents the latest rates of every FX provider as a flat list for FxRateView. The constructor
 * subscribes to DataRefreshed of each provider registered at that moment. Every such event
 * rebuilds the list in place by walking all providers and their rate dictionaries in turn.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace BrareFen
{
    public class FxRateViewModel : IView, IDataRefresh, ISourceDataRefreshed
    {
        public class ThisData
        {
            public ThisData()
            {
                Name_ = "test";
            }

            public String Name_ { get; set; }
            public Quote LastPrice_ { get; set; }
        }
        public FxRateViewModel()
        {
            ThisDataList_ = new ObservableCollection<ThisData>();
            //to get refresh notification 
            foreach (var fxrate_provider in MainViewModel.DataFeedingManager_.FxRateProviders_.Values)
            {
                fxrate_provider.DataRefreshed += sourceDataRefreshed;
            }
        }
        public void sourceDataRefreshed(object sender, EventArgs e)
        {
            data_refresh();
        }
        public ObservableCollection<ThisData> ThisDataList_ { get; set; }

        public Control view()
        {
            var view = new FxRateView(); view.setViewModel(this); return view;
        }
        /// <summary>
        /// Rows are matched by position. The running index i reuses an existing row and appends one
        /// only when i reaches Count, so two providers with three rates each fill rows 0 to 5.
        /// </summary>
        public void data_refresh(bool force = false)
        {
            int i = 0;
            foreach (var fxrate_provider in MainViewModel.DataFeedingManager_.FxRateProviders_.Values)
            {
                foreach (var key_FxRataData in fxrate_provider.FxRataDataDic_)
                {                    
                    if (ThisDataList_.Count == i)
                    {
                        ThisDataList_.Add(new ThisData());
                    }
                    ThisDataList_[i].Name_ = key_FxRataData.Value.Name_;
                    ThisDataList_[i].LastPrice_ = key_FxRataData.Value.LastPrice_;
                    i++;
                }
            }

        }
        
     
    }
}

/*
 * Wraps a CoinExBalance for display, keeping a string-keyed dictionary of balance rows and
 * creating the CoinExBalanceView bound to itself. The view attaches CoinExBalance__DataRefreshed
 * to the balance's DataRefreshed event, which routes each refresh of the balance into
 * data_refresh.
 */
using System.Net.WebSockets;
using System.Windows.Controls;

namespace BrareFen
{
    public class CoinExBalanceViewModel : IView, IDataRefresh
    {
        public CoinExBalance Balance_ { get; set; }
        public CoinExBalanceViewModel(CoinExBalance balance)
        {
            Balance_ = balance;
            BalanceDataDic_ = new ObservableDictionary<string, ThisBalanceData>();
        }
        
        public Control view()
        {
            CoinExBalanceView view = new CoinExBalanceView();
            view.setViewModel(this);
            return view;
        }

        public ObservableDictionary<string, ThisBalanceData> BalanceDataDic_ { get; set; }
        public void CoinExBalance__DataRefreshed(object sender, System.EventArgs e)
        {
            data_refresh();
        }
        public void data_refresh(bool force = false)
        {
        }

        public class ThisBalanceData : CoinBalanceData
        {
            public ThisBalanceData()
            {
                
            }
        }
    }
}

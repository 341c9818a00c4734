/*
 * Turns Bithumb's flat balance map into one observable row per currency symbol. It is refreshed
 * whenever the balance model raises DataRefreshed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Controls;


namespace BrareFen
{
    public class BithumbBalanceViewModel : IView , IDataRefresh
    {
        public BithumbBalance Balance_ { get; set; }
        public BithumbBalanceViewModel(BithumbBalance balance)
        {
            Balance_ = balance;
            BalanceDataDic_ = new ObservableDictionary<string, ThisBalanceData>();
        }

      

        public Control view()
        {
            var view = new BithumbBalanceView();
            view.setViewModel(this);
            return view;
        }

        public void BithumbBalance__DataRefreshed(object sender, EventArgs e)
        {
            data_refresh();
        }

        /// <summary>
        /// Requires a completed fetch, because Balance_.Balance_.data must be non-null. Each key is
        /// split at underscores: the last part is the symbol and the first part picks the field.
        /// For example, "total_btc" sets Balance_ on the "btc" row. A key with an unrecognised
        /// first part still creates its row.
        /// </summary>
        public void data_refresh(bool force = false)
        {
            
            foreach (KeyValuePair<string,string> item in Balance_.Balance_.data)
            {
                var item_info = item.Key.Split('_');
                var symbol = item_info[item_info.Length-1];
                
                if (!BalanceDataDic_.ContainsKey(symbol))
                {
                    BalanceDataDic_[symbol] = new ThisBalanceData() { Symbol_ = symbol };
                }

                var type = item_info[0];
                if (type == "total") {
                    
                    BalanceDataDic_[symbol].Balance_ = Convert.ToDouble(item.Value); 
                } else if (type == "in") {
                    BalanceDataDic_[symbol].InUse_= Convert.ToDouble(item.Value);
                } else if (type == "available") {
                    BalanceDataDic_[symbol].Available_ = Convert.ToDouble(item.Value);
                } else if (type == "xcoin") {
                    BalanceDataDic_[symbol].LastPrice_ = Convert.ToDouble(item.Value);
                }

            }
            
        }
        public ObservableDictionary<string, ThisBalanceData> BalanceDataDic_ { get; set; }
        public class ThisBalanceData :CoinBalanceData
        {
            public ThisBalanceData() { }
        }

     
    }
}

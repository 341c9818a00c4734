/*
 * Base for price view models that refresh their display when a CryptoPrice reports new data.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Telerik.Windows;

namespace BrareFen
{
    abstract public class CryptoPriceViewModel : IView, IDataRefresh
    {
        private bool IsRegisted_ = false;
        abstract public Control view();
        abstract public void data_refresh( bool force = false );
        public void Price__DataRefreshed( object sender, EventArgs e )
        {
            // Always a non-forced refresh.
            data_refresh( false );
        }
        public void regist_feeding( CryptoPrice price )
        {
            // Subscribes at most once per view model; later calls, even with another price source,
            // are ignored.
            if( false == IsRegisted_ )
            {
                price.DataRefreshed += Price__DataRefreshed;
                IsRegisted_ = true;
            }
        }
    }
}

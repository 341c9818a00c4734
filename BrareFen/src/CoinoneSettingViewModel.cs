/*
 * Holds a Coinone settings object and, on each view() call, builds a fresh settings view bound to
 * this model.
 */
using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    public class CoinoneSettingViewModel : IView
    {

        public CoinoneSettingViewModel(CoinoneSetting setting)
        {
            Setting_ = setting;
        }

        public CoinoneSetting Setting_ { get; set; }

        public Control view()
        {
            CoinoneSettingView view = new CoinoneSettingView();
            view.setViewModel(this);
            return view;
        }

    }
}

/*
 * Wraps a BinanceSetting for binding, and every call to view builds a new BinanceSettingView bound
 * to this view model.
 */
namespace BrareFen
{
    public class BinanceSettingViewModel : IView
    {
        public BinanceSettingViewModel(BinanceSetting setting)
        {
            Setting_ = setting;
        }

        public BinanceSetting Setting_ { get; set; }
        public System.Windows.Controls.Control view()
        {
            var view = new BinanceSettingView();
            view.setViewModel(this);

            return view;
        }
    }
}

/*
 * Wraps a BitflyerSetting and builds its settings view, passing itself in as the view model.
 */
using System.Windows.Controls;

namespace BrareFen
{
    public class BitflyerSettingViewModel : IView
    {
        public BitflyerSettingViewModel(BitflyerSetting setting)
        {
            Setting_ = setting;
        }
        public BitflyerSetting Setting_ { get; set; }

        public Control view()
        {
            var view = new BitflyerSettingView();
            view.setViewModel(this);
            return view;
        }
    }
}

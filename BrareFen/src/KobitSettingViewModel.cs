/*
 * Holds a KobitSetting and builds a new KobitSettingView bound to this view model each time view()
 * is called.
 */
using System.Windows.Controls;

namespace BrareFen
{
    public class KobitSettingViewModel : IView
    {
        public KobitSettingViewModel(KobitSetting setting)
        {
            this.Setting_ = setting;

        }
        public KobitSetting Setting_ { get; set; }

        public Control view()
        {
            KobitSettingView control = new KobitSettingView();

            control.setViewModel(this);

            return control;
        }
    }
}

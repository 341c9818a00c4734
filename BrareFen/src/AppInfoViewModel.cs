using System;
using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// "App Info" popup: the program's name and the version of this assembly.
    /// </summary>
    public class AppInfoViewModel : IView
    {
        public static Version ThisVersion_ = typeof(AppInfoViewModel).Assembly.GetName().Version;

        public Control view()
        {
            return new Label { Content = App.AppName_ + " - v" + ThisVersion_.ToString() };
        }
    }
}

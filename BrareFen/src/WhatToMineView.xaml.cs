using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    public partial class WhatToMineView : UserControl, ISetViewModel<WhatToMineViewModel>
    {
        public WhatToMineViewModel ViewModel_ { get; set; }

        /// <summary>
        /// Keeps Loaded from subscribing twice; Unloaded resets it.
        /// </summary>
        private bool firstLoad_ = true;

        public WhatToMineView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the control loads. The forced refresh fetches even when nothing
        /// consumes the provider yet.
        /// </summary>
        public void setViewModel(WhatToMineViewModel vm)
        {
            ViewModel_ = vm;

            mainGrid_.DataContext = ViewModel_;
            dataGrid_.ItemsSource = ViewModel_.CoinDataList_;
            ViewModel_.WhatToMine_.data_refresh(true);
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            firstLoad_ = true;
            ViewModel_.WhatToMine_.DataRefreshed -= ViewModel_.WhatToMine__DataRefreshed;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (firstLoad_)
            {
                firstLoad_ = false;
                ViewModel_.WhatToMine_.DataRefreshed += ViewModel_.WhatToMine__DataRefreshed;
            }
        }
    }
}

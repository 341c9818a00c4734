/*
 * Hosts a Telerik RadDocking workspace and manages its lifetime. The constructor loads user
 * settings from the Akavache cache, binds a new MainViewModel, restores the docking layout from
 * SystemVariables.LayoutFilePath and starts an update check. Loading a layout raises
 * ElementLoaded, and its handler fills each pane with a view chosen by the pane's header text. The
 * save and load ribbon buttons write or reread that same layout file through the static
 * MainDocking_ reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;
using System.Windows.Threading;
using System.Diagnostics;
using System.Reactive.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Akavache;
namespace BrareFen
{
    /// <summary>
    /// MainView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainView : UserControl
    {
        /// <summary>
        /// Points at the docking control of the most recently constructed MainView; the layout save
        /// and load code goes through it.
        /// </summary>
        public static RadDocking MainDocking_ { get; set;}

        public MainViewModel ViewModel_
        {
            get;
            set;
        }

        public MainView()
        {
            // load_settings is not awaited, so it returns at its first await and the remaining
            // constructor steps can run before SettingInformation_ is assigned.
            load_settings();
            InitializeComponent();
            
            ViewModel_ =new MainViewModel();                        
            mainGrid_.DataContext = ViewModel_;
            
            MainDocking_ = this.mainDocking_;
            // Attached before load_layout so that panes restored from the file receive their
            // content.
            mainDocking_.ElementLoaded += mainDocking__ElementLoaded;

            MainViewModel.initialize();
            load_layout();
            check_update();
        }

        private async void load_settings()
        {
            try
            {
                // A missing "settings" key raises KeyNotFoundException, which falls back to the
                // VisualStudio2013 theme.
                MainViewModel.SettingInformation_ = await BlobCache.UserAccount.GetObject<SettingInformation>("settings");
            }
            catch(KeyNotFoundException ex)
            {
                MainViewModel.SettingInformation_ = new SettingInformation
                {
                    Theme_ = Enums.Theme.VisualStudio2013
                };
            }
        }

        private void mainDocking__ElementLoaded(object sender, LayoutSerializationEventArgs e)
        {
            var docking = e.AffectedElement as RadDocking;
            string header_name = "";
            try
            {
                if (docking != null)
                {
                    IView view;
                    // The trimmed header is the key passed to ViewModelFactory. An exception stops
                    // the loop, leaving later panes without content, and the alert names the
                    // header of the pane that failed.
                    foreach (var pane in docking.Panes)
                    {
                        header_name = pane.Header.ToString().Trim();
                        view = ViewModelFactory.GetViewModel(header_name);
                        pane.Content = view.view();
                        var pane_ = pane as RadPane;
                        if (pane_ != null)
                            pane_.Header = header_name + " ";
                    }
                }
            }
            catch (Exception ex)
            {
                RadWindow.Alert(new DialogParameters()
                {
                    Content = header_name+ " : " + ex.Message,
                    Header = "Load Fail"
                });
            }
        }

        private void SaveRadRibbonButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // FileMode.Create replaces any existing layout file.
                var f = new FileStream(SystemVariables.LayoutFilePath, FileMode.Create, FileAccess.Write);
                // Removes the trailing space added on load, so the saved layout stores the plain
                // header names.
                foreach (var pane in MainDocking_.Panes)
                {
                    var header_name = pane.Header.ToString().Trim();
                    var pane_ = pane as RadPane;
                    pane_.Header = header_name;
                }

                MainDocking_.SaveLayout(f);
                f.Close();
                RadWindow.Alert(new DialogParameters()
                {
                    Content = "save done",
                    Header = "Success"
                });                
            }
            catch (Exception ex)
            {
                RadWindow.Alert(new DialogParameters()
                {
                    Content = ex.Message,
                    Header = "Save Fail"
                });
            }
        }

        private void LoadRadRibbonButton_Click(object sender, RoutedEventArgs e)
        {
            load_layout();
        }

        private void load_layout()
        {
            try
            {
                // Turning a missing file into FileNotFoundException sends it to the catch below,
                // which only logs a message and shows no alert.
                if (!File.Exists(SystemVariables.LayoutFilePath))
                {
                    throw new FileNotFoundException();
                }
                //finding the xml file generated above on at specified path
                var f = new FileStream(SystemVariables.LayoutFilePath, FileMode.Open, FileAccess.Read);
                //load the layout back from the file into the RadDocking component
                MainDocking_.LoadLayout(f);
                f.Close();
            }
            catch (FileNotFoundException ex)
            {
                MainViewModel.LogViewModel_.addOutput("layout file does not exist");
            }            
            catch (Exception ex)
            {
                RadWindow.Alert(new DialogParameters()
                {
                    Content = ex.Message ?? "",
                    Header = "Load Fail"
                });
            }
        }

        private void set_theme(Enums.Theme? theme)
        {
        }

        private void updateButton_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/product");
        }

        private async void check_update()
        {
            // The version check runs on a pool thread. After the await, execution resumes on the
            // UI thread where updateBtn_ may be touched. The button is enabled only when
            // LastVersion_ is strictly greater than ThisVersion_.
            await Task.Run(() =>
            {
                ViewModel_.check_update();
            });

            if(ViewModel_.LastVersion_ > AppInfoViewModel.ThisVersion_)
            {
                this.updateBtn_.IsEnabled = true;
            }
        }
    }
}

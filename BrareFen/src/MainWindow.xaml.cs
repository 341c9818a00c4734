/*
 * Hosts the main ribbon window and the command that opens content panes in its docking area. On
 * close, the window stores the settings object in the Akavache user cache under "settings". It
 * then writes the docking layout to a file after trimming every pane header. CopyTypePaneCommand
 * shows a pane for a given header and content view, and reuses a matching existing pane rather
 * than adding a duplicate. The interfaces below define the contracts that content views and
 * settings objects can implement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Win32;
using Telerik.Windows.Controls;
using System.IO;

using Newtonsoft.Json;
using System.Net.Http;
using System.Reactive.Subjects;
using Akavache;

namespace BrareFen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : RadRibbonWindow
    {
       
        /// <summary>
        /// The static constructor runs before the first window is constructed, so the theme flag is
        /// already off when the ribbon window is built.
        /// </summary>
        static MainWindow()
        {
            RadRibbonWindow.IsWindowsThemeEnabled = false;
        }
        public MainWindow()
        {
            InitializeComponent();            
            // Icon-set switching is deferred until the window has loaded.
            this.Loaded += MainWindow_Loaded;
        }

        /// <summary>
        /// load event handling, sets the icons of the controls to the Visual Studio 2013 set.
        /// </summary>
        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            Telerik.Windows.Controls.IconSources.ChangeIconsSet(IconsSet.VisualStudio2013);
        }
              
        /// <summary>
        /// 이 프로그램이 완전히 닫힐때 파일 저장등 정리
        /// </summary>
        private void RadRibbonWindow_Closed(object sender, EventArgs e)
        {
            //UI 설정사항 저장
            BlobCache.UserAccount.InsertObject<SettingInformation>("settings", MainViewModel.SettingInformation_);

            //레이어 설정 저장
             try {
                 // FileMode.Create overwrites any existing layout file, so each close replaces the
                 // previous layout.
                 System.IO.FileStream layoutFileStream = new System.IO.FileStream(SystemVariables.LayoutFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                 foreach (var item in MainView.MainDocking_.Panes)
                 {
                     // Each header is trimmed before saving so the stored layout holds headers
                     // without surrounding whitespace. Any exception here, such as a null header,
                     // skips the rest of the layout save silently.
                     string tmp_str = ((Telerik.Windows.Controls.RadPane)item).Header.ToString().Trim();
                     ((Telerik.Windows.Controls.RadPane)item).Header = tmp_str;
                 }
                 MainView.MainDocking_.SaveLayout(layoutFileStream);
                 layoutFileStream.Close();                 
             }
             catch (Exception)
             {
                 //치명적인 오류가 아니므로...
             }
        }



    }



    /// <summary>
    /// paneCopy 명령 처리 
    /// </summary>
    public class CopyTypePaneCommand
    {
        /// <summary>
        /// Set by the constructor.
        /// </summary>
        public MainViewModel ViewModel_ { get; set; }
        public IView ContentsViewModel_ { get; set; }

        public string Header_ { get; set; }


        public CopyTypePaneCommand(MainViewModel main_vm, IView contents_vm, string header)
        {
            this.ViewModel_ = main_vm;
            this.ContentsViewModel_ = contents_vm;
            this.Header_ = header;
        }

        public bool CanExecute(object parameter)
        {
            // The command is always executable.
            return true;
        }

        public event EventHandler CanExecuteChanged
        {
            // Handlers are forwarded to CommandManager.RequerySuggested, so they fire whenever WPF
            // suggests re-querying command state.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            Telerik.Windows.Controls.RadDocking dock = MainView.MainDocking_;
            //중복되는 pane은 생성하지 않는다
            var tmp_pane = dock.Panes.FirstOrDefault(x => x.Header.ToString() == Header_ || x.Header.ToString()== Header_+" ");
            // The search matches the exact header or the header plus one trailing space, so a pane
            // with such a header is still found and reused.
            if (tmp_pane != null)
            {
                // The existing pane is unhidden and focused instead of a second copy being
                // created.
                tmp_pane.IsHidden = false;
                tmp_pane.IsActive = false;
                tmp_pane.Focus();
                return;
            }

            // The container is found by name within the docking control's namescope.
            Telerik.Windows.Controls.RadSplitContainer mainContainer =
                                dock.FindName("mainContainer_") as Telerik.Windows.Controls.RadSplitContainer;

            //복사가 될때는 마다 새로운 panegroup을 생성해 mainDocking_에 등록
            RadPaneGroup pane_group = new RadPaneGroup();
            // Every new pane gets its own new group in the main container.
            mainContainer.Items.Add(pane_group);

            //Pane 생성
            RadPane pane = new RadPane()
            {
                Header = Header_                
            };
            // The content control is built by calling view() once for each new pane.
            pane.Content = ContentsViewModel_.view();
           
            pane_group.Items.Add(pane);

        }


    }//end of CopyTypePaneCommand

    #region 각종 interface 정의


#region 개발 미진행
    public interface ISetting
    {
        void save();
        void load();
    }

     interface ISetViewModel<T>
    {
        void setViewModel(T vm);
    }
#endregion
    /// <summary>
    /// Implemented by objects that supply the control used as a pane's content.
    /// </summary>
    public interface IView
    {        
        System.Windows.Controls.Control view();
    }

    interface IJsonImportData
    {
        void importdata_json(Newtonsoft.Json.Linq.JObject jobj);
    }
    interface IJsonExportData
    {
        Newtonsoft.Json.Linq.JObject exportdata_json();
    }

    interface IHomepageLinkable
    {
        string homepageLink();
    }

    interface IQuoteValueChanged
    {
        void set_quote();
    }

    interface IDataRefresh
    {
        void data_refresh(bool force);
    }

    interface IQuote
    {
        List<Quote> get_quotes();
    }

    interface ISourceDataRefreshed
    {
        void sourceDataRefreshed(object sender, EventArgs e);
    }

    interface ITimerTick
    {
        void timer_tick(object sender, EventArgs e);
    }
#endregion
}

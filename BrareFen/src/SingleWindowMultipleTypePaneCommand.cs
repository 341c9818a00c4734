/*
 * Given a header string, brings up an existing docking pane with that header. Otherwise it creates
 * a new pane in a new pane group, filled with the view that MainViewModel.GetViewModel returns for
 * the header.
 */
using Telerik.Windows.Controls;
using System;
using System.Linq;
using System.Windows.Input;

namespace BrareFen
{ 
    /// <summary>
    /// 단일 Window MDI 패턴의 본체. ToolBar로 만들어지는 여러 필요한 각 Pane 들을 생성해주는 커맨드
    /// 해당하는 윈도우가 없는 경우, 새로운 페인을 생성해서 추가해준다.
    /// </summary>
    public class SingleWindowMultipleTypePaneCommand
    {
        public MainViewModel ViewModel_ { get; set; }

        public SingleWindowMultipleTypePaneCommand(MainViewModel main_vm)
        {
            this.ViewModel_ = main_vm;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public void Execute(object parameter)
        {
            // A non-string parameter becomes null here.
            var header = parameter as string;

            RadDocking dc = MainView.MainDocking_;

            // New panes get a trailing space in their header, so both the bare and the spaced form
            // are matched; for example, parameter Log finds a pane headed "Log ". A pane whose
            // Header is null would throw on ToString.
            var res = dc.Panes.FirstOrDefault(x => x.Header.ToString() == header || x.Header.ToString() == header + " ");

            if (res != null)
            {
                // Unhiding restores a pane the user closed, and the early return keeps a duplicate
                // pane from being created.
                res.IsHidden = false;
                res.IsActive = false;
                res.Focus();
                return;
            }


            // The docking layout must contain a RadSplitContainer named mainContainer_; otherwise
            // group is null and the Add below throws.
            var group = dc.FindName("mainContainer_") as RadSplitContainer;

            var newGroup = new RadPaneGroup();
            group.Items.Add(newGroup);

            var newPane = new RadPane
            {
                Header = header + " "
            };

            // The lookup uses the bare header without the trailing space, so the same key works
            // whether or not a pane already exists.
            IView m = MainViewModel.GetViewModel(header);
            newPane.Content = m.view();
            newGroup.Items.Add(newPane);
        }
    }
}

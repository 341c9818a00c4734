// Plain stand-in for Telerik UI for WPF (no registry serves it), holding only what BrareFen uses:
// a docking area whose split containers hold pane groups of panes, and a layout that is the list
// of the panes' headers in plain XML. The docking area and each split container share their room
// out evenly in a grid (an empty split container takes none), and a pane group shows its panes as
// tabs, so a pane's content gets a bounded share of the window.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Xml.Linq;
using Telerik.Windows.Controls.Docking;

namespace Telerik.Windows.Controls
{
    public class RadDocking : ItemsControl
    {
        public event EventHandler<LayoutSerializationEventArgs> ElementLoaded;

        public RadDocking()
        {
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(UniformGrid)));
        }

        /// <summary>
        /// The panes under the split containers and pane groups, in order.
        /// </summary>
        public IEnumerable<RadPane> Panes
        {
            get { return panes(this).ToList(); }
        }

        static IEnumerable<RadPane> panes(ItemsControl parent)
        {
            foreach (var item in parent.Items)
            {
                if (item is RadPane pane)
                    yield return pane;
                else if (item is ItemsControl child)
                    foreach (var inner in panes(child))
                        yield return inner;
            }
        }

        public void SaveLayout(Stream destination)
        {
            new XElement("RadDocking",
                Panes.Select(p => new XElement("RadPane", new XAttribute("Header", Convert.ToString(p.Header)))))
                .Save(destination);
        }

        /// <summary>
        /// Replaces the panes with one per saved header, each in its own group in the first split
        /// container. ElementLoaded is raised for each new pane, then for the docking itself.
        /// </summary>
        public void LoadLayout(Stream source)
        {
            var layout = XElement.Load(source);
            var containers = Items.OfType<RadSplitContainer>().ToList();
            foreach (var container in containers)
                container.Items.Clear();

            foreach (var element in layout.Elements("RadPane"))
            {
                var pane = new RadPane { Header = (string)element.Attribute("Header") };
                var group = new RadPaneGroup();
                group.Items.Add(pane);
                containers.First().Items.Add(group);
                ElementLoaded?.Invoke(this, new LayoutSerializationEventArgs(pane));
            }
            ElementLoaded?.Invoke(this, new LayoutSerializationEventArgs(this));
        }
    }

    public class LayoutSerializationEventArgs : EventArgs
    {
        public LayoutSerializationEventArgs(DependencyObject affectedElement)
        {
            AffectedElement = affectedElement;
        }

        public DependencyObject AffectedElement { get; }
    }

    public class RadSplitContainer : ItemsControl
    {
        public RadSplitContainer()
        {
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(UniformGrid)));
            Visibility = Visibility.Collapsed;
        }

        public DockState InitialPosition { get; set; }

        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            Visibility = HasItems ? Visibility.Visible : Visibility.Collapsed;
        }
    }

    public class RadPaneGroup : TabControl
    {
    }

    /// <summary>
    /// A tab of its pane group: setting IsActive selects it, and so does Focus(), as for any tab.
    /// </summary>
    public class RadPane : TabItem
    {
        public bool IsHidden
        {
            get { return Visibility != Visibility.Visible; }
            set { Visibility = value ? Visibility.Collapsed : Visibility.Visible; }
        }

        bool isActive_;

        public bool IsActive
        {
            get { return isActive_; }
            set
            {
                isActive_ = value;
                if (value)
                    IsSelected = true;
            }
        }
    }
}

namespace Telerik.Windows.Controls.Docking
{
    public enum DockState
    {
        DockedLeft,
        FloatingDockable
    }
}

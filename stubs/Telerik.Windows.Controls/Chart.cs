// Plain stand-in for Telerik UI for WPF (no registry serves it), holding only what BrareFen uses:
// a cartesian chart that holds its axes, series and series provider. Its template is a
// transparent border, so it takes the mouse and drops. It draws each series written in XAML and
// each series the provider makes as one line through its items' values (read from the series'
// ValueBinding or the descriptor's ValuePath), scaled to the chart's size; a provider's line takes
// the descriptor style's Stroke. No axes, labels or legend.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using Telerik.Charting;
using Telerik.Windows.Controls.ChartView;

namespace Telerik.Windows.Controls
{
    [ContentProperty("Series")]
    public class RadCartesianChart : Control
    {
        // Called again when the provider's Source changes (a change inside a Freezable value).
        public static readonly DependencyProperty SeriesProviderProperty = DependencyProperty.Register(
            "SeriesProvider", typeof(ChartSeriesProvider), typeof(RadCartesianChart),
            new PropertyMetadata(null, (d, e) => ((RadCartesianChart)d).watch()));

        // The collections watched for changes, and the lines drawn: items, value path and brush.
        readonly List<INotifyCollectionChanged> watched_ = new List<INotifyCollectionChanged>();
        readonly List<Tuple<IEnumerable, string, Brush>> lines_ = new List<Tuple<IEnumerable, string, Brush>>();

        public RadCartesianChart()
        {
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BackgroundProperty, Brushes.Transparent);
            Template = new ControlTemplate(typeof(RadCartesianChart)) { VisualTree = border };
            Loaded += (s, e) => watch();
            Unloaded += (s, e) => unwatch();
        }

        public CartesianAxis HorizontalAxis { get; set; }
        public CartesianAxis VerticalAxis { get; set; }

        public ChartSeriesProvider SeriesProvider
        {
            get { return (ChartSeriesProvider)GetValue(SeriesProviderProperty); }
            set { SetValue(SeriesProviderProperty, value); }
        }

        public Collection<CartesianSeries> Series { get; } = new Collection<CartesianSeries>();

        void unwatch()
        {
            foreach (var collection in watched_)
                collection.CollectionChanged -= collection_changed;
            watched_.Clear();
        }

        /// <summary>
        /// Makes the lines again from the provider's source, watches the source and each line's
        /// items for changes, and redraws.
        /// </summary>
        internal void watch()
        {
            unwatch();
            lines_.Clear();
            foreach (var series in Series)
            {
                series.Chart_ = this;
                if (series.ItemsSource == null)
                    continue;
                watch(series.ItemsSource);
                lines_.Add(Tuple.Create(series.ItemsSource, series.ValueBinding, Foreground));
            }
            var provider = SeriesProvider;
            if (provider != null && provider.Source != null)
            {
                watch(provider.Source);
                foreach (var source in provider.Source)
                    foreach (var descriptor in provider.SeriesDescriptors)
                    {
                        var items = value(source, descriptor.ItemsSourcePath) as IEnumerable;
                        if (items == null)
                            continue;
                        watch(items);
                        // The descriptor's style binds the stroke to the source item.
                        var series = new LineSeries { DataContext = source, Style = descriptor.Style };
                        lines_.Add(Tuple.Create(items, descriptor.ValuePath, series.Stroke ?? Foreground));
                    }
            }
            InvalidateVisual();
        }

        void watch(IEnumerable collection)
        {
            var changing = collection as INotifyCollectionChanged;
            if (changing == null)
                return;
            changing.CollectionChanged += collection_changed;
            watched_.Add(changing);
        }

        void collection_changed(object sender, NotifyCollectionChangedEventArgs e)
        {
            watch();
        }

        static object value(object item, string path)
        {
            if (item == null || string.IsNullOrEmpty(path))
                return null;
            return item.GetType().GetProperty(path)?.GetValue(item);
        }

        /// <summary>
        /// Each line spreads its points evenly across the width and spans the height from its
        /// lowest to its highest value.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            foreach (var line in lines_)
            {
                var values = line.Item1.Cast<object>().Select(item => Convert.ToDouble(value(item, line.Item2))).ToList();
                if (values.Count < 2)
                    continue;
                double min = values.Min(), max = values.Max();
                double range = max > min ? max - min : 1;
                var points = values.Select((v, i) => new Point(
                    ActualWidth * i / (values.Count - 1),
                    ActualHeight * (1 - (v - min) / range))).ToList();

                var geometry = new StreamGeometry();
                using (var context = geometry.Open())
                {
                    context.BeginFigure(points[0], false, false);
                    context.PolyLineTo(points.Skip(1).ToList(), true, false);
                }
                drawingContext.DrawGeometry(null, new Pen(line.Item3, 1), geometry);
            }
        }
    }
}

namespace Telerik.Windows.Controls.ChartView
{
    public abstract class CartesianAxis : Control
    {
        public string LabelFormat { get; set; }
        public AxisHorizontalLocation HorizontalLocation { get; set; }
        public Brush ElementBrush { get; set; }
    }

    public class CategoricalAxis : CartesianAxis
    {
    }

    public class LinearAxis : CartesianAxis
    {
    }

    public class DateTimeContinuousAxis : CartesianAxis
    {
    }

    public abstract class CartesianSeries : Control
    {
        IEnumerable itemsSource_;
        internal RadCartesianChart Chart_;

        // A source set after the chart has loaded redraws it.
        public IEnumerable ItemsSource
        {
            get { return itemsSource_; }
            set { itemsSource_ = value; Chart_?.watch(); }
        }

        public string ValueBinding { get; set; }
    }

    public class AreaSeries : CartesianSeries
    {
    }

    public class BarSeries : CartesianSeries
    {
    }

    public class LineSeries : CartesianSeries
    {
        public static readonly DependencyProperty StrokeProperty =
            DependencyProperty.Register("Stroke", typeof(Brush), typeof(LineSeries));
        public static readonly DependencyProperty VerticalAxisProperty =
            DependencyProperty.Register("VerticalAxis", typeof(CartesianAxis), typeof(LineSeries));

        public Brush Stroke
        {
            get { return (Brush)GetValue(StrokeProperty); }
            set { SetValue(StrokeProperty, value); }
        }

        public CartesianAxis VerticalAxis
        {
            get { return (CartesianAxis)GetValue(VerticalAxisProperty); }
            set { SetValue(VerticalAxisProperty, value); }
        }
    }

    /// <summary>
    /// Describes the series to make for each item of Source.
    /// </summary>
    public class ChartSeriesProvider : Freezable
    {
        // A Freezable set on the chart takes the chart's DataContext, so the Source binding works.
        protected override Freezable CreateInstanceCore()
        {
            return new ChartSeriesProvider();
        }

        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source", typeof(IEnumerable), typeof(ChartSeriesProvider));

        public IEnumerable Source
        {
            get { return (IEnumerable)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public Collection<CategoricalSeriesDescriptor> SeriesDescriptors { get; } = new Collection<CategoricalSeriesDescriptor>();
    }

    public class CategoricalSeriesDescriptor
    {
        public string ItemsSourcePath { get; set; }
        public string CategoryPath { get; set; }
        public string ValuePath { get; set; }
        public Style Style { get; set; }
    }
}

namespace Telerik.Charting
{
    public enum AxisHorizontalLocation
    {
        Left,
        Right
    }
}

namespace Telerik.Windows.Data
{
    public class RadObservableCollection<T> : ObservableCollection<T>
    {
    }
}

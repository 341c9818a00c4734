// Plain stand-in for Telerik UI for WPF (no registry serves it), holding only what BrareFen uses:
// a cartesian chart that holds its axes, series and series provider. It draws nothing.
using System.Collections;
using System.Collections.ObjectModel;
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
        public CartesianAxis HorizontalAxis { get; set; }
        public CartesianAxis VerticalAxis { get; set; }
        public ChartSeriesProvider SeriesProvider { get; set; }
        public Collection<CartesianSeries> Series { get; } = new Collection<CartesianSeries>();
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
        public IEnumerable ItemsSource { get; set; }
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
    public class ChartSeriesProvider : DependencyObject
    {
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

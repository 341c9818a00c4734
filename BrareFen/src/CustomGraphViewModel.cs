/*
 * Keeps the chart series shown by CustomGraphView and samples them on a timer. add_quote turns a
 * dropped Quote into a Series with its own colour and vertical axis. Every three seconds the
 * DispatcherTimer ticks, recode runs over all series, and each series appends one point holding
 * its quote's current value and the local time. The view starts and stops Timer_ on load and
 * unload, and view() builds that view already bound to this model.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;

namespace BrareFen
{
    public class CustomGraphViewModel : IView
    {
        #region PropertyChanged
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        public System.Collections.ObjectModel.ObservableCollection<Series> Series_ { get; set; }
        public ObservableDictionary<string, Quote> TrackingQuoteDic_ { get; set; }

        /// <summary>
        /// Not started here; its ticks run on the dispatcher of the thread that created the model.
        /// </summary>
        public System.Windows.Threading.DispatcherTimer Timer_;


        public CustomGraphViewModel()
        {
            Series_ = new System.Collections.ObjectModel.ObservableCollection<Series>();
            TrackingQuoteDic_ = new ObservableDictionary<string, Quote>();

            Timer_ = new System.Windows.Threading.DispatcherTimer();
            Timer_.Interval = new TimeSpan(0, 0, 3);
            Timer_.Tick += Timer__Tick;

        }

        private void Timer__Tick(object sender, EventArgs e)
        {
            recode();
        }

        void recode()
        {
            foreach (var ser in Series_)
            {
                ser.recode();
            }
        }

        /// <summary>
        /// The colour follows the current series count: the first quote gets blue, then red, gray,
        /// green and orange. Once five series exist the call returns without adding, so a sixth
        /// drop is ignored. Nothing checks for duplicates, so dropping the same quote twice gives
        /// two series on one quote.
        /// </summary>
        public void add_quote(Quote quote)
        {
            Brush ser_brush = Brushes.BlueViolet;
            if (Series_.Count == 0)
                ser_brush = Brushes.Blue;
            else if (Series_.Count == 1)
                ser_brush = Brushes.Red;
            else if (Series_.Count == 2)
                ser_brush = Brushes.Gray;
            else if (Series_.Count == 3)
                ser_brush = Brushes.Green;
            else if (Series_.Count == 4)
                ser_brush = Brushes.Orange;
            else
                return;

            Series_.Add(new Series(ser_brush) { Name_ = quote.Key_, Quote_ = quote });

        }

        public void remove_quote(Quote quote)
        {

        }

        public Control view()
        {
            var cview = new CustomGraphView();
            cview.setViewModel(this);

            return cview;


        }

        public class Series
        {
            public string Name_ { get; set; }
            public Quote Quote_ { get; set; }
            public Telerik.Windows.Controls.ChartView.LinearAxis VerticalAxis_ { get; set; }
            public Brush Brush_ { get; set; }

            /// <summary>
            /// Every series gets its own vertical axis, placed on the right and drawn in the series
            /// brush, with labels in N0 format (whole numbers with group separators).
            /// </summary>
            public Series(Brush brush)
            {
                this.Brush_ = brush;
                Data_ = new Telerik.Windows.Data.RadObservableCollection<ThisData>();

                var linearAxis = new Telerik.Windows.Controls.ChartView.LinearAxis();
                linearAxis.HorizontalLocation = Telerik.Charting.AxisHorizontalLocation.Right;
                linearAxis.ElementBrush = brush;
                linearAxis.LabelFormat = "N0";
                VerticalAxis_ = linearAxis;
            }

            /// <summary>
            /// Reads Quote_ at call time, so Quote_ has to be set before the first tick; add_quote
            /// sets it in the object initializer.
            /// </summary>
            public void recode()
            {
                Data_.Add(new ThisData() { Value_ = Quote_.Value_, Category_ = DateTime.Now });
            }

            public Telerik.Windows.Data.RadObservableCollection<ThisData> Data_ { get; set; }

            public class ThisData
            {
                private double value_;

                public double Value_
                {
                    get { return value_; }
                    set
                    {
                        if (value_ != value)
                        {
                            value_ = value;
                        }
                    }
                }

                private DateTime category_;

                public DateTime Category_
                {
                    get { return category_; }
                    set
                    {
                        if (category_ != value)
                        {
                            category_ = value;
                        }
                    }
                }
            }
        }
    }
}

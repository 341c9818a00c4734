/*
 * Counts how many market quotes went up, went down or stayed flat. In set_quote,
 * MarketSummaryViewModel gathers the change columns of the BTC tables of three source view models.
 * calculate then walks every quote in those columns and writes the three counts into output quotes
 * taken from the data feeding manager. set_quote has to run before calculate because it fills both
 * the column group and the output quotes. The remaining classes are list and data-model types used
 * by these steps.
 */
using System.Collections.Generic;


namespace BrareFen.Views.TestJob
{
    public class MarketSummaryViewModel : AbCalculationViewModel
    {
        public MarketSummaryViewModel()
        {
            OutputDataModel_ = new MarketSummaryViewModel_OutputDataModel();
        }

        /// <summary>
        /// Casts with as, so InputDataModel_ has to be a MarketSummaryViewModel_InputDataModel
        /// already, and VMDic_ has to hold the three exchange keys, each with a BTC table. Each
        /// call appends three more columns, so after a second call calculate counts every quote
        /// twice.
        /// </summary>
        public override void set_quote()
        {
            var my_input = InputDataModel_ as MarketSummaryViewModel_InputDataModel;
            var my_output = OutputDataModel_ as MarketSummaryViewModel_OutputDataModel;

            var t1 = InputDataModel_.VMDic_["bithumb"].OutputDataModel_.Tables_["BTC"];
            var t2 = InputDataModel_.VMDic_["bitfinex"].OutputDataModel_.Tables_["BTC"];
            var t3 = InputDataModel_.VMDic_["bittrex"].OutputDataModel_.Tables_["BTC"];

            my_input.TableObjectColumnGroup_.Add(t1.getTableObjectColumn("change"));
            my_input.TableObjectColumnGroup_.Add(t2.getTableObjectColumn("change"));
            my_input.TableObjectColumnGroup_.Add(t3.getTableObjectColumn("change"));

            my_output.IncreaseAmount_ = MainViewModel.DataFeedingManager_.GetValueQuote(QuoteKey.MarketSummary.GetKey("marketsummary", "increase_amount"));
            my_output.DecreaseAmount_ = MainViewModel.DataFeedingManager_.GetValueQuote(QuoteKey.MarketSummary.GetKey("marketsummary", "decrease_amount"));
            my_output.NotChanged_ = MainViewModel.DataFeedingManager_.GetValueQuote(QuoteKey.MarketSummary.GetKey("marketsummary", "nochanged_amount"));
        }

        public override void calculate()
        {
            var my_input = InputDataModel_ as MarketSummaryViewModel_InputDataModel;

            double i_increase_amount = 0.0;
            double i_decrease_amount = 0.0;
            double i_no_changed_amount = 0.0;
            // A quote above zero counts as an increase and one below zero as a decrease. Zero or
            // NaN counts as unchanged, because both comparisons fail for NaN. For example, columns
            // [0.5, -1, 0] and [2] give 2, 1 and 1.
            foreach(TableObjectColumn column in my_input.TableObjectColumnGroup_)
            {
                foreach(Quote quote in column)
                {
                    if (quote.Value_ > 0.0)
                        i_increase_amount++;
                    else if (quote.Value_ < 0.0)
                        i_decrease_amount++;
                    else
                        i_no_changed_amount++;
                }
            }

            var my_output = OutputDataModel_ as MarketSummaryViewModel_OutputDataModel;

            my_output.IncreaseAmount_.Value_ = i_increase_amount;
            my_output.DecreaseAmount_.Value_ = i_decrease_amount;
            my_output.NotChanged_.Value_ = i_no_changed_amount;
        }

        /// <summary>
        /// Wires a builder named test_vm_name with two input builders, two dictionary outputs and
        /// one formula, then calculates; nothing is returned.
        /// </summary>
        public static void test_build()
        {
            var vm_builder = new CalculationViewModelBuilder("test_vm_name");

            var input_vm1 = new CalculationViewModelBuilder("test_vm_input1");
            vm_builder.add_input_vm(input_vm1);
            var input_vm2 = new CalculationViewModelBuilder("test_vm_input2");
            vm_builder.add_input_vm(input_vm2);

            var output_dic1 = new DicObject("output_dic1");
            vm_builder.add_output(output_dic1);
            var output_dic2 = new DicObject("output_dic2");
            vm_builder.add_output(output_dic2);

            var formula = new Formula("formula1");
            vm_builder.set_formula(formula);

            vm_builder.calculate();
        }

        #region Input
        public class MarketSummaryViewModel_InputDataModel : InputDataModel
        {
            public MarketSummaryViewModel_InputDataModel()
            {
                TableObjectColumnGroup_ = new TableObjectColumnGroup();
            }
            public TableObjectColumnGroup TableObjectColumnGroup_ { get; set; }
        }

        #endregion

        #region Output
        /// <summary>
        /// calculate writes the three counts through Value_ on these quotes, so set_quote has to
        /// assign them first.
        /// </summary>
        public class MarketSummaryViewModel_OutputDataModel : OutputDataModel
        {
            public Quote IncreaseAmount_ { get; set; }
            public Quote DecreaseAmount_ { get; set; }
            public Quote NotChanged_ { get; set; }
        }
        #endregion
    }

    public class OutputDataModel : DataSource
    {
    }

    public partial class TableObject
    {
    }

    public class TableObjectColumn : List<Quote>
    {
    }

    public class TableObjectColumnGroup : List<TableObjectColumn>
    {
    }

    public class ValueObject
    {

    }
}

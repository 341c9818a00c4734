/*
 * Rebuilds the database schema from scratch through setup, which calls the static TableDelete,
 * TableCreate and TableInitialize methods of the table classes in that order. All work goes
 * through ConnectionManager, so one of its set_dbms_info* methods must have run and the connection
 * must be open. No transaction wraps the steps, so a failure part way leaves the tables dropped,
 * created or seeded up to that point.
 */
namespace DatabaseLayer
{
    using System;

    public class TableCreateManager
    {
        public TableCreateManager()
        {

        }

        /// <summary>
        /// Drops the thirty tables in list order and stops at the first TableDelete that throws;
        /// the shown TableDelete issues a plain DROP TABLE, which fails when the table is absent,
        /// so setup expects an existing schema.
        /// </summary>
        public void delete_all_tables()
        {
            clsHDAT_BATCHJOB_RESULT_TB.TableDelete();
            clsHDAT_CURVEDATA_TB.TableDelete();
            clsHDAT_INSR_FUNDPRICE_INFO_TB.TableDelete();
            clsHDAT_MARKETDATA_TB.TableDelete();
            clsLORVIVIO_CALENDAR_TB.TableDelete();
            clsLORVIVIO_CASH_INSTOCK_TB.TableDelete();
            clsLORVIVIO_FP_CASHFLOWRESULT_TB.TableDelete();
            clsLORVIVIO_FP_GREEKRESULT_TB.TableDelete();
            clsLORVIVIO_FP_POSITION_TB.TableDelete();
            clsLORVIVIO_INSR_GRID_CROSS_RESULT_TB.TableDelete();
            clsLORVIVIO_INSR_GRID_RESULT_TB.TableDelete();
            clsLORVIVIO_TRADEINFO_TB.TableDelete();
            clsITEM_FP_TRADE_FEE_TB.TableDelete();
            clsMAST_BOOKINFO_TB.TableDelete();
            clsMAST_CF_FIXED_TB.TableDelete();
            clsMAST_CF_VANILLA_FLOATING_TB.TableDelete();
            clsMAST_FP_INSTRUMENT_TB.TableDelete();
            clsMAST_INDEXFUTURES_TB.TableDelete();
            clsMAST_INDEXOPTION_TB.TableDelete();
            clsMAST_SWAP_TB.TableDelete();
            clsSET_DISCOUNTCURVE_TB.TableDelete();
            clsSET_EVALUATIONCURVE_TB.TableDelete();
            clsTRADABLE_KRX_INDEXFUTURES_TB.TableDelete();
            clsTRADABLE_KRX_INDEXOPTION_TB.TableDelete();
            clsTRADABLE_OTC_VANILLA_IRS_TB.TableDelete();
            clsMAST_CODE_NAME_TB.TableDelete();
            clsMAST_VANILLA_SWAP_INFO_TB.TableDelete();
            clsMAST_LEGINFO_VANILLA_FLOATING_TB.TableDelete();
            clsMAST_LEGINFO_FIXED_TB.TableDelete();
            clsSET_SCENARIO_TB.TableDelete();
        }

        /// <summary>
        /// Creates the same thirty tables in the same order; with a plain CREATE TABLE, as in the
        /// shown table class, an existing table makes its call fail and stops the rest, which is
        /// why setup drops first.
        /// </summary>
        public void build_all_tables()
        {
            clsHDAT_BATCHJOB_RESULT_TB.TableCreate();
            clsHDAT_CURVEDATA_TB.TableCreate();
            clsHDAT_INSR_FUNDPRICE_INFO_TB.TableCreate();
            clsHDAT_MARKETDATA_TB.TableCreate();
            clsLORVIVIO_CALENDAR_TB.TableCreate();
            clsLORVIVIO_CASH_INSTOCK_TB.TableCreate();
            clsLORVIVIO_FP_CASHFLOWRESULT_TB.TableCreate();
            clsLORVIVIO_FP_GREEKRESULT_TB.TableCreate();
            clsLORVIVIO_FP_POSITION_TB.TableCreate();
            clsLORVIVIO_INSR_GRID_CROSS_RESULT_TB.TableCreate();
            clsLORVIVIO_INSR_GRID_RESULT_TB.TableCreate();
            clsLORVIVIO_TRADEINFO_TB.TableCreate();
            clsITEM_FP_TRADE_FEE_TB.TableCreate();
            clsMAST_BOOKINFO_TB.TableCreate();
            clsMAST_CF_FIXED_TB.TableCreate();
            clsMAST_CF_VANILLA_FLOATING_TB.TableCreate();
            clsMAST_FP_INSTRUMENT_TB.TableCreate();
            clsMAST_INDEXFUTURES_TB.TableCreate();
            clsMAST_INDEXOPTION_TB.TableCreate();
            clsMAST_SWAP_TB.TableCreate();
            clsSET_DISCOUNTCURVE_TB.TableCreate();
            clsSET_EVALUATIONCURVE_TB.TableCreate();
            clsTRADABLE_KRX_INDEXFUTURES_TB.TableCreate();
            clsTRADABLE_KRX_INDEXOPTION_TB.TableCreate();
            clsTRADABLE_OTC_VANILLA_IRS_TB.TableCreate();
            //set up code name
            clsMAST_CODE_NAME_TB.TableCreate();
            clsMAST_VANILLA_SWAP_INFO_TB.TableCreate();
            clsMAST_LEGINFO_VANILLA_FLOATING_TB.TableCreate();
            clsMAST_LEGINFO_FIXED_TB.TableCreate();

            clsSET_SCENARIO_TB.TableCreate();
        }

        /// <summary>
        /// Seeds only eight of the tables and needs them created first, since each seeding step
        /// inserts rows. Running it again without dropping or clearing adds the rows again, at
        /// least for the vanilla IRS table, which inserts without checking.
        /// </summary>
        public void make_initialize_data()
        {
            clsHDAT_CURVEDATA_TB.TableInitialize();
            clsHDAT_MARKETDATA_TB.TableInitialize();
            clsMAST_BOOKINFO_TB.TableInitialize();
            clsSET_DISCOUNTCURVE_TB.TableInitialize();
            clsSET_EVALUATIONCURVE_TB.TableInitialize();
            clsTRADABLE_KRX_INDEXFUTURES_TB.TableInitialize();
            clsTRADABLE_OTC_VANILLA_IRS_TB.TableInitialize();
            clsSET_SCENARIO_TB.TableInitialize();
        }

        public void setup()
        {
            try
            {
                // Order matters: drop, then create, then seed. The catch rethrows with a bare
                // throw, so callers get the original exception from whichever step failed.
                delete_all_tables();
                build_all_tables();
                make_initialize_data();
            }
            catch (Exception)
            {
                throw;
            }   
        }
    }

}

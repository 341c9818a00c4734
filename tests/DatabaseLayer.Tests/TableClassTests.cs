/*
 * Checks the lifecycle of the cls*_TB table classes on the SqliteTest base: create, insert from an
 * object or from delimited text, select filtered by the properties that are set, SelectOwn,
 * Update, Delete, TableClear and TableDelete. Update must find a row by the values it was inserted
 * or loaded with, even after properties change. One test runs under a culture that writes decimals
 * with a comma, to check that fractional values keep their digits.
 */
using System;
using System.Data;
using System.Globalization;
using DatabaseLayer;
using Xunit;

namespace DatabaseLayer.Tests
{
    /// <summary>
    /// clsMAST_CODE_NAME_TB stands for the common pattern of the cls*_TB classes.
    /// </summary>
    public class TableClassTests : SqliteTest
    {
        [Fact]
        public void TableClassRoundTrip()
        {
            clsMAST_CODE_NAME_TB.TableCreate();
            var c1 = new clsMAST_CODE_NAME_TB { CODE = "C1", NAME_KR = "Kr1", NAME_EN = "En1", PROVIDER = 1 };
            c1.Insert();
            // The line holds eleven fields: four values followed by seven empty ones.
            new clsMAST_CODE_NAME_TB().InsertFromText("C2,Kr2,En2,2,,,,,,,", ',');

            // Only the properties that are set act as filters. CODE "C1" matches the row, but
            // adding PROVIDER 2 matches nothing because C1 was stored with PROVIDER 1.
            Assert.Single(new clsMAST_CODE_NAME_TB { CODE = "C1" }.Select().Rows);
            Assert.Empty(new clsMAST_CODE_NAME_TB { CODE = "C1", PROVIDER = 2 }.Select().Rows);

            var c2 = new clsMAST_CODE_NAME_TB { CODE = "C2" };
            // SelectOwn returns the number of matching rows and fills the object's other
            // properties from the row it found.
            Assert.Equal(1, c2.SelectOwn());
            Assert.Equal("En2", c2.NAME_EN);
            Assert.Equal(2, c2.PROVIDER);
            c2.NAME_EN = "En2b";
            // Update returns the number of affected rows, here 1.
            Assert.Equal(1, c2.Update());
            Assert.Equal("En2b", new clsMAST_CODE_NAME_TB { CODE = "C2" }.Select().Rows[0]["NAME_EN"]);

            DataRow row = new clsMAST_CODE_NAME_TB { CODE = "C1" }.Select().Rows[0];
            var created = clsMAST_CODE_NAME_TB.Create(row).Clone();
            Assert.Equal("Kr1", created.NAME_KR);
            Assert.Equal(1, created.PROVIDER);
            // C1 was inserted without YAHOO_CD, and the value comes back as an empty string rather
            // than null.
            Assert.Equal("", created.YAHOO_CD);

            c1.NAME_KR = "Kr1b";
            Assert.Equal(1, c1.Update());

            // After C1 is deleted, only C2 is left, as the next two asserts check.
            c1.Delete();
            Assert.Equal("C2", new clsMAST_CODE_NAME_TB().Select().Rows[0]["CODE"]);
            Assert.Single(new clsMAST_CODE_NAME_TB().Select().Rows);

            clsMAST_CODE_NAME_TB.TableClear();
            Assert.Empty(new clsMAST_CODE_NAME_TB().Select().Rows);

            clsMAST_CODE_NAME_TB.TableDelete();
            // After TableDelete, selecting fails. Assert.Throws<Exception> requires exactly
            // Exception, not a derived type.
            Assert.Throws<Exception>(() => new clsMAST_CODE_NAME_TB().Select());
        }

        /// <summary>
        /// A row that was inserted and then changed is found by the values it was inserted with.
        /// </summary>
        [Fact]
        public void UpdateAfterInsertChangesTheInsertedRow()
        {
            clsLORVIVIO_FP_PARTIALRHO_RESULT_TB.TableCreate();
            var rho = new clsLORVIVIO_FP_PARTIALRHO_RESULT_TB { FP_PARTIALRHO_RESULT_ID = "R1", CALC_DT = "20240102", RHO = 1.5 };
            rho.Insert();
            rho.RHO = 2.5;
            Assert.Equal(1, rho.Update());

            clsLAW_HDAT_INSR_GRID_RESULT_TB.TableCreate();
            var grid = new clsLAW_HDAT_INSR_GRID_RESULT_TB { CALC_DT = "20240102", POLICY_ID = 7, FEE = 1.0 };
            grid.Insert();
            grid.FEE = 2.0;
            Assert.Equal(1, grid.Update());
            // The row is read back by POLICY_ID alone to confirm that FEE changed from 1.0 to 2.0.
            Assert.Equal(2.0, Convert.ToDouble(new clsLAW_HDAT_INSR_GRID_RESULT_TB { POLICY_ID = 7 }.Select().Rows[0]["FEE"]));
        }

        [Fact]
        public void CommittedTransactionKeepsItsInsert()
        {
            clsMAST_CODE_NAME_TB.TableCreate();
            ConnectionManager.transactStart();
            new clsMAST_CODE_NAME_TB { CODE = "C1" }.Insert();
            // The row is read after the commit on the same connection.
            ConnectionManager.commit();

            Assert.Single(new clsMAST_CODE_NAME_TB().Select().Rows);
        }

        /// <summary>
        /// A loaded row that was changed is found by the values it was loaded with, and its
        /// fractional rate keeps its decimals under a comma-decimal culture.
        /// </summary>
        [Fact]
        public void MirrorPolicyUpdateChangesTheLoadedRowUnderCommaDecimals()
        {
            var culture = CultureInfo.CurrentCulture;
            // de-DE writes 8.25 as "8,25", so any text built with the current culture would change
            // the rate.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                clsMAST_INSR_POLICY_TB_MIRROR.TableCreate();
                new clsMAST_INSR_POLICY_TB_MIRROR { Cal_Date = "20240102", Po_No = 7, C_Rate = 8.25, Pdt_Code = 1 }.Insert();

                var policy = new clsMAST_INSR_POLICY_TB_MIRROR { Po_No = 7 };
                Assert.Equal(1, policy.SelectOwn());
                policy.Pdt_Code = 2;
                Assert.Equal(1, policy.Update());

                DataRow row = new clsMAST_INSR_POLICY_TB_MIRROR { Po_No = 7 }.Select().Rows[0];
                Assert.Equal(2, Convert.ToInt32(row["Pdt_Code"]));
                // The rate must still read 8.25, not 825 or 8.
                Assert.Equal(8.25, Convert.ToDouble(row["C_Rate"]));
            }
            finally
            {
                // The culture is restored even if an assert fails, so later tests on the thread
                // are not affected.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ShortTextLineAndExistingTableThrow()
        {
            clsMAST_CODE_NAME_TB.TableCreate();

            // Four fields are too few for this table. The failed line must leave no row behind, as
            // the next assert checks.
            Assert.Throws<Exception>(() => new clsMAST_CODE_NAME_TB().InsertFromText("C1,Kr,En,1", ','));
            Assert.Empty(new clsMAST_CODE_NAME_TB().Select().Rows);

            // Creating a table that already exists throws instead of being ignored.
            Assert.Throws<Exception>(() => clsMAST_CODE_NAME_TB.TableCreate());
        }
    }
}

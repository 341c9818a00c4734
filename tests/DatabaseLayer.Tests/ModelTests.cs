using System;
using DatabaseLayer;
using Xunit;

namespace DatabaseLayer.Tests
{
    public class ModelTests : SqliteTest
    {
        [Fact]
        public void UserModelSavesThenUpdatesByEmail()
        {
            clsSYS_USER_INFO_TB.TableCreate();
            var stamp = new DateTime(2024, 1, 2, 3, 4, 5);
            var user = new UserModel { EmailAddress_ = "a@b.example", Modulus_ = "M1", Exponent_ = "E1", IsPasswordSave_ = true, LastTimeStamp_ = stamp };
            // The second save finds the same email and updates that row, so exactly one row
            // remains.
            user.save_using_email();
            user.Exponent_ = "E2";
            user.save_using_email();

            Assert.Single(new clsSYS_USER_INFO_TB().Select().Rows);
            var read = new UserModel { EmailAddress_ = "a@b.example" };
            read.select_using_email();
            Assert.Equal("M1", read.Modulus_);
            Assert.Equal("E2", read.Exponent_);
            Assert.True(read.IsPasswordSave_);
            // The time stamp, to the second, survives the round trip.
            Assert.Equal(stamp, read.LastTimeStamp_);
            Assert.Equal("E2", UserModel.GetUser("a@b.example").Exponent_);
        }

        [Fact]
        public void CalendarManagerSkipsStoredHolidays()
        {
            clsLORVIVIO_CALENDAR_TB.TableCreate();
            foreach (string day in new[] { "20240102", "20240531" })
                new clsLORVIVIO_CALENDAR_TB { COUNTRY_NM = "KOREA", COUNTRY_TYP = 0, HOLIDAY_DT = day }.Insert();
            // Holidays stored with COUNTRY_TYP 0 are the ones this SOUTH_KOREA calendar sees.
            var calendar = new CalendarManager(new DateTime(2024, 1, 2), clsLORVIVIO_CALENDAR_TB.COUNTRY_TYP_Type.SOUTH_KOREA);

            // 2 January is a stored holiday, so it moves to 3 January.
            Assert.Equal(new DateTime(2024, 1, 3), calendar.adjust(new DateTime(2024, 1, 2)));
            // 31 May is a Friday: following would leave the month, so it rolls back.
            Assert.Equal(new DateTime(2024, 5, 30), calendar.adjust(new DateTime(2024, 5, 31)));
            // 2 January is skipped going back. 1 January is not stored as a holiday here, so it
            // counts as a business day.
            Assert.Equal(new DateTime(2024, 1, 1), calendar.preBusinessDay(new DateTime(2024, 1, 3)));
            // 2 December + 1M = 2 January, a holiday, which rolls to 3 January.
            Assert.Equal(new DateTime(2024, 1, 3), calendar.adjust(new DateTime(2023, 12, 2), "1M"));
            // isHoliday looks up by country name; no JAPAN rows exist.
            Assert.True(CalendarManager.isHoliday("KOREA", "20240102"));
            Assert.False(CalendarManager.isHoliday("JAPAN", "20240102"));
        }
    }
}

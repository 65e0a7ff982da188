using System;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using Xunit;

namespace jalmeDor.Tests
{
    public class PubUtilityTests
    {
        [Fact]
        public void NameGetsItsPinyinAndWubiCodes()
        {
            clsCreateChinaCode objCode = new clsCreateChinaCode();
            Assert.Equal("SFYY", objCode.m_strCreateChinaPinyinCode("示范医院"));
            Assert.Equal("FAAB", objCode.m_strCreateChinaWubiCode("示范医院"));
            // Letters and digits are kept upper-cased; other characters are dropped.
            Assert.Equal("A1ZS", objCode.m_strCreateChinaPinyinCode("a1-张三"));
        }

        [Fact]
        public void AgeBorrowsAShortMonthWithoutNegativeDaysAndCountsAnUnsetDateToToday()
        {
            int intAge, intMonth, intDay, intHour, intMinute;
            DateTime dtmMarchFirst = new DateTime(2023, 3, 1, 10, 0, 0);
            // February is shorter than the birth day, so the borrowed month gives no negative days.
            Assert.Equal("1月1天", clsCalculateAge.s_strCalAge("2023-01-31 08:00:00", dtmMarchFirst, enmHjalriria.talrara, out intAge, out intMonth, out intDay, out intHour, out intMinute));
            Assert.Equal(1, intDay);
            Assert.Equal("1月1天", clsCalculateAge.s_strCalAge("2023-01-31", dtmMarchFirst, enmHjalriria.DorleRio, out intAge, out intMonth, out intDay, out intHour, out intMinute));
            Assert.Equal(1, intDay);
            // A patient with no admission date yet is aged to today.
            Assert.Equal("30岁", clsCalculateAge.s_strCalAge(DateTime.Now.AddYears(-30).ToString("yyyy-MM-dd"), DateTime.MinValue, enmHjalriria.DorleRio, out intAge));
            Assert.Equal(30, intAge);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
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

        [Fact]
        public void OrderNameBrokenForTheNurseReportKeepsItsLastCharacter()
        {
            // The order-list field (width 133, font 9) holds 22 half-width places a line; here the
            // last character fills the second line.
            string strName = "0.9%氯化钠注射液250ml+注射用头孢曲松钠2g 静滴";
            Assert.Equal(strName, clsCommon.GetBreakString(strName, 9, 133, 1).Replace("\n", ""));
        }

        [Fact]
        public void MergingByGroupKeepsTheRowsWhoseGroupIsEmpty()
        {
            DataTable dtSource = new DataTable();
            dtSource.Columns.Add("dept_name", typeof(string));
            dtSource.Columns.Add("amount", typeof(decimal));
            dtSource.Rows.Add("内科", 10m);
            dtSource.Rows.Add(DBNull.Value, 5m);
            dtSource.Rows.Add("内科", 2m);
            DataTable dtResult = new clsDataSetHelper().m_dtbMergerGroup(dtSource, "dept_name", new List<string> { "amount" }, true);
            Assert.Equal(3, dtResult.Rows.Count);
            Assert.Equal(12m, dtResult.Rows[0]["amount"]);
            Assert.Equal(5m, dtResult.Rows[1]["amount"]);
            Assert.Equal(17m, dtResult.Rows[2]["amount"]);
        }

        [Fact]
        public void CryptoToolWithoutKeyHandsBackTheAskedPartUnchanged()
        {
            // 144 clsCryptoTool: before a session key is set the data pass unencrypted, and an offset and size take only that part.
            Assert.Equal(new byte[] { 2, 3 }, new com.obsania.Utility.clsCryptoTool().m_bytCrypt(new byte[] { 1, 2, 3, 4 }, 1, 2, true));
        }
    }
}

using System;
using System.Data;
using System.Linq;
using jalmeDor.Base.HRPService;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// The data layer as the middle tier uses it: clsHRPTableService on the Oracle selector,
    /// through the Oracle client to the local database.
    /// </summary>
    public class DataLayerTests
    {
        [Fact]
        public void OracleDateLiteralIsReadBackByTheDatabase()
        {
            DateTime dtm = new DateTime(2024, 2, 29, 13, 5, 9);
            string strLiteral = clsDatabaseSQLConvert.s_strGetSQLDateTimeFormat(dtm);
            Assert.Equal("to_date('2024-02-29 13:05:09','yyyy-mm-dd hh24:mi:ss')", strLiteral);

            DataTable dt = null;
            long lngRes = new clsHRPTableService().lngGetDataTableWithoutParameters("select " + strLiteral + " d from dual", ref dt);
            Assert.Equal(1, lngRes);
            Assert.Equal(dtm, Convert.ToDateTime(dt.Rows[0]["d"]));
        }

        [Fact]
        public void QuestionMarkParametersAreBoundInOrder()
        {
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] objParams;
            objHRPSvc.CreateDatabaseParameter(2, out objParams);
            objParams[0].Value = "O'Brien";
            objParams[1].Value = 7;
            DataTable dt = null;
            long lngRes = objHRPSvc.lngGetDataTableWithParameters("select ? a, ? + 1 b from dual", ref dt, objParams);
            Assert.Equal(1, lngRes);
            Assert.Equal("O'Brien", dt.Rows[0]["a"].ToString());
            Assert.Equal(8, Convert.ToInt32(dt.Rows[0]["b"]));
        }

        [Fact]
        public void FailingSqlReachesTheCaller()
        {
            DataTable dt = null;
            Assert.ThrowsAny<Exception>(() => new clsHRPTableService().lngGetDataTableWithoutParameters("select no_such_column from dual", ref dt));
        }

        [Fact]
        public void HierarchicalQueriesWalkTheTreeFromTheirStart()
        {
            // The menu tree as the community navigation reads it: Oracle START WITH / CONNECT BY PRIOR.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] objParams;
            objHRPSvc.CreateDatabaseParameter(1, out objParams);
            objParams[0].Value = "0650";
            DataTable dt = null;
            long lngRes = objHRPSvc.lngGetDataTableWithParameters(@"select level lv, t.moduleid_chr from t_sys_module t
 where t.hjalririaid_chr = '0000001' and t.moduleid_chr in ('0650', '0651', '0600')
 start with t.moduleid_chr = ? connect by prior t.moduleid_chr = t.parentid_chr order by t.moduleid_chr", ref dt, objParams);
            Assert.Equal(1, lngRes);
            // The filter applies after the walk: 社区卫生 (0600) is reached through 社区管理系统 (0660), which it drops.
            Assert.Equal(new[] { "3:0600", "1:0650", "2:0651" },
                dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["lv"]) + ":" + r["moduleid_chr"].ToString().Trim()).ToArray());
        }
    }
}

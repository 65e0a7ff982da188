/*
 * Turns a table of report rows from outside institutions into a three-level tree for the report
 * list. Each distinct institution becomes a top entry, each report type a second-level entry, and
 * each matching row a leaf. Child arrays are not linked directly: ClassName serializes them to
 * JSON inside the parent's strName, so a reader must deserialize one level at a time. Each leaf
 * carries its row's IDs in strID as JSON of Data.
 */
using jalmeDor.Base.ValueObject;

using System.Data;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;


namespace jalmeDor.Base.PatientReport.Gui
{
    /// <summary>
    /// 院外资料
    /// </summary>
    public class clsOtherHjalririaImage : clsDataBase
    {
        /// <summary>
        /// Newtonsoft serializes this into a leaf's strID, using these property names as the JSON
        /// keys.
        /// </summary>
        public class Data
        {
            public string hjalririaid { get; set; }
            public string otherHjalririaid { get; set; }
            public string typeid { get; set; }
            public string dateid { get; set; }
        }
        public class ClassName
        {
            public clsMainData_VO[] childclsMainData_VO { get; set; }
        }
        /// <summary>
        /// Builds three levels from dtHjalriria: institution, then report type, then report date.
        /// With no rows, _objDataArr is left unset.
        /// </summary>
        public clsOtherHjalririaImage(DataTable dtHjalriria)
        {
            this.strBillName = "院外资料";
            this.strClassName = "院外资料";//类名

            if (dtHjalriria.Rows.Count == 0)
            {
                return;
            }
            //院外机构
            List<string> h = dtHjalriria.AsEnumerable().Select(field => field.Field<string>("otherhjalriria_name_chr")).ToList();
            List<string> Hjalriria = h.ToList().Distinct().ToList();
            _objDataArr = new clsMainData_VO[Hjalriria.Count];
            for (int i = 0; i < Hjalriria.Count; i++)
            {
                string str = Hjalriria[i];//院外机构
                // Types come from the whole table, not just this institution's rows, so every
                // institution lists every type. For example, rows A-X and B-Y give A both types X
                // and Y, and Y holds an empty child array.
                List<string> t = dtHjalriria.AsEnumerable().Select(field => field.Field<string>("reporttype")).ToList();
                List<string> type = t.ToList().Distinct().ToList().Distinct().ToList();
                //院外机构下的报告类型
                clsMainData_VO[] sublist = new clsMainData_VO[type.Count];
                for (int j = 0; j < type.Count; j++)
                {
                    string st = type[j];//院外机构 下的报告类型
                    clsMainData_VO[] clsMainDatalist = new clsMainData_VO[] { };//报告类型 下的报告时间

                    DataView dw = dtHjalriria.DefaultView;
                    //取出医院下的分类
                    dw.RowFilter = string.Format("otherhjalriria_name_chr='{0}' and reporttype = '{1}'", str == null ? null : str.Replace("'", "''"), st == null ? null : st.Replace("'", "''"));
                    DataTable hjalririadt = dw.ToTable();
                    // With no matching rows, clsMainDatalist stays the empty array set above.
                    if (hjalririadt != null && hjalririadt.Rows.Count > 0)
                    {
                        clsMainDatalist = new clsMainData_VO[hjalririadt.Rows.Count];
                        for (int k = 0; k < hjalririadt.Rows.Count; k++)
                        {
                            DataRow datarow = hjalririadt.Rows[k];
                            clsMainDatalist[k] = new clsMainData_VO();
                            clsMainDatalist[k].strName = datarow["reportdate_dat"].ToString();
                            clsMainDatalist[k].strCreatDate = datarow["reportdate_dat"].ToString();
                            Data da = new Data();
                            da.hjalririaid = datarow["hjalririaid_chr"].ToString();
                            da.otherHjalririaid = datarow["otherhjalririaid_chr"].ToString();
                            da.dateid = datarow["reportdate_dat"].ToString();
                            // The type ID comes from reporttype_int, while the grouping uses the
                            // reporttype text.
                            da.typeid = datarow["reporttype_int"].ToString();
                            clsMainDatalist[k].strID = JsonConvert.SerializeObject(da);//报告号
                        }
                    }
                    ClassName clsName = new ClassName();
                    clsName.childclsMainData_VO = clsMainDatalist;
                    sublist[j] = new clsMainData_VO();
                    // strName holds JSON such as {"childclsMainData_VO":[...]}, and strCreatDate
                    // holds the type label.
                    sublist[j].strName = JsonConvert.SerializeObject(clsName);
                    sublist[j].strCreatDate = st;
                }

                ClassName className = new ClassName();
                className.childclsMainData_VO = sublist;//医院的所有子集

                _objDataArr[i] = new clsMainData_VO();
                // The same wrapping is applied one level up, and the institution name goes in
                // strCreatDate.
                _objDataArr[i].strName = JsonConvert.SerializeObject(className);//医院带入子集数组
                _objDataArr[i].strCreatDate = str;
            }

            return;

        }

    }
}

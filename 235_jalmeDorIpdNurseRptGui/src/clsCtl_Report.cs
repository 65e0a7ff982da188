/*
 * Builds the discharged-patient insurance category report. The constructor loads settings once
 * into this instance: hospital name, patient-number length, pay-type lists, the department list
 * and the XML values. m_mthRptYBOutSum then composes one Oracle-syntax statement from dates, a
 * report group definition and optional filters, and pushes it straight into a DataWindow.
 * m_dtGetAllYBType is a thin wrapper over clsDcl_Report that turns a failed call into null.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Gui;
using Sybase.DataWindow;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    public class clsCtl_Report : clsController_Base
    {

        private clsDcl_Report objReport = null;

        private string hospname = "";

        private string SQLParm = "";

        /// <summary>
        /// Filled from the logged-in employee's departments in m_mthGetSQLParm. Entries are
        /// appended, so each call of that method adds the IDs again.
        /// </summary>
        internal ArrayList objDeptIDArr = new ArrayList();

        private ArrayList arrPaytypeGZYB;

        private ArrayList arrPaytypeGZGT;

        /// <summary>
        /// 病人号码位数
        /// </summary>
        private int intNumLenght;

        /// <summary>
        /// 医保统筹地区
        /// </summary>
        private string YBCity = "001";

        private string m_strDeptID = "";

        /// <summary>
        /// 医院名称
        /// </summary>
        public string HjalririaName
        {
            get
            {
                return hospname;
            }
            set
            {
                hospname = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_Report()
        {
            this.objReport = new clsDcl_Report();
            this.hospname = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // Runs during construction, so the XML file and system parameters are read once per
            // controller.
            m_mthGetSQLParm();

            // Convert.ToInt32 gives 0 for a null parameter value and throws FormatException for
            // non-numeric text, which makes construction fail.
            intNumLenght = Convert.ToInt32(clsGlobalParameterSettingTool.s_strGetSysParameterValue("1085", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
        }

        /// <summary>
        /// 读取HISYB.xml中(医保的访问属性等等)
        /// </summary>
        public void m_mthGetSQLParm()
        {
            // clsBIHPublic.XMLFile is a shared setting. The current path is saved here and
            // restored after the four reads, so later readers still use their own file.
            string OldFile = clsBIHPublic.XMLFile;
            clsBIHPublic.XMLFile = Application.StartupPath + "\\HISYB.xml";
            string ServerName = clsBIHPublic.m_strReadXML("FOSHAN.PELNELIN", "ServerName", "AnyOne");
            string DataBase = clsBIHPublic.m_strReadXML("FOSHAN.PELNELIN", "DataBase", "AnyOne");
            string LogID = clsBIHPublic.m_strReadXML("FOSHAN.PELNELIN", "LogID", "AnyOne");
            string LogPassWord = clsBIHPublic.m_strReadXML("FOSHAN.PELNELIN", "LogPassWord", "AnyOne");
            // The four XML values are joined into a server/database/uid/pwd connection string.
            SQLParm = "server=" + ServerName + ";database=" + DataBase + ";uid=" + LogID + ";pwd=" + LogPassWord;
            clsBIHPublic.XMLFile = OldFile;

            //清点可记录的科室
            clsGlobalDeptVO[] objDeptArr = clsGlobalValueTool.m_ObjGlobalEmployee.m_objInDept;
            // An employee with no departments leaves objDeptIDArr unchanged.
            if (objDeptArr != null)
            {
                for (int i = 0; i < objDeptArr.Length; i++)
                {
                    objDeptIDArr.Add(objDeptArr[i].m_strDEPTID_CHR);
                }
            }

            //是否显示医保记录项目
            arrPaytypeGZYB = clsBIHPublic.m_ArrGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0038", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
            arrPaytypeGZGT = clsBIHPublic.m_ArrGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0036", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");

            //医保统筹地区
            YBCity = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            m_strDeptID = clsGlobalParameterSettingTool.s_strGetSysParameterValue("4002", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 获取所有的医保类型
        /// </summary>
        /// <returns></returns>
        public DataTable m_dtGetAllYBType()
        {
            DataTable dtResult;
            long lngres = objReport.m_lngGetALLYBType(out dtResult);
            // A negative result and a null table both become null, so callers must test for null.
            // An empty table is still returned as it is.
            if (lngres < 0 || dtResult == null) return null;
            return dtResult;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string m_strEscapeSql(string value)
        {
            // Doubling each quote keeps the value inside a SQL string literal, so a'b becomes
            // a''b. Null stays null, and string concatenation then adds it as nothing.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 出院病人医保类型明细
        /// </summary>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="RptID"></param>
        /// <param name="DeptIDArr"></param>
        /// <param name="DiseaseType"></param>
        /// <param name="dwRep"></param>
        /// <param name="strFliter"></param>
        public void m_mthRptYBOutSum(string BeginDate, string EndDate, string RptID, string DeptIDArr, int DiseaseType,
           DataWindowControl dwRep, string strFliter)
        {
            // The header shows the dates exactly as passed in. BeginDate and EndDate are expected
            // as yyyy-mm-dd, because the query appends a time of day to each.
            dwRep.Modify("t_date.text = '统计时间： 从 " + BeginDate + " 到 " + EndDate + "'");
            string sql = "";

            string sqlfliter = "";

            // DeptIDArr goes in verbatim inside IN (...), so it must already be a comma-separated
            // list of quoted IDs. A blank value means all areas.
            if (DeptIDArr.Trim() != "")
                sqlfliter = " and a.areaid_chr in (" + DeptIDArr + ")";
            // A DiseaseType of 0 or less adds no filter. Otherwise the stored code is one lower:
            // DiseaseType 1 matches diseasetype_int = 0, and 2 matches 1.
            if (DiseaseType > 0)
                sqlfliter = sqlfliter + " and c.diseasetype_int = " + Convert.ToString(DiseaseType - 1);

            // Subquery d totals all billed charges of each registration that has at least one
            // charge with status 1, class 2 and a bill number in the range. Subquery e sums item
            // amounts per calculation category and maps them onto the groups of report RptID;
            // outer joins put unmapped categories under a null group. indays subtracts date-only
            // values, so a discharge three days after admission gives 3. scaleval is
            // catsum*100/totalsum rounded to two places, so 25 of 200 gives 12.5%. The d.totalsum
            // <> 0 condition keeps that division off zero.
            sql = @"select a.areaid_chr as deptid, f.deptname_vchr as deptname,
                           g.lastname_vchr as doctname, a.inpatientid_chr as zyh,
                           b.lastname_vchr as patname, c.diseasetype_int,
                           (  to_date (to_char (c.outhjalriria_dat, 'yyyy-mm-dd'), 'yyyy-mm-dd')
                            - to_date (to_char (a.inpatient_dat, 'yyyy-mm-dd'), 'yyyy-mm-dd')
                           ) indays,
                           c.diagnose_vchr, d.totalsum, d.acctsum, e.groupid_chr,
                           (trim (e.groupname_chr) || '及所占比例') as groupandscalename,
                           e.catsum,
                           (to_char (round (e.catsum * 100 / d.totalsum, 2)) || '%') as scaleval 
                      from t_opr_bih_register a,
                           t_opr_bih_registerdetail b,
                           t_opr_bih_leave c,
                           (select   a.registerid_chr, sum (a.totalsum_mny) as totalsum,
                                     sum (a.acctsum_mny) as acctsum
                                from t_opr_bih_charge a
                               where exists (
                                        select 1
                                          from t_opr_bih_charge b
                                         where a.registerid_chr = b.registerid_chr
                                           and b.status_int = 1
                                           and b.class_int = 2
                                           and b.billno_int is not null
                                           and (b.operdate_dat
                                                   between to_date ('" + m_strEscapeSql(BeginDate) + @" 00:00:00',
                                                                    'yyyy-mm-dd hh24:mi:ss'
                                                                   )
                                                       and to_date ('" + m_strEscapeSql(EndDate) + @" 23:59:59',
                                                                    'yyyy-mm-dd hh24:mi:ss'
                                                                   )
                                               ))
                                 and a.billno_int is not null
                            group by a.registerid_chr) d,
                           (select   a.registerid_chr, b.groupid_chr, b.groupname_chr,
                                     sum (a.totalsum) as catsum
                                from (select   a.registerid_chr, a.calccateid_chr,
                                               sum (a.totalmoney_dec) as totalsum
                                          from t_opr_bih_chargeitementry a
                                         where exists (
                                                  select 1
                                                    from t_opr_bih_charge b
                                                   where a.registerid_chr = b.registerid_chr
                                                     and b.status_int = 1
                                                     and b.class_int = 2
                                                     and b.billno_int is not null
                                                     and (b.operdate_dat
                                                               between to_date ('" + m_strEscapeSql(BeginDate) + @" 00:00:00',
                                                                                'yyyy-mm-dd hh24:mi:ss'
                                                                               )
                                                                   and to_date ('" + m_strEscapeSql(EndDate) + @" 23:59:59',
                                                                                'yyyy-mm-dd hh24:mi:ss'
                                                                               )
                                                           ))
                                      group by a.registerid_chr, a.calccateid_chr) a,
                                     (select b.groupid_chr, b.groupname_chr, c.typeid_chr
                                        from t_aid_rpt_def a,
                                             t_aid_rpt_gop_def b,
                                             t_aid_rpt_gop_rla c
                                       where a.rptid_chr = '" + m_strEscapeSql(RptID) + @"'
                                         and a.rptid_chr = b.rptid_chr
                                         and b.rptid_chr = c.rptid_chr
                                         and b.groupid_chr = c.groupid_chr(+)) b
                               where a.calccateid_chr = b.typeid_chr(+)
                            group by a.registerid_chr, b.groupid_chr, b.groupname_chr) e,
                           t_bse_deptdesc f,
                           t_bse_employee g
                     where a.registerid_chr = b.registerid_chr
                       and a.registerid_chr = c.registerid_chr
                       and a.registerid_chr = d.registerid_chr
                       and a.registerid_chr = e.registerid_chr
                       and a.areaid_chr = f.deptid_chr(+)
                       and a.casedoctor_chr = g.empid_chr(+)
                       and a.status_int = 1
                       and a.pstatus_int = 2
                       and c.status_int = 1
                       and d.totalsum <> 0 " + sqlfliter;

            // Redraw stays off while the SQL is replaced and the rows are retrieved, sorted and
            // grouped, so the control repaints once at SetRedrawOn.
            dwRep.SetRedrawOff();
            dwRep.SetSqlSelect(sql);
            // The argument array is empty because every value is already in the SQL text.
            dwRep.Retrieve(new object[] { });
            dwRep.Sort();
            // Groups are recalculated after the sort, so group headers and totals follow the new
            // row order.
            dwRep.CalculateGroups();
            dwRep.Refresh();
            dwRep.SetRedrawOn();
            // The exact statement sent is logged under the report title, so a report's figures can
            // be traced back to its query.
            clsBIHPublic.WriteSQLLog("出院医保分类统计", sql);

        }
    }
}

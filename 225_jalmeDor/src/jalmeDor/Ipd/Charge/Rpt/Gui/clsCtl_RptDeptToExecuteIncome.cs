/*
 * Builds Oracle SQL for two department income reports and runs it through the caller's DataWindow.
 * One sums charge money by department and charge type for the given department ids. The other sums
 * patient charges by department and calculation category within a day range. Both quote the ids
 * into an IN list and put the current hjalriria id in place of each [hjalririaID] placeholder.
 * Both then retrieve, recalculate groups and log the SQL through clsBIHPublic.WriteSQLLog.
 */
using System;
using System.Collections;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// 开单科室执行科室
    /// </summary>
    internal class clsCtl_RptDeptToExecuteIncome : jalmeDor.Base.Gui.clsController_Base
    {
        private frmRptDeptToExecuteIncome m_objViewer;
        private clsDcl_RptDeptToExecuteIncome m_objDomain;

        public string HjalririaName
        {
            get { return hospname; }
            set { hospname = value; }
        }
        private String hospname = "";
        #region 过程方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_RptDeptToExecuteIncome()
            : base()
        {
            m_objDomain = new clsDcl_RptDeptToExecuteIncome();
            hospname = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        /// <summary>
        /// 将具体View窗体的引用强制转换为最基本的frmMDI_Child_Base类型
        /// 其中包括执行过程中实际调用窗体操作方法所属的类
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">实际调用的窗口引用</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmRptDeptToExecuteIncome)frmMDI_Child_Base_in;
        }
        #endregion

        /// <summary>
        /// 执行科室查询开单科室费用分类
        /// </summary>   
        public void m_mthGetDeptToExecuteIncome(string BeginDate, string EndDate, ArrayList DeptIDArr, Sybase.DataWindow.DataWindowControl dwRep)
        {
            // The header uses the raw date strings before the times are appended.
            dwRep.Modify("t_date.text = '统计时间： 从 " + BeginDate + " 到 " + EndDate + "'");
            string strwhere = "";
            // Single quotes are doubled before the dates go into the SQL literals, and whole-day
            // bounds are appended.
            BeginDate = BeginDate.Replace("'", "''") + " 00:00:00";
            EndDate = EndDate.Replace("'", "''") + " 23:59:59";
            // Each id is quoted with its own quotes doubled and joined by commas, with no comma
            // after the last: ids 01 and O'K give '01','O''K'.
            if (DeptIDArr != null && DeptIDArr.Count > 0)
            {
                string Buff="";
                for (int i = 0; i < DeptIDArr.Count - 1; i++ )
                {
                    Buff += "'"+DeptIDArr[i].ToString().Replace("'", "''")+"',";
                }              
                strwhere = strwhere + Buff+"'"+DeptIDArr[DeptIDArr.Count - 1].ToString().Replace("'", "''")+"'";
            }
            // Sums totalmoney_dec per department code, department name and type name for charge
            // records with status_int 1. The department is matched on curareaid_chr and the type
            // on invcateid_chr, with flag_int 4. Only rows whose clacarea_chr is in the list and
            // whose charge record date lies in the range are kept, ordered by department code.
            string sql = "select sum(a.totalmoney_dec) as totalmoney,\r\n                                    b.code_vchr as code,\r\n                                    b.deptname_vchr as dept,\r\n                                    c.typename_vchr as typename\r\n                               from t_opr_bih_chargeitementry a,\r\n                                    t_bse_deptdesc            b,\r\n                                    t_bse_chargeitemextype    c,\r\n                                    t_opr_bih_charge          d\r\n                              where a.curareaid_chr = b.deptid_chr and a.hjalririaid_chr=b.hjalririaid_chr\r\n                                and a.hjalririaid_chr=c.hjalririaid_chr\r\n                                and a.hjalririaid_chr=d.hjalririaid_chr\r\n                                and a.hjalririaid_chr='[hjalririaID]'\r\n                                and c.flag_int = 4\r\n                                and a.invcateid_chr = c.typeid_chr\r\n                                and a.chargeno_chr = d.chargeno_chr\r\n                                and d.status_int = 1\r\n                                and a.clacarea_chr in (" + strwhere + ")\r\n                                and d.recdate_dat between timestamp'" + BeginDate + "' and\r\n                                    timestamp'" + EndDate + "'\r\n                              group by b.code_vchr, b.deptname_vchr, c.typename_vchr\r\n                              order by b.code_vchr";
            // Replace swaps every [hjalririaID] placeholder, so all hjalriria filters get the same
            // id.
            sql = sql.Replace("[hjalririaID]", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
           
            // The new select replaces the DataWindow's own before Retrieve; its columns are
            // aliased totalmoney, code, dept and typename.
            dwRep.SetRedrawOff();
            dwRep.SetSqlSelect(sql);
            dwRep.Retrieve();
            dwRep.CalculateGroups();
            dwRep.Refresh();
            dwRep.SetRedrawOn();
            // The SQL is logged after the retrieve, under a fixed description.
            string errorinfo = "执行科室查询开单科室费用分类";
            clsBIHPublic.WriteSQLLog(errorinfo, sql);
        }

        /// <summary>
        /// 住院收入报表
        /// </summary>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">终止日期</param>
        /// <param name="DeptIDArr">开单科室ID列表</param>
        /// <param name="dwRep">画图控件</param>     
        public void m_mthGetRptInHjalririaInCome(string BeginDate, string EndDate, ArrayList DeptIDArr, Sybase.DataWindow.DataWindowControl dwRep)
        {
            // Unlike the first report, the department filter here is optional: with no ids the
            // condition is left out and all departments are counted; with ids it filters on
            // b.createarea_chr.
            string strDeptWhere = string.Empty;
            if (DeptIDArr != null && DeptIDArr.Count > 0)
            {
                strDeptWhere = " and b.createarea_chr in(";

                string Buff = "";
                for (int i = 0; i < DeptIDArr.Count - 1; i++)
                {
                    Buff += "'" + DeptIDArr[i].ToString().Replace("'", "''") + "',";
                }
                strDeptWhere = strDeptWhere + Buff + "'" + DeptIDArr[DeptIDArr.Count - 1].ToString().Replace("'", "''") + "')";
            }

            #region 构造SQL
            // The header shows the requested range plus today's date as the table date.
            dwRep.Modify("t_date.text = '统计日期：从 " + BeginDate + " 到 " + EndDate + "          制表日期：" + System.DateTime.Today.ToString("yyyy-MM-dd") + "'");
            // The inner query rounds each charge line's amount times unit price to two places
            // before summing, so 2 × 1.234 counts as 2.47. It keeps charges with status_int 1 and
            // pstatus_int 1 or 2 inside the whole-day range and groups them by area, doctor and
            // calculation category. The outer query regroups by department and category, which
            // sums away the per-doctor split, and shows a missing type name as 未定义.
            string sql = "select   ta.deptid_chr as deptid, tc.deptname_vchr as deptname,                                \r\n                            tb.typeid_chr as groupid, nvl (tb.typename_vchr, '未定义') as groupname,\r\n                            sum (ta.totalsum) as cattotalsum\r\n                    from (\r\n                            select   b.curareaid_chr as deptid_chr, b.calccateid_chr,\r\n                                     sum (round (b.amount_dec * b.unitprice_dec, 2)) as totalsum\r\n                            from  t_opr_bih_patientcharge b\r\n                            where b.status_int = 1 and b.pstatus_int in(1,2) and b.hjalririaid_chr='[hjalririaID]'\r\n                                   and (b.chargeactive_dat between \r\n                                        to_date('" + BeginDate.Replace("'", "''") + " 00:00:00','yyyy-mm-dd hh24:mi:ss')\r\n                                        and to_date('" + EndDate.Replace("'", "''") + " 23:59:59','yyyy-mm-dd hh24:mi:ss')\r\n                                        ) " + strDeptWhere + "  \r\n                            group by b.curareaid_chr, b.chargedoctorid_chr, b.calccateid_chr\r\n                          ) ta,\r\n                           t_bse_chargeitemextype tb,\r\n                           t_bse_deptdesc tc\r\n                    where ta.calccateid_chr = tb.typeid_chr(+) and ta.deptid_chr = tc.deptid_chr(+) and tb.hjalririaid_chr='[hjalririaID]' and tc.hjalririaid_chr='[hjalririaID]'\r\n                          and tc.attributeid = '0000002' and tc.status_int = 1\r\n                          and tc.category_int = 0 and tc.inpatientoroutpatient_int = 1 \r\n                    group by ta.deptid_chr, tc.deptname_vchr, tb.typeid_chr,tb.typename_vchr";
            // All three [hjalririaID] placeholders receive the same current hjalriria id.
            sql = sql.Replace("[hjalririaID]", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            #endregion
            // Redraw stays off while the select is swapped, the rows are retrieved and the groups
            // are recalculated.
            dwRep.SetRedrawOff();
            dwRep.SetSqlSelect(sql);
            dwRep.Retrieve();
            dwRep.CalculateGroups();
            dwRep.Refresh();
            dwRep.SetRedrawOn();
            string errorinfo = "住院收费业务收入报表";
            clsBIHPublic.WriteSQLLog(errorinfo, sql);
        }
    }
}

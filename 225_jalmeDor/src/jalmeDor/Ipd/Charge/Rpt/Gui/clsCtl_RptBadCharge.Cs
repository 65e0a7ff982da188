using System;
using System.Linq;
using jalmeDor;
using jalmeDor.Base.Gui;
using Sybase.DataWindow;
using jalmeDor.Pub.Utility;
using jalmeDor.Dcl.Charge.Report;
using jalmeDor.Ipd.Base.Gui;
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    class clsCtl_RptBadCharge : clsController_Base
    {
        private frmRptBadCharge m_objViewer;
        private clsDcl_RptBadCharge m_objDomain;
        #region 属性

        /// <summary>
        /// 医院名称
        /// </summary>
        public string HjalririaName
        {
            get
            {
                return this.hospname;
            }
            set
            {
                this.hospname = value;
            }
        }
        /// <summary>
        /// 医院名称
        /// </summary>
        private String hospname = "";
        #endregion
        /// <summary>
        /// 呆帐病人欠费统计
        /// </summary>
        public clsCtl_RptBadCharge()
        {
            m_objDomain = new clsDcl_RptBadCharge();
            hospname = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        /// <summary>
        /// 动绑定界面和控制层
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            this.m_objViewer = (frmRptBadCharge)frmMDI_Child_Base_in;
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 呆帐病人欠费统计
        /// </summary>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="RptID"></param>
        /// <param name="DeptIDArr"></param>
        /// <param name="dwRep"></param>
        public void m_mthRptBadCharge(string BeginDate, string EndDate,string RptID, System.Collections.ArrayList DeptIDArr, DataWindowControl dwRep)
        {
            dwRep.Modify("t_date.text = '统计时间： 从 " + BeginDate + " 到 " + EndDate + "'");

            string sql = "";
            string part_deptid_sql = "";

            if (DeptIDArr != null && DeptIDArr.Count > 0)
            {
                string tempdeptid = "";
                for (int i = 0; i < DeptIDArr.Count; i++)
                {
                    tempdeptid = tempdeptid + "ta.deptid = '" + EscapeSql(DeptIDArr[i].ToString()) + "' or ";
                }
                tempdeptid = tempdeptid.Trim();
                part_deptid_sql = part_deptid_sql + " and (" + tempdeptid.Substring(0, tempdeptid.Length - 2) + ")";
            }

            sql = @"select   ta.deptid as deptid, tc.deptname_vchr as deptname,
                             tb.groupid_chr as groupid,
                             nvl (tb.groupname_chr, '未定义') as groupname,
                             sum (ta.totalsum) as cattotalsum
                        from (select ta.curareaid_chr as deptid, ta.calccateid_chr,
                                     ta.pchargeid_chr,
                                     (ta.totalsum - nvl(tb.totalmoney_dec, 0)) as totalsum
                                from (select a.curareaid_chr, a.calccateid_chr, a.pchargeid_chr,
                                             round (a.amount_dec * a.unitprice_dec,
                                                    2) as totalsum
                                        from t_opr_bih_patientcharge a
                                       where a.status_int = 1
                                         and a.pstatus_int = 1 
                                         and a.chargeactive_dat is not null
                                         and a.registerid_chr in (
                                                select a.registerid_chr
                                                  from t_opr_bih_register a, t_opr_bih_leave b
                                                 where a.registerid_chr = b.registerid_chr
                                                   and a.pstatus_int = 2
                                                   and a.feestatus_int = 4
                                                   and b.status_int = 1
                                                   and (b.modify_dat
                                                           between to_date
                                                                          ('" + EscapeSql(BeginDate) + @" 00:00:00',
                                                                           'yyyy-mm-dd hh24:mi:ss'
                                                                          )
                                                               and to_date
                                                                          ('" + EscapeSql(EndDate) + @" 23:59:59',
                                                                           'yyyy-mm-dd hh24:mi:ss'
                                                                          )
                                                       ))) ta,
                                     (select a.pchargeid_chr, a.totalmoney_dec
                                        from t_opr_bih_chargeitementry a
                                       where a.registerid_chr in (
                                                select a.registerid_chr
                                                  from t_opr_bih_register a, t_opr_bih_leave b
                                                 where a.registerid_chr = b.registerid_chr
                                                   and a.pstatus_int = 2
                                                   and a.feestatus_int = 4
                                                   and b.status_int = 1
                                                   and (b.modify_dat
                                                           between to_date
                                                                          ('" + EscapeSql(BeginDate) + @" 00:00:00',
                                                                           'yyyy-mm-dd hh24:mi:ss'
                                                                          )
                                                               and to_date
                                                                          ('" + EscapeSql(EndDate) + @" 23:59:59',
                                                                           'yyyy-mm-dd hh24:mi:ss'
                                                                          )
                                                       ))) tb
                               where ta.pchargeid_chr = tb.pchargeid_chr(+)) ta,
                             (select b.groupid_chr, b.groupname_chr, c.typeid_chr
                                from t_aid_rpt_def a, t_aid_rpt_gop_def b, t_aid_rpt_gop_rla c
                               where a.rptid_chr = '" + EscapeSql(RptID) + @"'
                                 and a.rptid_chr = b.rptid_chr
                                 and b.rptid_chr = c.rptid_chr
                                 and b.groupid_chr = c.groupid_chr(+)) tb,
                             t_bse_deptdesc tc
                       where ta.calccateid_chr = tb.typeid_chr(+) and ta.deptid = tc.deptid_chr(+) " + part_deptid_sql + @" 
                    group by ta.deptid, tc.deptname_vchr, tb.groupid_chr, tb.groupname_chr
                    order by ta.deptid";
            dwRep.SetRedrawOff();
            dwRep.SetSqlSelect(sql);
            dwRep.Retrieve();
            dwRep.CalculateGroups();
            dwRep.Refresh();
            dwRep.SetRedrawOn();
            clsBIHPublic.WriteSQLLog("呆帐病人欠费统计报表", sql);
        }






    }
}

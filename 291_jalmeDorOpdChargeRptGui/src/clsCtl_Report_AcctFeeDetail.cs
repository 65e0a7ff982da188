/*
 * Builds a report of fees on charges with pay type 0005, per account unit, patient, charge time,
 * charge and report group, and shows it in the bound frmAcctFeeDetail form's DataWindow.
 * Set_GUI_Apperance must run first, since every other method reaches the form through
 * m_objectViewer. m_mthInitTransation connects a report transaction and binds it to the
 * DataWindow. The query method then builds SQL from the form's date pickers, a hjalriria id and a
 * report id, retrieves it into that DataWindow, and closes the transaction when it is done.
 * m_lngFindModeName asks a statistics service for a form name and keeps the type id it was given.
 */
using System;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 记账病人门诊费用明细报表
    /// 记账病人门诊费用明细报表
    /// </summary>
    internal class clsCtl_Report_AcctFeeDetail : clsController_Base
    {
        /// <summary>
        /// 本窗口类的记账病人门诊费用明细窗口对象
        /// </summary>
        private frmAcctFeeDetail m_objectViewer;

        /// <summary>
        /// 数据对象连接
        /// </summary>
        private Transaction m_objTransation;

        /// <summary>
        /// Holds the type id last passed to m_lngFindModeName.
        /// </summary>
        private string m_strTypeID = string.Empty;
        /// <summary>
        /// 本类的构造函数
        /// </summary>
        public clsCtl_Report_AcctFeeDetail()
        {
        }

        /// <summary>
        /// 设置窗口关联关系
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">记账病人门诊费用明细窗口</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form is not a frmAcctFeeDetail, and by
            // then the base class has already been handed the form.
            this.m_objectViewer = (frmAcctFeeDetail)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化数据对象
        /// </summary>
        internal void m_mthInitTransation()
        {
            // When no transaction comes back, nothing is connected and this method gives the
            // DataWindow no transaction.
            m_objTransation = clsRptTransaction.m_objGetDwcTransaction();
            if (m_objTransation != null)
            {
                // Connect runs before SetTransaction so the DataWindow is bound to an open
                // connection. The query method's finally block disconnects and disposes this same
                // object after a single query.
                m_objTransation.Connect();
                m_objectViewer.DataWindowControl.SetTransaction(m_objTransation);
            }
        }

        /// <summary>
        /// 查询方法
        /// </summary>
        /// <param name="p_strHjalririaId">医院ID</param>
        /// <param name="p_strEmpName">员工姓名</param>
        /// <param name="p_strReportID">报表ID</param>
        public void m_lngFindGreenChannelDetail(string p_strHjalririaId, string p_strEmpName, string p_strReportID)
        {
            try
            {
                // The finally block resets the cursor to the default, whether the query works or
                // throws.
                m_objectViewer.Cursor = Cursors.WaitCursor;

                // Only the date part of each picker is kept. The SQL adds 00:00:00 to the start
                // and 23:59:59 to the end, so picking the same day in both pickers covers that
                // whole day.
                string strStart = m_objectViewer.dtpStart.Value.ToString("yyyy-MM-dd");
                string strEnd = m_objectViewer.dtpEnd.Value.ToString("yyyy-MM-dd");

                // Left empty, this formats into nothing at both {0} places, so no hjalriria
                // condition is applied.
                string strWhere = string.Empty;

                if (!String.IsNullOrEmpty(p_strHjalririaId))
                {
                    // Quotes are doubled so a quote in the id stays inside the SQL literal. A null
                    // or empty id adds no hjalriria condition.
                    strWhere = strWhere + " and a.hjalririaid_chr = '" + p_strHjalririaId.Replace("'", "''") + "' ";
                }

                // Quotes are doubled as for the hjalriria id. A null id stays null and puts nothing
                // between the quotes of both rptid_chr conditions.
                string strReportID = p_strReportID == null ? null : p_strReportID.Replace("'", "''");

                // Subquery x adds up each charge's group amounts, so every group row also carries
                // invsum, the total of its charge. For example, a charge with groups of 30 and 20
                // gives two rows, both with invsum 50. The {0} placeholder appears in both the
                // inner and outer where clauses, so the hjalriria filter applies to both.
                string strSQl = @"select d.unitcode_vchr,
       d.unitname_vchr,
       c.lastname_vchr,
       a.operdate_dat,
       1 as sortcode_int,
       h.groupname_chr,
       a.chargeno_chr,
       sum(b.tolfee_mny) as tolfee_mny,
       x.invsum
  from t_opr_charge a,
       t_opr_outpatientrecipesumde b,
       t_bse_patient c,
       t_bse_acctunits d,
       t_bse_patientcard f,
       t_bse_patientidentityno g,
       t_aid_rpt_gop_def h,
       t_aid_rpt_gop_rla i,
       (select sum(t.tolfee_mny) as invsum,
               t.lastname_vchr,
               t.operdate_dat,
               t.chargeno_chr
          from (select d.unitcode_vchr,
                       d.unitname_vchr,
                       c.lastname_vchr,
                       a.operdate_dat,
                       1 as sortcode_int,
                       h.groupname_chr,
                       a.chargeno_chr,
                       sum(b.tolfee_mny) as tolfee_mny
                  from t_opr_charge                a,
                       t_opr_outpatientrecipesumde b,
                       t_bse_patient               c,
                       t_bse_acctunits             d,
                       t_bse_patientcard           f,
                       t_bse_patientidentityno     g,
                       t_aid_rpt_gop_def           h,
                       t_aid_rpt_gop_rla           i
                 where a.chargeno_chr = b.chargeno_chr
                   and a.patientid_chr = c.patientid_chr
                   and c.patientid_chr = f.patientid_chr
                   and g.idno_vchr = d.unitcode_vchr
                   and a.paytypeid_chr in ('0005')
                   and h.rptid_chr = i.rptid_chr
                   and h.groupid_chr = i.groupid_chr
                   and i.rptid_chr = '" + strReportID + @"'
                   and i.typeid_chr = b.itemcatid_chr
                   and g.patientid_chr = a.patientid_chr
                   and g.paytypeid_chr = a.paytypeid_chr
                   and a.recdate_dat between
                       to_date('" + strStart + @" 00:00:00', 'yyyy-mm-dd HH24:mi:ss') and
                       to_date('" + strEnd + @" 23:59:59', 'yyyy-mm-dd HH24:mi:ss')
                     {0}
                 group by d.unitcode_vchr,
                          d.unitname_vchr,
                          c.lastname_vchr,
                          a.operdate_dat,
                          a.chargeno_chr,
                          h.groupname_chr,
                          h.groupid_chr
                 order by d.unitcode_vchr,
                          d.unitname_vchr,
                          c.lastname_vchr,
                          a.operdate_dat,
                          a.chargeno_chr) t
         group by t.unitcode_vchr,
                  t.unitname_vchr,
                  t.lastname_vchr,
                  t.operdate_dat,
                  t.operdate_dat,
                  t.chargeno_chr
         order by t.unitcode_vchr,
                  t.unitname_vchr,
                  t.lastname_vchr,
                  t.operdate_dat,
                  t.chargeno_chr) x
 where a.chargeno_chr=x.chargeno_chr
   and a.chargeno_chr = b.chargeno_chr
   and a.patientid_chr = c.patientid_chr
   and c.patientid_chr = f.patientid_chr
   and g.idno_vchr = d.unitcode_vchr
   and a.paytypeid_chr in ('0005')
   and h.rptid_chr = i.rptid_chr
   and h.groupid_chr = i.groupid_chr
   and i.rptid_chr = '" + strReportID + @"'
   and i.typeid_chr = b.itemcatid_chr
   and g.patientid_chr = a.patientid_chr
   and g.paytypeid_chr = a.paytypeid_chr
   and a.recdate_dat between
       to_date('" + strStart + @" 00:00:00', 'yyyy-mm-dd HH24:mi:ss') and
       to_date('" + strEnd + @" 23:59:59', 'yyyy-mm-dd HH24:mi:ss')
    {0}
 group by d.unitcode_vchr,
          d.unitname_vchr,
          c.lastname_vchr,
          a.operdate_dat,
          a.chargeno_chr,
          h.groupname_chr,
          h.groupid_chr,
          x.invsum
 order by d.unitcode_vchr,
          d.unitname_vchr,
          c.lastname_vchr,
          a.operdate_dat,
          a.chargeno_chr ";

                // Both {0} placeholders take the same text. The SQL must hold no other brace, or
                // String.Format throws FormatException and the catch block reports it.
                strSQl = String.Format(strSQl, strWhere);

                // Redraw stays off while the control is reset, its header texts change and rows
                // load. It is turned back on only after grouping, so the control does not repaint
                // between these steps.
                this.m_objectViewer.DataWindowControl.SetRedrawOff();
                this.m_objectViewer.DataWindowControl.Reset();
                // The header texts get the date strings built above, not the full picker values
                // with their time of day.
                this.m_objectViewer.DataWindowControl.Modify("t_fromdate.text = '" + strStart + "'");
                this.m_objectViewer.DataWindowControl.Modify("t_todate.text = '" + strEnd + "'");
                this.m_objectViewer.DataWindowControl.Modify("t_oprname.text = '" + p_strEmpName + "'");
                this.m_objectViewer.DataWindowControl.Modify("t_printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                // The DataWindow's select is replaced by the built SQL, and Retrieve runs it over
                // the transaction that m_mthInitTransation bound.
                this.m_objectViewer.DataWindowControl.SetSqlSelect(strSQl);
                this.m_objectViewer.DataWindowControl.Retrieve();
                // Sort and CalculateGroups run after Retrieve, so group breaks and group totals
                // are computed over the rows just loaded.
                this.m_objectViewer.DataWindowControl.Sort();
                this.m_objectViewer.DataWindowControl.CalculateGroups();
                this.m_objectViewer.DataWindowControl.SetRedrawOn();
                this.m_objectViewer.DataWindowControl.Refresh();

                // The SQL is logged only when every step above has succeeded. An exception jumps
                // to the catch block and skips the log.
                clsOpdPublic.m_mthWriteSQLLog("记账病人门诊费用明细报表", strSQl);
            }
            catch (Exception e)
            {
                // Any exception, from building the SQL through Retrieve, ends in this message box
                // owned by the form and is not rethrown.
                MessageBox.Show(this.m_objectViewer, e.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.m_objectViewer.Cursor = System.Windows.Forms.Cursors.Default;
                // The transaction is closed and disposed after every query, successful or not. A
                // further query therefore needs m_mthInitTransation to run again first.
                if (this.m_objTransation != null)
                {
                    this.m_objTransation.Disconnect();
                    this.m_objTransation.Dispose();
                }
            }
        }

        /// <summary>
        /// 查找面板调用的窗口相关参数
        /// </summary>
        /// <param name="p_strTypeID">类型</param>
        /// <param name="p_strFullClassName">窗口对象类全名</param>
        /// <param name="p_strOpeWay">窗口操作类型</param>
        /// <param name="p_strFormName">窗口名称</param>
        /// <returns>查询是否成功</returns>
        internal long m_lngFindModeName(string p_strTypeID, string p_strFullClassName, string p_strOpeWay, out string p_strFormName)
        {
            // lngRes stays 0 when creating the proxy or making the call throws. The exception is
            // only logged, so the caller just sees 0.
            long lngRes = 0;
            p_strFormName = string.Empty;
            // The type id is stored before the service call, so it is kept even when the call
            // fails.
            m_strTypeID = p_strTypeID;

            Inf_clsStatCollectionsSvc ojbStatClient = null;

            try
            {
                ojbStatClient = clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                // The hjalriria id sent to the service comes from the global hjalriria object, not
                // from any argument.
                lngRes = ojbStatClient.m_lngFindModeName(p_strFullClassName, p_strOpeWay, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strFormName);
            }
            catch (Exception objEx)
            {

                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);

            }
            finally
            {
                // This only clears the local reference. The proxy is not closed or disposed here.
                if (ojbStatClient != null)
                {
                    ojbStatClient = null;
                }
            }

            return lngRes;
        }
    }
}

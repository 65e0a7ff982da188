/*
 * Lists fees from the green-channel charge table t_opr_charge_green, per operating employee,
 * diagnosing employee, patient card, charge time and item category, and shows them in the bound
 * frmGreenChannels form's DataWindow. m_mthInitTransation connects and binds a report transaction.
 * The query method builds SQL from the pickers and an optional hjalriria id, retrieves it, and
 * then disconnects and disposes that transaction. m_lngFindModeName asks a statistics service for
 * a form name and keeps the type id it was given.
 */
using System;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 绿通病人明细查询
    /// 门诊绿色通道病人费用明细查询
    /// </summary>
    public class clsCtl_Report_GreenChannels : clsController_Base
    {
        /// <summary>
        /// 本窗口类的绿通病人明细查询窗口对象
        /// </summary>
        private frmGreenChannels m_objectViewer;

        /// <summary>
        /// 数据对象连接
        /// </summary>
        private Transaction m_objTransation;

        /// <summary>
        /// Set by m_lngFindModeName from its type argument.
        /// </summary>
        private string m_strTypeID = string.Empty;
        /// <summary>
        /// 本类的构造函数
        /// </summary>
        public clsCtl_Report_GreenChannels()
        {
        }

        /// <summary>
        /// 设置窗口关联关系
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">绿通病人明细查询窗口</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // This must run first, because every other method reads the form through this field.
            this.m_objectViewer = (frmGreenChannels)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化数据对象
        /// </summary>
        internal void m_mthInitTransation()
        {
            m_objTransation = clsRptTransaction.m_objGetDwcTransaction();
            if (m_objTransation != null)
            {
                // Connect comes before SetTransaction. The query's finally block disconnects and
                // disposes this object, so each query needs this method to run again first.
                m_objTransation.Connect();
                m_objectViewer.DataWindowControl.SetTransaction(m_objTransation);
            }
        }

        /// <summary>
        /// 查询方法
        /// </summary>
        /// <param name="p_strHjalririaId">医院ID</param>
        /// <param name="p_strEmpName">员工姓名</param>
        public void m_lngFindGreenChannelDetail(string p_strHjalririaId, string p_strEmpName)
        {
            try
            {
                // Stays empty without a hjalriria id, so {0} adds nothing and no hjalriria
                // condition is applied.
                string strWhere = string.Empty;

                if (!String.IsNullOrEmpty(p_strHjalririaId))
                {
                    // The filter is on b, the green-channel charge table. Quotes are doubled, and
                    // a null or empty id adds no hjalriria condition.
                    strWhere = " and b.hjalririaid_chr = '" + p_strHjalririaId.Replace("'", "''") + "' ";
                }
                
                // Only the date part is kept. The SQL widens the range on b.operdate_dat to
                // 00:00:00 of the start day through 23:59:59 of the end day.
                string strStart = m_objectViewer.dtpStart.Value.ToString("yyyy-MM-dd");
                string strEnd = m_objectViewer.dtpEnd.Value.ToString("yyyy-MM-dd");

            // t_bse_employee is joined twice: e through the recipe's a.diagdr_chr gives ysgh, and
            // f through the charge's b.operemp_chr gives sfygh. Item amounts c.itemsum_dec are
            // summed per category of i, keeping only categories with flag_int = 1.
            string strSQl =
@"select f.empno_chr as sfygh,
       e.empno_chr as ysgh,
       h.patientcardid_chr,
       g.lastname_vchr,
       b.operdate_dat,
       i.sortcode_int,
       i.typename_vchr,
       sum(c.itemsum_dec) as tolfee_mny
  From t_opr_outpatientrecipe a,
       t_opr_charge_green     b,
       t_opr_chargeitementry  c,
       t_opr_reciperelation   d,
       t_bse_employee         e,
       t_bse_employee         f,
       t_bse_patient          g,
       t_bse_patientcard      h,
       t_bse_chargeitemextype i
 where a.outpatrecipeid_chr = d.outpatrecipeid_chr
   and d.gchargeno_chr = b.chargeno_chr
   and b.chargeno_chr = c.chargeno_chr
   and a.diagdr_chr = e.empid_chr
   and b.operemp_chr = f.empid_chr
  /* and a.greenflag_int = 1*/
   and g.patientid_chr = h.patientid_chr
   and a.patientid_chr = g.patientid_chr
   and c.itemcalctypeid_chr = i.typeid_chr
   and i.flag_int = 1
    {0}
   and b.operdate_dat between to_date('" + strStart + @" 00:00:00', 'yyyy-mm-dd HH24:mi:ss') and
          to_date('" + strEnd + @" 23:59:59', 'yyyy-mm-dd HH24:mi:ss')
 group by f.empno_chr,
          e.empno_chr,
          h.patientcardid_chr,
          g.lastname_vchr,
          b.operdate_dat,
          i.sortcode_int,
          i.typename_vchr
 order by  b.operdate_dat, i.sortcode_int";

                // The SQL holds one {0}. No other brace may appear in it, or Format throws.
                strSQl = String.Format(strSQl, strWhere);

                this.m_objectViewer.DataWindowControl.SetRedrawOff();
                this.m_objectViewer.DataWindowControl.Reset();
                this.m_objectViewer.DataWindowControl.Modify("t_fromdate.text = '" + strStart + "'");
                this.m_objectViewer.DataWindowControl.Modify("t_oprname.text = '" + p_strEmpName + "'");
                this.m_objectViewer.DataWindowControl.Modify("t_printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                this.m_objectViewer.DataWindowControl.SetSqlSelect(strSQl);
                // No Sort or CalculateGroups call follows Retrieve, so rows keep the SQL's order:
                // by operdate_dat, then by sortcode_int.
                this.m_objectViewer.DataWindowControl.Retrieve();
                this.m_objectViewer.DataWindowControl.SetRedrawOn();
                this.m_objectViewer.DataWindowControl.Refresh();

                // The SQL is logged only when every step above succeeded.
                clsOpdPublic.m_mthWriteSQLLog("绿通病人明细查询", strSQl);
            }
              catch (Exception e)
            {
                // Any exception ends in this message box owned by the form and is not rethrown.
                MessageBox.Show(this.m_objectViewer, e.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The transaction is closed and disposed after each query, whether the query
                // worked or not.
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
            // lngRes stays 0 when the proxy or the call throws. The error is only logged, and the
            // type id is stored before the call.
            long lngRes = 0;
            p_strFormName = string.Empty;
            m_strTypeID = p_strTypeID;

            Inf_clsStatCollectionsSvc ojbStatClient = null;

            try
            {
                ojbStatClient = clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                // The hjalriria id comes from the global hjalriria object, not from an argument.
                lngRes = ojbStatClient.m_lngFindModeName(p_strFullClassName, p_strOpeWay, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strFormName);
            }
            catch (Exception objEx)
            {

                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);

            }
            finally
            {
                // This only clears the local reference to the proxy.
                if (ojbStatClient != null)
                {
                    ojbStatClient = null;
                }
            }

            return lngRes;
        }
    }
}

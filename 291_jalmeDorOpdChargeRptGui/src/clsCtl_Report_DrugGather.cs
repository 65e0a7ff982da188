/*
 * Sums fees per employee (a.operemp_chr) and charge category for the bound frmDrugGather form, and
 * shows the result either in a web page or in the form's DataWindow. m_lngFindModeName stores the
 * type id list that the SQL turns into an item category filter, so it must run before
 * m_lngFindDrugGather. The query method builds SQL from the pickers, the hjalriria id and that
 * list, quoting list items through m_strQuoteList. blGetOperationRoomCostsWeb then checks the
 * form's m_strParam1152. It decides whether a service runs the SQL for the web page or the
 * DataWindow runs it itself.
 */
using System;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using System.Data;
using System.Collections.Generic;
namespace jalmeDor.Opd.Charge.Rpt.Gui
{
  
    /// <summary>
    /// 医生项目收入统计（医疗信息化）
    /// </summary>
    public class clsCtl_Report_DrugGather : clsController_Base
    {
        /// <summary>
        /// 本窗口类的医生项目收入统计窗口对象
        /// </summary>
        private frmDrugGather m_objectViewer;

        /// <summary>
        /// 数据对象连接
        /// </summary>
        private Transaction m_objTransation;

        /// <summary>
        /// Comma-separated list of item category ids from m_lngFindModeName. m_strQuoteList turns
        /// it into the b.itemcatid_chr IN list.
        /// </summary>
        private string m_strTypeID = string.Empty;
        /// <summary>
        /// 本类的构造函数
        /// </summary>
        public clsCtl_Report_DrugGather()
        {
        }

        /// <summary>
        /// 设置窗口关联关系
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">医生项目收入统计窗口</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objectViewer = (frmDrugGather)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化数据对象
        /// </summary>
        internal void m_mthInitTransation()
        {
            // On success the DataWindow is bound to a connected transaction. This class never
            // disconnects it.
            m_objTransation = clsRptTransaction.m_objGetDwcTransaction();
            if (m_objTransation != null)
            {
                m_objTransation.Connect();
                m_objectViewer.DataWindowControl.SetTransaction(m_objTransation);
            }
        }

        /// <summary>
        /// Stores the type id list, then asks the statistics service for the form name under the
        /// global hjalriria id. A failure is only logged, and the method returns 0.
        /// </summary>
        internal long m_lngFindModeName(string p_strTypeID, string p_strFullClassName, string p_strOpeWay, out string p_strFormName)
        {
            p_strFormName = string.Empty;
            m_strTypeID = p_strTypeID;
            long lngRes = 0;
            Inf_clsStatCollectionsSvc ojbStatClient = null;
            try
            {
                ojbStatClient = clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                lngRes = ojbStatClient.m_lngFindModeName(p_strFullClassName, p_strOpeWay, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strFormName);
            }
            catch (Exception objEx)
            {

                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);

            }
            finally
            {
                if (ojbStatClient != null)
                {
                    ojbStatClient = null;
                }
            }

            return lngRes;
        }
        #region 方法查询医生项目收入统计
        /// <summary>
        /// 方法查询医生项目收入统计
        /// <param name="p_strHjalririaId">医院ID</param>
        /// <param name="p_strEmpName">员工姓名</param>
        /// </summary>
        public void m_lngFindDrugGather(string p_strHjalririaId, string p_strEmpName)
        {
            try
            {
                string strWhere = string.Empty;    //查询条件

                // The id is wrapped in quotes first, so m_strQuoteList strips them and quotes it
                // as text even when it is all digits: 1001 becomes '1001'. A null or empty id
                // becomes '', and this condition is always added.
                strWhere = strWhere + " and a.hjalririaid_chr in ( " + m_strQuoteList("'" + p_strHjalririaId + "'") + ") ";

                this.m_objectViewer.Cursor = Cursors.WaitCursor;

                // The pickers' time of day is kept here, so the range runs from the exact start
                // time to the exact end time.
                string strStart = m_objectViewer.dtpStart.Value.ToString("yyyy-MM-dd HH:mm:ss");
                string strEnd = m_objectViewer.dtpEnd.Value.ToString("yyyy-MM-dd HH:mm:ss");
                // Sums b.tolfee_mny per employee and charge category. It keeps only categories
                // with d.flag_int = 1 whose ids are in the type id list. A charge counts when
                // recflag_int is 0, or when it is 1 and its recdate_dat is after the end time;
                // operdate_dat must also lie in the range.
                string strSQl = "select " +
                    "c.empno_chr," +
                    "c.lastname_vchr, " +
                    "d.sortcode_int, " +
                    "d.typename_vchr, " +
                    "sum(b.tolfee_mny) as tolfee_mny " +
                "from t_opr_charge                a, " +
                    "t_opr_outpatientrecipesumde b, " +
            "t_bse_employee              c, " +
                "t_bse_chargeitemextype      d " +
                "where a.chargeno_chr = b.chargeno_chr and a.hjalririaid_chr = b.hjalririaid_chr " +
                "and a.operemp_chr = c.empid_chr and a.hjalririaid_chr = c.hjalririaid_chr " +
            "and b.itemcatid_chr = d.typeid_chr and b.hjalririaid_chr = d.hjalririaid_chr " +
            "and d.flag_int = 1 " +
          "and b.itemcatid_chr in (" + m_strQuoteList(m_strTypeID) + ")" +
                "and (a.recflag_int = 0 or " +
                     "(a.recflag_int = 1 and " +
                      "a.recdate_dat > to_date('" + strEnd + "'," +
                                              "'yyyy-mm-dd HH24:mi:ss'))) " +
  "and a.operdate_dat between " +
 "to_date('" + strStart + "'," +
"'yyyy-mm-dd HH24:mi:ss') and " +
      "to_date('" + strEnd + "', 'yyyy-mm-dd HH24:mi:ss') " +
      " {0} " +
 "group by c.empno_chr, c.lastname_vchr, d.sortcode_int, d.typename_vchr " +
 "order by c.empno_chr, d.sortcode_int " +
"";

                // The single {0} takes the hjalriria filter. The SQL must hold no other brace, or
                // Format throws.
                strSQl = String.Format(strSQl, strWhere);

                // The web method runs first and also sets which view is visible. The DataWindow
                // runs the SQL only when the web method returns false and m_strParam1152 is not
                // "1". When the parameter is "1" and the web path fails, nothing is retrieved.
                if (!blGetOperationRoomCostsWeb(strSQl, strStart, strEnd) && m_objectViewer.m_strParam1152 != "1")
                {
                    // Retrieve runs the SQL over the transaction bound by m_mthInitTransation.
                    m_objectViewer.DataWindowControl.SetSqlSelect(strSQl);
                    m_objectViewer.DataWindowControl.Retrieve();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(this.m_objectViewer, e.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.m_objectViewer.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// Turns a comma-separated list into SQL IN items. Each item is trimmed; an item already in
        /// single quotes loses them, an all-digit item stays bare, and every other item is quoted
        /// with inner quotes doubled. For example, 0001, 'A', x'y gives 0001,'A','x''y'. An empty
        /// item gives '', and a null or empty list gives an empty string.
        /// </summary>
        private static string m_strQuoteList(string p_strList)
        {
            if (string.IsNullOrEmpty(p_strList))
            {
                return string.Empty;
            }
            List<string> lstItems = new List<string>();
            foreach (string strRaw in p_strList.Split(','))
            {
                string strItem = strRaw.Trim();
                if (strItem.Length >= 2 && strItem.StartsWith("'") && strItem.EndsWith("'"))
                {
                    strItem = strItem.Substring(1, strItem.Length - 2);
                }
                else if (strItem.Length > 0 && Array.TrueForAll(strItem.ToCharArray(), c => c >= '0' && c <= '9'))
                {
                    lstItems.Add(strItem);
                    continue;
                }
                lstItems.Add("'" + strItem.Replace("'", "''") + "'");
            }
            return string.Join(",", lstItems.ToArray());
        }

        /// <summary>
        /// Returns false, after showing the DataWindow, when m_strParam1152 is not "1". Otherwise
        /// it hides the DataWindow, has the service run the SQL, reshapes the table, hands it to
        /// the web page and returns true. An exception is logged and returns false with the
        /// DataWindow still hidden.
        /// </summary>
        private bool blGetOperationRoomCostsWeb(string strSql, string beginDate, string endDate)
        {
            if (m_objectViewer.m_strParam1152 != "1")
            {
                m_objectViewer.BlpalyByWebBrowser = false;
                m_objectViewer.DataWindowControl.Visible = true;
                return false;
            }
            else
            {
                m_objectViewer.BlpalyByWebBrowser = true;
                m_objectViewer.DataWindowControl.Visible = false;
            }
            try
            {
                DataTable dtb = null;
                Inf_clsSvc_GroupWorkLoadReportcs clsObj = clsServiceProxyFactory.Create<Inf_clsSvc_GroupWorkLoadReportcs>();
                List<string> listTypeClass = null;

                // When the call fails or returns no rows, dtb goes on unchanged, possibly null, to
                // m_setWebPage.
                if (clsObj.m_lngGetDataByWebDisplay(strSql, out dtb) > 0)
                {
                    if (dtb != null && dtb.Rows.Count > 0)
                    {
                        // The helper gets typename_vchr and tolfee_mny. The renames below expect
                        // empno_chr and lastname_vchr to still be in its result, and sortcode_int
                        // is then dropped from the table.
                        dtb = new clsDataSetHelper().m_dtRowConversionColumn(dtb, "typename_vchr", "tolfee_mny", ref listTypeClass, "");
                        dtb.Columns["empno_chr"].ColumnName = "医生工号";
                        dtb.Columns["lastname_vchr"].ColumnName = "医生名称";
                        dtb.Columns.Remove("sortcode_int");
                    }
                }
                string hjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                // The page header shows the same start and end strings that the SQL used.
                m_objectViewer.objWebInfo.QueryDate = "统计时间：" + beginDate + "~" + endDate;
                m_objectViewer.objWebInfo.PrintDate = "打印时间：" + DateTime.Now.ToString();
                m_objectViewer.m_setWebPage(dtb);
            }
            catch (Exception ex)
            {
                // Failures are logged, not shown, and the caller receives false.
                new clsLogText().LogError(ex);
                return false;
            }
            return true;
        }
    }
}

/*
 * Controller behind a vaccine statistics detail report form: it fetches report rows from the
 * statistics middleware and renders them into the form's report control. Set_GUI_Apperance must
 * run first, since every other step reads or writes the attached form. One of the
 * m_lngFindModeName overloads then records the type id. The six-argument overload also records the
 * list type and medicine store and switches the form into treat-date mode. m_lngFindBacStatDetail
 * later combines those stored values with the form's date pickers, radio buttons and item lookup
 * to pick a service query and fill the report.
 */
namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// 说明：(疫苗统计明细)
    ///
    /// 功能：(疫苗统计明细)
    ///
    /// </summary>
    public class clsCtl_Report_BaterinStatDetail : clsController_Base
    {
        /// <summary>
        /// Form this controller drives; set by Set_GUI_Apperance and dereferenced by the
        /// six-argument m_lngFindModeName and by m_lngFindBacStatDetail.
        /// </summary>
        private frmBacterinStatDetail m_objectViewer;
        /// <summary>
        /// Type id recorded by either m_lngFindModeName overload and passed to both service queries
        /// in m_lngFindBacStatDetail.
        /// </summary>
        private string m_strTypeID = string.Empty;
        /// <summary>
        /// Recorded only by the six-argument m_lngFindModeName; m_mthGetBacterins sends it to the
        /// service, so it stays empty until that overload has run.
        /// </summary>
        private string m_strListTypeID = string.Empty;
        /// <summary>
        /// Recorded only by the six-argument overload and used only on the treat-date query path of
        /// m_lngFindBacStatDetail.
        /// </summary>
        private string m_strMedStoreID = string.Empty;

        public clsCtl_Report_BaterinStatDetail()
        {
        }

        /// <summary>
        /// 设置窗体属性
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The direct cast throws InvalidCastException when the child form is any other type,
            // so this controller can only be attached to frmBacterinStatDetail.
            this.m_objectViewer = (frmBacterinStatDetail)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 从中间件取得类名
        /// </summary>
        /// <param name="p_strTypeID"></param>
        /// <param name="p_strFullClassName"></param>
        /// <param name="p_strOpeWay"></param>
        /// <param name="p_strFormName"></param>
        /// <returns></returns>
        internal long m_lngFindModeName(string p_strTypeID, string p_strFullClassName, string p_strOpeWay, out string p_strFormName)
        {
            p_strFormName = null;
            long lngRes = 0;
            p_strFormName = string.Empty;
            // Only the type id is stored here; list type and store id keep whatever an earlier
            // call left in them.
            this.m_strTypeID = p_strTypeID;
            Inf_clsStatCollectionsSvc p_objService = null;

            try
            {
                p_objService = clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                // The lookup is keyed by class name, operation and the logged-in hjalriria id; the
                // service's return code is passed back unchanged.
                lngRes = p_objService.m_lngFindModeName(p_strFullClassName, p_strOpeWay, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strFormName);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // On failure the error goes only to the text log, and the caller receives 0
                // because lngRes was never assigned.
                objLogger.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
                return lngRes;
            }
            finally
            {
                if (p_objService != null)
                {
                    // Only drops the local reference; the proxy is not disposed here.
                    p_objService = null;
                }
            }

            return lngRes;
        }

        internal long m_lngFindModeName(string p_strTypeID, string p_strListTypeID, string p_strMedStoreID,
            string p_strFullClassName, string p_strOpeWay, out string p_strFormName)
        {
            p_strFormName = string.Empty;
            this.m_strTypeID = p_strTypeID;
            this.m_strListTypeID = p_strListTypeID;
            this.m_strMedStoreID = p_strMedStoreID;
            // Switches m_lngFindBacStatDetail onto the query that takes the medicine store and
            // item code instead of the date-mode flag; the form must already be attached or this
            // line throws.
            this.m_objectViewer.blByTreatDate = true;
            long lngRes = 0;
            Inf_clsStatCollectionsSvc p_objService = null;

            try
            {
                p_objService = clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                lngRes = p_objService.m_lngFindModeName(p_strFullClassName, p_strOpeWay, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strFormName);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
                return lngRes;
            }
            finally
            {
                if (p_objService != null)
                {
                    p_objService = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 从中间件查询对应的疫苗
        /// </summary>
        /// <param name="p_strKey"></param>
        internal void m_mthGetBacterins(string p_strKey)
        {
            DataTable dtTemp;
            Inf_clsStatCollectionsSvc p_objService = null;

            try
            {
                p_objService = clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                // The query uses the stored list type, so its result depends on a prior call to
                // the six-argument m_lngFindModeName.
                p_objService.m_lngGetBacterins(p_strKey, this.m_strListTypeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtTemp);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
                return;
            }
            finally
            {
                if (p_objService != null)
                {
                    p_objService = null;
                }
            }
        }

        /// <summary>
        ///条件统计包装明细
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strHjalririaName"></param>
        /// <param name="p_strEmpName"></param>
        public void m_lngFindBacStatDetail(string p_strHjalririaId,string p_strHjalririaName ,string p_strEmpName)
        {
            Inf_clsStatCollectionsSvc p_objService = null;

            try
            {
                p_objService = clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                // The wait cursor is set inside the try so the finally block restores the default
                // cursor even when a query throws.
                this.m_objectViewer.Cursor = Cursors.WaitCursor;
                // Only the date part of each picker is sent, as yyyy-MM-dd text.
                string startDate = this.m_objectViewer.dtpStart.Value.ToString("yyyy-MM-dd");
                string endDate = this.m_objectViewer.dtpEnd.Value.ToString("yyyy-MM-dd");
                bool state = false;
                // state is true only when the operation-date radio button is selected, and it is
                // passed only on the path without treat-date mode.
                if (this.m_objectViewer.radOperDate.Checked)
                {
                    state = true;
                }

                DataTable dt = null;
                long lngRes;
                string strItemCode = "";
                // An item code is used only when a value is selected and the lookup text is not
                // blank, so clearing the text drops a stale selection.
                if (this.m_objectViewer.tlvFindItem.SelectedValue !=null && this.m_objectViewer.tlvFindItem.Text.Trim()!="")
                {
                    strItemCode = this.m_objectViewer.tlvFindItem.SelectedValue;
                }
                else
                {
                    strItemCode = "";
                }
                
                // blByTreatDate picks between the two service overloads: without it the query is
                // filtered by the date-mode flag, with it by medicine store and item code.
                if(!m_objectViewer.blByTreatDate)
                    lngRes = p_objService.m_lngFindBacStatDetail(p_strHjalririaId, startDate, endDate, this.m_strTypeID, state, out dt);
                else
                    lngRes = p_objService.m_lngFindBacStatDetail(p_strHjalririaId, startDate, endDate, this.m_strTypeID, this.m_strMedStoreID, strItemCode, out dt);
                // A return code of zero or below leaves the report untouched and shows no message.
                if (lngRes > 0)
                {
                    if (dt != null)
                    {
                        // Redraw stays off while the report is reset, relabelled and loaded, and
                        // is switched back on just before the final refresh.
                        this.m_objectViewer.DataWindowControl.SetRedrawOff();
                        this.m_objectViewer.DataWindowControl.Reset();
                        // The title suffix follows the radio button on both query paths:
                        // operation-date mode labels the report by invoice time, otherwise by
                        // settlement time.
                        if (m_objectViewer.radOperDate.Checked)
                        {
                            this.m_objectViewer.DataWindowControl.Modify("t_title.text = '" + p_strHjalririaName + this.m_objectViewer.Text.Trim() + "[按发票时间]'");
                        }
                        else
                        {
                            this.m_objectViewer.DataWindowControl.Modify("t_title.text = '" + p_strHjalririaName + this.m_objectViewer.Text.Trim() + "[按结算时间]'");
                        }

                        this.m_objectViewer.DataWindowControl.Modify("t_fromdate.text = '" + startDate + "'");
                        this.m_objectViewer.DataWindowControl.Modify("t_todate.text = '" + endDate + "'");
                        this.m_objectViewer.DataWindowControl.Modify("t_oprname.text = '" + p_strEmpName + "'");
                        this.m_objectViewer.DataWindowControl.Modify("t_printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");

                        // Rows are loaded after the header texts are set; sorting and group
                        // calculation follow so they work on the loaded rows.
                        this.m_objectViewer.DataWindowControl.Retrieve(dt);
                        this.m_objectViewer.DataWindowControl.Sort();
                        this.m_objectViewer.DataWindowControl.CalculateGroups();
                        this.m_objectViewer.DataWindowControl.SetRedrawOn();
                        this.m_objectViewer.DataWindowControl.Refresh();
                    }
                    else
                    {
                        // Only a null table gets this message; an empty but non-null table is
                        // loaded and shows an empty report.
                        MessageBox.Show(this.m_objectViewer, "没有查到任何结果", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Unlike the lookup methods, errors here are shown to the user and not written to
                // the log.
                MessageBox.Show(this.m_objectViewer, ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.m_objectViewer.Cursor = Cursors.Default;
            }

            p_objService = null;
        }
    }
}

/*
 * Edits the discount percentage each pay type gets on a charge item, for one item or a list of
 * items, and saves it through the charge item update service. One of the m_mthFindData overloads
 * must run first. It fills the shared table dt, binds it to dataGrid1 and records strItemID or
 * lstItemID, which m_mthSave later uses to choose what to send. m_mthSetDefaultScale and
 * m_mthSetAllSelfScale overwrite the loaded percentages, accept them and set m_blnStatus, which
 * makes m_mthSave send every row instead of only edited ones. Each method that takes a hjalriria
 * id falls back to the global one when it is null or empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base.Gui;

namespace jalmeDor.Base.Dict.Gui
{
    public class clsCtl_SingleItemDiscount : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Set in Set_GUI_Apperance, which must run before any method that binds or reads the grid.
        /// </summary>
        private frmSingleItemDiscount m_objViewer;
        /// <summary>
        /// Discount rows bound to dataGrid1, each with a pay type (COPAYID_CHR) and its percentage
        /// (DECDISCOUNT). Either find sets it, and the set methods change it.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Items that the list branches of m_mthSave pass together in every update call.
        /// </summary>
        private List<string> lstItemID;
        /// <summary>
        /// Becomes true once a set method has overwritten every row. Nothing in this class sets it
        /// back to false, so later saves keep sending all rows.
        /// </summary>
        private bool m_blnStatus;
        /// <summary>
        /// Set by the single-item find. m_mthSave takes the single-item branches whenever it is
        /// non-empty, and the list overload does not clear it.
        /// </summary>
        private string strItemID = string.Empty;

        public clsCtl_SingleItemDiscount()
        {
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            //refer to the viewer
            this.m_objViewer = (frmSingleItemDiscount)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Loads the discounts of one item into dt and binds them. An empty or null hjalriria id
        /// falls back to the global hjalriria.
        /// </summary>
        public void m_mthFindData(string strID,string p_strHjalririaID = null)
        {
            strItemID = strID;
            Inf_clsSvc_ChargeItem_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeItem_Query>();
                if(string.IsNullOrEmpty(p_strHjalririaID))
                {
                    objService.m_mthFindDiscountByID(this.objPrincipal,strID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
                } 
                else
                {
                    objService.m_mthFindDiscountByID(this.objPrincipal, strID, p_strHjalririaID, out dt);
                }
            }
            catch (Exception objEx)
            {
                var objLogText = new jalmeDor.Pub.Utility.clsLogText();

                objLogText.LogError("连接中间件Inf_clsSvc_ChargeItem_Query)操作异常，" + objEx.Message);
                // Binding null below empties the grid instead of leaving the previous rows on
                // show.
                dt = null;

            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            m_objViewer.dataGrid1.DataSource = dt;
        }

        /// <summary>
        /// Loads the discounts for several items into dt, with the same hjalriria fallback as the
        /// single-item overload. On failure dt is not reset, so the grid is rebound to whatever dt
        /// held before, and strItemID is left as it was.
        /// </summary>
        public void m_mthFindData(List<string> p_lstItemID, string p_strHjalririaID = null)
        {
            lstItemID = p_lstItemID;
            Inf_clsSvc_ChargeItem_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeItem_Query>();
                if (string.IsNullOrEmpty(p_strHjalririaID))
                {
                    objService.m_mthFindDiscountByID(this.objPrincipal, p_lstItemID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
                }
                else
                {
                    objService.m_mthFindDiscountByID(this.objPrincipal, p_lstItemID, p_strHjalririaID, out dt);
                }
            }
            catch (Exception objEx)
            {
                var objLogText = new jalmeDor.Pub.Utility.clsLogText();

                objLogText.LogError("连接中间件Inf_clsSvc_ChargeItem_Query.m_mthFindData)操作异常，" + objEx.Message);

            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            this.m_objViewer.dataGrid1.DataSource = dt;
        }

        /// <summary>
        /// Writes dt's percentages back with one service call per row, each for a single pay type.
        /// With m_blnStatus set, every row is sent; otherwise the list branch sends every row and
        /// the single-item branch sends only Modified rows. Only the last call's result decides the
        /// message. For example, a single-item save with no edited rows makes no call, lngRes stays
        /// 0 and "保存失败！" is shown.
        /// </summary>
        public void m_mthSave(string p_strHjalririaID = null)
        {
            m_objViewer.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            long lngRes = 0;
            Inf_clsSvc_ChargeItem_Update objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeItem_Update>();
                if (m_blnStatus == true)
                {
                    // The list branches pass the whole lstItemID with each row's pay type and
                    // percentage.
                    if (string.IsNullOrEmpty(strItemID))
                    {
                        for (int intRow = 0; intRow < dt.Rows.Count; intRow++)
                        {
                            if (string.IsNullOrEmpty(p_strHjalririaID))
                            {
                                lngRes = objService.m_lngUpdateInsDiscount(this.objPrincipal, this.lstItemID, dt.Rows[intRow]["COPAYID_CHR"].ToString().Trim(), dt.Rows[intRow]["DECDISCOUNT"].ToString().Trim(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            }
                            else
                            {
                                lngRes = objService.m_lngUpdateInsDiscount(this.objPrincipal, this.lstItemID, dt.Rows[intRow]["COPAYID_CHR"].ToString().Trim(), dt.Rows[intRow]["DECDISCOUNT"].ToString().Trim(), p_strHjalririaID);
                            }
                        }
                    }
                    else
                    {
                        for (int intRow = 0; intRow < dt.Rows.Count; intRow++)
                        {
                            if (string.IsNullOrEmpty(p_strHjalririaID))
                            {
                                lngRes = objService.m_lngUpdateInsDiscount(this.objPrincipal, this.strItemID, dt.Rows[intRow]["COPAYID_CHR"].ToString().Trim(), dt.Rows[intRow]["DECDISCOUNT"].ToString().Trim(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            }
                            else
                            {
                                lngRes = objService.m_lngUpdateInsDiscount(this.objPrincipal, this.strItemID, dt.Rows[intRow]["COPAYID_CHR"].ToString().Trim(), dt.Rows[intRow]["DECDISCOUNT"].ToString().Trim(), p_strHjalririaID);
                            }
                        }
                    }
                }
                else if (string.IsNullOrEmpty(strItemID))
                {
                    for (int intRow = 0; intRow < dt.Rows.Count; intRow++)
                    {
                        if (string.IsNullOrEmpty(p_strHjalririaID))
                        {
                            lngRes = objService.m_lngUpdateInsDiscount(this.objPrincipal, this.lstItemID, dt.Rows[intRow]["COPAYID_CHR"].ToString().Trim(), dt.Rows[intRow]["DECDISCOUNT"].ToString().Trim(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        }
                        else
                        {
                            lngRes = objService.m_lngUpdateInsDiscount(this.objPrincipal, this.lstItemID, dt.Rows[intRow]["COPAYID_CHR"].ToString().Trim(), dt.Rows[intRow]["DECDISCOUNT"].ToString().Trim(), p_strHjalririaID);
                        }
                    }
                }
                else
                {
                    // Only rows edited since dt's last AcceptChanges are sent here.
                    for (int intRow = 0; intRow < dt.Rows.Count; intRow++)
                    {
                        if (dt.Rows[intRow].RowState == System.Data.DataRowState.Modified)
                        {
                            if (string.IsNullOrEmpty(p_strHjalririaID))
                            {
                                lngRes = objService.m_lngUpdateInsDiscount(this.objPrincipal, this.strItemID, dt.Rows[intRow]["COPAYID_CHR"].ToString().Trim(), dt.Rows[intRow]["DECDISCOUNT"].ToString().Trim(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            }
                            else
                            {
                                lngRes = objService.m_lngUpdateInsDiscount(this.objPrincipal, this.strItemID, dt.Rows[intRow]["COPAYID_CHR"].ToString().Trim(), dt.Rows[intRow]["DECDISCOUNT"].ToString().Trim(), p_strHjalririaID);
                            }
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                var objLogText = new jalmeDor.Pub.Utility.clsLogText();

                objLogText.LogError("连接中间件(Inf_clsSvc_ChargeItem_Update.m_mthUpdateInsDiscount)操作异常，" + objEx.Message);
                // Any exception, even after some rows were already sent, reports failure and
                // leaves the rows unaccepted.
                lngRes = -1;

            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            m_objViewer.Cursor = System.Windows.Forms.Cursors.Default;

            if (lngRes > 0)
            {
                // Accepting after success means the next single-item save sees only edits made
                // after it.
                dt.AcceptChanges();
                MessageBox.Show("保存成功！");
            }
            else
            {
                MessageBox.Show("保存失败！");
            }
        }

        /// <summary>
        /// Replaces each row's percentage with its pay type's default charge scale from
        /// m_lngFindPayTypeChargeScale, for the given hjalriria or the global one.
        /// </summary>
        public void m_mthSetDefaultScale(string p_strHjalririaID = null)
        {
            m_objViewer.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            System.Data.DataTable TDPaytypeChargescale = null;
            System.Data.DataView dataView1 = null;
            Inf_clsSvc_ChargeItem_Query objService = null;
            try
            {
                long lngRes = -1;
                objService =jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeItem_Query>();
                if (string.IsNullOrEmpty(p_strHjalririaID))
                {
                    lngRes = objService.m_lngFindPayTypeChargeScale(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out TDPaytypeChargescale);
                }
                else
                {
                    lngRes = objService.m_lngFindPayTypeChargeScale(p_strHjalririaID, out TDPaytypeChargescale);
                }
                if (lngRes > 0)
                {    
                    dataView1 = new DataView(TDPaytypeChargescale);
                    string strCopayID = "";
                    for (int intRow = 0; intRow < dt.Rows.Count; intRow++)
                    {
                        strCopayID = dt.Rows[intRow]["copayid_chr"].ToString().Trim();
                        // Single quotes are doubled so that a pay type ID containing one remains a
                        // valid RowFilter string literal.
                        dataView1.RowFilter = "paytypeid_chr = '" + strCopayID.Replace("'", "''") + "'";
                        // Only an exact single match is copied; a pay type with no scale row, or
                        // with several, keeps its current percentage.
                        if (dataView1.Count == 1)
                        {
                            dt.Rows[intRow]["decdiscount"] = dataView1[0].Row["chargepercent_dec"].ToString();
                        }
                    }
                    // Set only when the scale lookup succeeded. The rows are accepted below, so
                    // without this flag a single-item save would find no Modified rows and send
                    // nothing.
                    m_blnStatus = true;
                }
            }
            catch (Exception objEx)
            {
                var objLogText = new jalmeDor.Pub.Utility.clsLogText();

                objLogText.LogError("连接中间件Inf_clsSvc_ChargeItem_Update)操作异常，" + objEx.Message);

            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            m_objViewer.Cursor = System.Windows.Forms.Cursors.Default;

            // Runs even when the lookup failed, so any earlier unsaved edits in dt are also
            // accepted and lose their Modified state.
            dt.AcceptChanges();
        }

        /// <summary>
        /// Sets every row's percentage to 100, then sets the flag and accepts the table so that the
        /// next m_mthSave sends every row.
        /// </summary>
        public void m_mthSetAllSelfScale()
        {
            m_objViewer.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["decdiscount"] = "100";

            }
            m_blnStatus = true;
            this.m_objViewer.Cursor = System.Windows.Forms.Cursors.Default;

            dt.AcceptChanges();
        }
    }//end of [jalmeDor.Base.Dict.Gui.clsCtl_SingleItemDiscount]
}//end of namespace

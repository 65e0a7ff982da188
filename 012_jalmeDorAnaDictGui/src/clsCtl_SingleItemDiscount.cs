/*
 * Loads, edits and saves the discount percentage of each pay type for one charge item, using the
 * charge item query and update services. m_mthFindData must run first: it loads dt, binds it to
 * the viewer's grid and records the item ID that every later save sends. The user can edit cells
 * directly, or m_mthSetDefaultScale and m_mthSetAllSelfScale can fill the whole column at once.
 * Those two accept their changes immediately and set m_blnStatus, so m_mthSave sends every row
 * instead of only rows marked Modified. Set_GUI_Apperance must have supplied the form before any
 * of these run, because they all use m_objViewer.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace jalmeDor.Ana.Dict.Gui
{
    /// <summary>
    /// 项目单次收费比例
    /// </summary>
    public class clsCtl_SingleItemDiscount : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Form passed to Set_GUI_Apperance, cast to its concrete type so the grid and cursor can
        /// be reached.
        /// </summary>
        frmSingleItemDiscount m_objViewer;
        /// <summary>
        /// Rows for the current item, read by COPAYID_CHR and DECDISCOUNT; set to null when the
        /// last query failed.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Item ID from the last m_mthFindData call, sent with every row on save.
        /// </summary>
        string strItemID = "";
        /// <summary>
        /// True after a bulk fill and cleared after a full save.
        /// </summary>
        bool m_blnStatus = false;

        /// <summary>
        /// 初始化类
        /// </summary>
        public clsCtl_SingleItemDiscount()
        {
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form is any other type.
            m_objViewer = (frmSingleItemDiscount)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 查找
        /// </summary>
        /// <param name="strID"></param>
        public void m_mthFindData(string strID)
        {
            // Stored before the query, so the ID is kept even if the query fails.
            strItemID = strID;
            Inf_clsSvc_ChargeItem_Query objProxy = null;
            try
            {
                objProxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeItem_Query>();

                // The service fills dt directly through the out parameter, replacing the previous
                // table.
                objProxy.m_mthFindDiscountByID(objPrincipal, strID, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText p_objLog = new jalmeDor.Pub.Utility.clsLogText();
                p_objLog.LogError("连接中间件Inf_clsSvc_ChargeItem_Query)操作异常，" + ex.Message);
                // On failure the error is only logged, with no message to the user.
                dt = null;
            }
            finally
            {
                if (objProxy != null) { objProxy = null; }
            }
            // Binding happens after the try block, so it runs on success and on failure alike;
            // after a failure the grid is bound to null.
            m_objViewer.dataGrid1.DataSource = dt;
        }
        /// <summary>
        /// 保存
        /// </summary>
        public void m_mthSave()
        {
            m_objViewer.Cursor = Cursors.WaitCursor;
            Inf_clsSvc_ChargeItem_Update objProxy = null;
            try
            {
                objProxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeItem_Update>();
                // The branch depends on whether a bulk fill has happened since the last save.
                if (m_blnStatus == true)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        objProxy.m_mthUpdateInsDiscount(objPrincipal, strItemID, dt.Rows[i]["COPAYID_CHR"].ToString().Trim(), dt.Rows[i]["DECDISCOUNT"].ToString().Trim(), 
                            jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    // Cleared only after every row was sent; if a call throws partway through, the
                    // flag stays true and the next save sends all rows again.
                    m_blnStatus = false;
                }
                else
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Only cell edits count here; rows in the Added or Deleted state are not
                        // sent.
                        if (dt.Rows[i].RowState == DataRowState.Modified)
                        {
                            objProxy.m_mthUpdateInsDiscount(objPrincipal, strItemID, dt.Rows[i]["COPAYID_CHR"].ToString().Trim(), dt.Rows[i]["DECDISCOUNT"].ToString().Trim(), 
                                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        }
                    }
                }
                // Marks rows Unchanged so the next save skips them; when an exception occurs this
                // is skipped and the edits stay Modified for another try.
                dt.AcceptChanges();
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText p_objLog = new jalmeDor.Pub.Utility.clsLogText();
                p_objLog.LogError("连接中间件Inf_clsSvc_ChargeItem_Update)操作异常，" + ex.Message);
                // The cursor reset after the finally block is still reached, because this catch
                // does not rethrow.
                MessageBox.Show("保存失败：" + ex.Message);
            }
            finally
            {
                if (objProxy != null) { objProxy = null; }
            }

            m_objViewer.Cursor = Cursors.Default;
        }
        /// <summary>
        /// 设置缺省比例
        /// </summary>
        public void m_mthSetDefaultScale()
        {
            m_objViewer.Cursor = Cursors.WaitCursor;

            DataTable dt1 = null; DataView dataView = null;
            Inf_clsSvc_ChargeItem_Query objProxy = null;
            
            try
            {
                objProxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeItem_Query>();
                // Reads the hjalriria-wide charge percentage for each pay type. Rows are matched by
                // paytypeid_chr below.
                long lngRes = objProxy.m_lngFindPayTypeChargeScale(out dt1, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // Only a positive result counts as success; otherwise the rows and the flag stay
                // as they were.
                if (lngRes > 0)
                {
                    dataView = new DataView(dt1);
                    string strPaytypeid = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        strPaytypeid = dt.Rows[i]["copayid_chr"].ToString().Trim();
                        // Single quotes are doubled for the filter expression, e.g. A'B becomes
                        // paytypeid_chr = 'A''B'.
                        dataView.RowFilter = "paytypeid_chr = '" + strPaytypeid.Replace("'", "''") + "'";

                        // Exactly one match is required; with none or several, the row keeps its
                        // old percentage.
                        if (dataView.Count == 1)
                        {
                            // The lowercase column names reach the same columns that m_mthSave
                            // reads in upper case, because DataRow lookup by name ignores case
                            // when only one column matches.
                            dt.Rows[i]["decdiscount"] = dataView[0].Row["chargepercent_dec"].ToString();
                        }
                    }
                    m_blnStatus = true;
                }
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText p_objLog = new jalmeDor.Pub.Utility.clsLogText();
                p_objLog.LogError("连接中间件Inf_clsSvc_ChargeItem_Update)操作异常，" + ex.Message);
            }
            finally
            {
                if (objProxy != null) { objProxy = null; }
            }

            m_objViewer.Cursor = Cursors.Default;
            // Runs even when the lookup failed and marks every row Unchanged, earlier hand edits
            // included.
            dt.AcceptChanges();
        }
        /// <summary>
        /// 将全部费用类别设置为自费
        /// </summary>
        public void m_mthSetAllSelfScale()
        {
            m_objViewer.Cursor = Cursors.WaitCursor;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Every row is set to 100, whatever its pay type.
                dt.Rows[i]["decdiscount"] = "100";
            }
            m_blnStatus = true;

            m_objViewer.Cursor = Cursors.Default;
            dt.AcceptChanges();
        }
    }
}

/*
 * Fills a query form's grid with the result of one of two insurance interface calls, chosen by the
 * form's function combo. The controller keeps the form passed to Set_GUI_Apperance, so that call
 * must come before m_mthLoadData. The load method clears the grid and dispatches on the
 * upper-cased function code. Each query method builds a request object from form fields and the
 * interface's GetOrganCode, runs YB_DT_Invoke inside WaittingUI.WaittingForWork, and then posts
 * either the returned table to the grid or the error text as a warning through the work context.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.ReadCard;
using jalmeDor.Pub.Utility.WaitForm;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ins.ValueObject;


namespace jalmeDor.Ins.RENNERO.Gui
{
    public class clsCtl_Api_QueryController : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Set by Set_GUI_Apperance and null until then; the other methods read controls and the
        /// interface object from it.
        /// </summary>
        private frmYB_DORVEVEX_Api_Query m_objViewer;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if a different child form type is passed in.
            this.m_objViewer = (frmYB_DORVEVEX_Api_Query)frmMDI_Child_Base_in;
        }

        public void m_mthLoadData()
        {
            // Cleared first, so a failed call or an unmatched code leaves an empty grid rather
            // than the previous result.
            m_objViewer.dgvDataDetail.DataSource = null;
            // With no selection the null-conditional yields null, no branch matches and nothing is
            // called. Upper-casing both sides makes the match case-insensitive: "BIZH410004" and
            // "bizh410004" pick the same branch.
            string measuringFactorType = m_objViewer.cboApiFunction.SelectedValue?.ToString().ToUpper();
            if(measuringFactorType=="bizh120112".ToUpper())
            {

            }
            else if (measuringFactorType == "bizh410004".ToUpper())
            {
                m_mthHISYBItem_bizh410004();
            }
            else if (measuringFactorType == "bizh410005".ToUpper())
            {
                m_mthHISYBItem_bizh410005();
            }
        }
        #region 医保20016累积信息查询接口
        public void m_mthHISYBItem_bizh410004()
        {
            BIZH410004_vo obj = new BIZH410004_vo();
            obj.akb020 = this.m_objViewer.ybInterface.GetOrganCode();
            obj.aac001 = m_objViewer.m_strInid_id;
            obj.baa027 = m_objViewer.m_strbaa027;
            // Only the four-digit year of the picked date is sent.
            obj.aae001 = m_objViewer.dateTimePicker1.Value.ToString("yyyy");
            // SelectedValue is read without a null check, so the combo needs a selection before
            // this runs.
            obj.aae140 = m_objViewer.cboXZBM.SelectedValue.ToString();
            DataTable dtResult = null;
            WaittingUI.WaittingForWork((o) =>
            {
                // The second argument is passed through as a literal; the other query passes
                // "fundstatus" instead.
                OperateResult<DataTable> OpResult = this.m_objViewer.ybInterface.YB_DT_Invoke(obj, "list");
                if (OpResult.IsSuccess)
                {
                    dtResult = OpResult.Content;
                    // Send runs the grid assignment through the work context instead of from the
                    // worker body directly.
                    o.Context.Send((t) =>
                    {
                        m_objViewer.dgvDataDetail.DataSource = dtResult;
                    }, null);
                }
                else
                {
                    o.Context.Send((t) =>
                    {
                        clsPublic.ShowWarn(OpResult.ErrorMessage);
                    }, null);
                }
            }, null, "正在调用API接口查询累计查询接口，请稍等");
        }
        #endregion

        #region 医保20017累计基金使用情况接口
        public void m_mthHISYBItem_bizh410005()
        {
            BIZH410005_vo obj = new BIZH410005_vo();
            obj.akb020 = this.m_objViewer.ybInterface.GetOrganCode();
            obj.aac001 = m_objViewer.m_strInid_id;
            obj.bka977 = "1";//月
            // Start and end dates from the two pickers go out as eight-digit yyyyMMdd strings.
            obj.aae030 = m_objViewer.dtpStart.Value.ToString("yyyyMMdd");
            obj.aae031 = m_objViewer.dtpEnd.Value.ToString("yyyyMMdd");
            obj.aae140 = "";
            DataTable dtResult = null;
            WaittingUI.WaittingForWork((o) =>
            {
                OperateResult<DataTable> OpResult = this.m_objViewer.ybInterface.YB_DT_Invoke(obj, "fundstatus");
                if (OpResult.IsSuccess)
                {
                    dtResult = OpResult.Content;
                    o.Context.Send((t) =>
                    {
                        m_objViewer.dgvDataDetail.DataSource = dtResult;
                    }, null);
                }
                else
                {
                    o.Context.Send((t) =>
                    {
                        clsPublic.ShowWarn(OpResult.ErrorMessage);
                    }, null);
                }
            }, null, "正在调用API接口查询累计查询接口，请稍等");
        }
        #endregion
    }
}

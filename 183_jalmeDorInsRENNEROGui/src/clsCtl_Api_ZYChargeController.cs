/*
 * Drives an insurance settlement form: it loads the patient's registration row, uploads fee detail
 * in batches, settles, and undoes either the upload or the settlement, all through clsYBInterface.
 * The constructor creates the domain and interface objects and runs YBWSloginInvoke, so the login
 * happens once per controller, before any request. Set_GUI_ApperanceEx must then supply the form,
 * which every method reads. Each remote operation builds a request keyed by the registration
 * number from txtJYDJH and runs YB_DT_Invoke inside WaittingUI.WaittingForWork. On success it
 * records a registration status or a charge record through clsDcl_Common, and messages are shown
 * via RequireUIThread.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.ReadCard;
using jalmeDor.Pub.Utility.WaitForm;
using jalmeDor.Pub.Utility;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Ins.ZENVIVAN.Gui;
using clsICD10_VO = jalmeDor.Opd.ValueObject.clsICD10_VO;

namespace jalmeDor.Ins.RENNERO.Gui
{
    public class clsCtl_Api_ZYChargeController : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Supplied by Set_GUI_ApperanceEx and null until then; every other method depends on that
        /// call having run.
        /// </summary>
        private frmYB_DORVEVEX_Api_ZYCharge m_objViewer;

        public override void Set_GUI_ApperanceEx(jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            this.m_objViewer = (frmYB_DORVEVEX_Api_ZYCharge)frmMDI_Child_Base_in;
        }
        private clsDcl_Common m_objDomain = null;
        private clsYBInterface ybInterface = null;
        /// <summary>
        /// Public; it is replaced through the out argument on every m_mthLoadPatRegInfo call.
        /// </summary>
        public DataTable dtRegisterInfo = null;
        public clsCtl_Api_ZYChargeController()
        {
            m_objDomain = new clsDcl_Common();
            ybInterface = new clsYBInterface();
            // Login runs at construction, so creating the controller already contacts the
            // interface.
            ybInterface.YBWSloginInvoke();
        }
        
        #region 加载医生站信息
        public void m_mthInit()
        {
            DataTable dtbkf004 = clsPublic.GetBKF004();
            m_objViewer.cboCYZGQK.DisplayMember = "code";
            m_objViewer.cboCYZGQK.ValueMember = "value";
            // The "code" column is displayed and the "value" column is the selected value, so
            // SelectedValue here and in m_mthLoadPatRegInfo is matched against "value".
            m_objViewer.cboCYZGQK.DataSource = dtbkf004;
            // Only a default; m_mthLoadPatRegInfo overwrites it with the stored value when a
            // registration row exists.
            m_objViewer.cboCYZGQK.SelectedValue = "01";//正常

            m_mthLoadPatRegInfo();
        }
        #endregion

        #region 加载病人就医信息
        internal void m_mthLoadPatRegInfo()
        {
            // Only the first row is used. If the query yields no table or no rows, the fields keep
            // their old text and a warning is shown.
            long lngState = m_objDomain.m_lngGetZYYBRegister(m_objViewer.strRegisterId, out dtRegisterInfo);
            if (dtRegisterInfo != null && dtRegisterInfo.Rows.Count > 0)
            {
                DataRow dr = dtRegisterInfo.Rows[0];
                string ybstatus = dr["ybstatus"].ToString();
                m_objViewer.txtZYH.Text = dr["inpatientid_chr"].ToString();
                m_objViewer.txtName.Text = dr["lastname_vchr"].ToString();
                m_objViewer.txtIDCard.Text = dr["idcard_chr"].ToString();
                m_objViewer.txtJYDJH.Text = dr["AAZ218"].ToString();
                m_objViewer.cboCYZGQK.SelectedValue = dr["bkf004"].ToString();
                m_objViewer.txtQJCS.Text = dr["bkf005"].ToString();
                m_objViewer.txtQJCGCS.Text = dr["bkf006"].ToString();
                // The code goes to strCyICDCode and the name to the text box; m_mthSelectCYZDICD
                // later replaces both with the same pairing.
                m_objViewer.strCyICDCode = dr["bka031"].ToString();
                m_objViewer.txtCYICD_dec.Text = dr["bka031_dec"].ToString();
                m_objViewer.txtRemark.Text = dr["bka043"].ToString();
            }
            else
            {
                clsPublic.ShowWarn("病人信息有误，请检查住院登记信息！");
            }
        }
        #endregion

        #region 医保业务登记
        public void m_mthModifyYBRegister()
        {
            frmYB_DORVEVEX_Api_ZYRegister f = new frmYB_DORVEVEX_Api_ZYRegister();
            f.strRegisterId = m_objViewer.strRegisterId;
            // The dialog is modal, so the reload below runs only after it closes and shows
            // whatever it saved.
            f.ShowDialog(m_objViewer);
            m_mthLoadPatRegInfo();
        }
        #endregion

        #region 取消操作
        public void m_mthUndoYBCharege()
        {
            // The registration number must be non-blank before the user is asked to confirm; both
            // early returns leave all state untouched.
            var jydjh = m_objViewer.txtJYDJH.Text.Trim();
            if (string.IsNullOrWhiteSpace(jydjh))
            {
                clsPublic.ShowWarn("就医登记号为空，请检查是否未做入院登记");
                return;
            }
            if (MessageBox.Show("确定要取消医保结算吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            BIZH120109_vo obj = new BIZH120109_vo();
            obj.aaz218 = jydjh;
            obj.akb020 = this.ybInterface.GetOrganCode();
            // function_id is set explicitly on this request, unlike the other requests in this
            // controller.
            obj.function_id = "bizh120107";
            WaittingUI.WaittingForWork((o) =>
            {
                OperateResult<DataTable> OpResult = this.ybInterface.YB_DT_Invoke(obj);
                if (OpResult.IsSuccess)
                {
                    // After the remote cancel succeeds, local state is reverted in this order:
                    // flag cleared, charge record cancelled, then registration status set to "2".
                    m_objViewer.m_blnYBFlag = false;
                    long EditSucess = m_objDomain.m_mthUpdateCancelCharge(m_objViewer.strRegisterId);
                    EditSucess = m_objDomain.m_lngModifyZYYBRegisterStatus(m_objViewer.strRegisterId, jydjh, "2");
                    m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowOk("取消医保结算成功");
                    });
                }
                else
                {
                    m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowWarn(OpResult.ErrorMessage);
                    });
                }
            }, null, "正在调用接口取消医保结算，请稍后", m_objViewer);
        }
        #endregion

        #region 医保结算
        /// <summary>
        /// 测试医保结算
        /// </summary>
        public void m_mthYBTestCharge()
        {
        }
        /// <summary>
        /// Settles with the current registration number and the logged-in employee's number and
        /// name, without asking for confirmation.
        /// </summary>
        public void m_mthYBCharge()
        {
            BIZH120106_vo obj = new BIZH120106_vo();
            obj.akb020 = this.ybInterface.GetOrganCode();
            obj.aaz218 = m_objViewer.txtJYDJH.Text.Trim();
            obj.bka046 = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
            obj.bka047 = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            
            WaittingUI.WaittingForWork((o) =>
            {
                OperateResult<DataTable> OpResult = this.ybInterface.YB_DT_Invoke(obj);
                if (OpResult.IsSuccess)
                {
                    // The returned table is stored against the registration with a fixed 4 and
                    // three empty strings, before the form flag is set.
                    m_objDomain.m_lngSaveGDSGSApiChargeInfo(m_objViewer.strRegisterId, 4, OpResult.Content, "", "", "");

                    m_objViewer.m_blnYBFlag = true;
                    m_objViewer.RequireUIThread(() => 
                    {
                        clsPublic.ShowOk("医保结算成功");
                    });
                }
                else
                {
                    m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowWarn(OpResult.ErrorMessage);
                    });
                }
            }, null, "正在调用接口做医保结算，请稍后...", m_objViewer);
        }
        #endregion

        #region 删除医保费用明细
        public void m_mthUndoUpload()
        {
            // Confirmation is asked first because the remote call removes every uploaded line for
            // this registration, not a single batch.
            if (MessageBox.Show("此操作会删除所有已上传明细，请确认是否继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            BIZH120004_vo obj = new BIZH120004_vo();
            obj.akb020 = this.ybInterface.GetOrganCode();
            obj.aaz218 = m_objViewer.txtJYDJH.Text.Trim();
            WaittingUI.WaittingForWork((o) =>
            {
                OperateResult<DataTable> OpResult = this.ybInterface.YB_DT_Invoke(obj);
                if (OpResult.IsSuccess)
                {
                    // Status "1" is recorded after deletion, whereas a successful upload batch
                    // records "4".
                    m_objDomain.m_lngModifyZYYBRegisterStatus(m_objViewer.strRegisterId, obj.aaz218, "1");
                    m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowOk("明细删除成功，请继续其他操作");
                    });
                }
                else
                {
                    m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowWarn(OpResult.ErrorMessage);
                    });
                }
            }, null, "正在调用接口删除住院业务费用明细，请稍后...", m_objViewer);
        }
        #endregion

        #region 上传明细
        public void m_mthUpload()
        {
            BIZH120002_vo obj = new BIZH120002_vo();
            obj.aaz218 = m_objViewer.txtJYDJH.Text;
            obj.akb020 = this.ybInterface.GetOrganCode();
            // One request object serves all batches; its feeinfo list is cleared before each batch
            // is filled.
            obj.feeinfo = new List<BIZH120002_feeinfo_vo>();
            WaittingUI.WaittingForWork((o) =>
            {
                    // If the detail table is null or empty, nothing is sent and no message is
                    // shown.
                    if (m_objViewer.dtChargeFeeDetail?.Rows.Count > 0)
                    {
                        var allCount = m_objViewer.dtChargeFeeDetail.Rows.Count;
                        int batchCount = 300;
                        // A batch holds at most 300 rows. With fewer rows the batch size becomes
                        // the row count, which is positive here, so the modulo and division below
                        // never see zero.
                        if (allCount <= batchCount)
                        {
                            batchCount = allCount;
                        }
                        // This is ceiling division. With 650 rows, 650/300 = 2 with remainder 50,
                        // so there are 3 batches; with 120 rows there is one batch of 120.
                        var maxCount = allCount % batchCount == 0 ? allCount / batchCount : allCount / batchCount + 1;
                        for (int h = 0; h < maxCount; h++)
                        {
                            var beginNum =  h * batchCount;
                            // The end index is exclusive and capped at allCount. For 650 rows the
                            // ranges are 0–300, 300–600 and 600–650, so the last batch is short.
                            var endNum = (h+ 1) * batchCount >= allCount ? allCount : (h + 1) * batchCount;
                            o.UpdateMessage($"费用超过{batchCount}条，正在分批上传，请稍后...{Environment.NewLine}" +
                                    $"共{allCount}，正在上传{h + 1}/{maxCount}  第 {beginNum + 1} ~ {endNum} 条");
                            obj.feeinfo.Clear();
                            for (int i = beginNum; i < endNum; i++)
                            {
                                BIZH120002_feeinfo_vo feeinfo = new BIZH120002_feeinfo_vo();
                                DataRow dr = m_objViewer.dtChargeFeeDetail.Rows[i];
                                feeinfo.bka063 = dr["chargedoctorid_chr"].ToString();
                                feeinfo.bka064 = dr["chargedoctor_vchr"].ToString();
                                feeinfo.ake005 = dr["itemcode_vchr"].ToString();//医保中心编码
                                feeinfo.ake006 = dr["chargeitemname_chr"].ToString();
                                feeinfo.bka052 = "";
                                feeinfo.bka053 = "";
                                feeinfo.bka054 = dr["spec_vchr"].ToString();
                                // The charge date must parse as a date; it is sent as yyyyMMdd.
                                feeinfo.bka051 = Convert.ToDateTime(dr["chargeactive_dat"].ToString()).ToString("yyyyMMdd");
                                feeinfo.bka055 = dr["unit_vchr"].ToString();
                                feeinfo.bka056 = dr["unitprice_dec"].ToString();
                                feeinfo.bka057 = dr["amount_dec"].ToString();
                                feeinfo.bka058 = dr["totalmoney_dec"].ToString();
                                feeinfo.bka070 = m_objViewer.strRegisterId;
                                feeinfo.bka074 = dr["chargedoctorid_chr"].ToString();
                                feeinfo.bka075 = dr["chargedoctor_vchr"].ToString();
                                // A running number over the whole table, not per batch: the first
                                // row of the second batch gets 301.
                                feeinfo.aaz213 = (i + 1).ToString();
                                feeinfo.aaz267 = "";
                                feeinfo.bka061 = "0";
                                obj.feeinfo.Add(feeinfo);
                            }
                            OperateResult<DataTable> OpResult = this.ybInterface.YB_DT_Invoke(obj);
                            if (OpResult.IsSuccess)
                            {
                                // Status "4" is written after each successful batch, so it is
                                // already recorded once the first batch succeeds.
                                m_objDomain.m_lngModifyZYYBRegisterStatus(m_objViewer.strRegisterId, obj.aaz218, "4");
                            }
                            else
                            {
                                m_objViewer.RequireUIThread(() =>
                                {
                                    clsPublic.ShowWarn(OpResult.ErrorMessage);
                                });
                                // A failed batch stops the loop. Batches already sent stay
                                // uploaded, and the warning shows that call's error.
                                break;
                            }
                        }
                    }
            }, null, "正在调用接口上传费用明细，请稍后...", m_objViewer);
        }
        #endregion

        /// <summary>
        /// Opens the ICD-10 picker with a throwaway text box and panel, then copies the chosen
        /// diagnoses to the form.
        /// </summary>
        public void m_mthSelectCYZDICD()
        {
            clsICDCollection_VO[] t_aryICD10Data = null;
            clsShowICD10QueryForm t_frmICD10Form = new clsShowICD10QueryForm();
            t_frmICD10Form.IsUseInMZ = true;
            Panel myEmPanel = new Panel();
            TextBox TagTextBox = new TextBox();
            t_frmICD10Form.ShowAndReturnCodeAndName(TagTextBox, myEmPanel, m_objViewer.LoginInfo.m_strEmpNo, out t_aryICD10Data);

            ArrayList lst = new ArrayList();
            if (t_aryICD10Data != null)
            {
                foreach (var item in t_aryICD10Data)
                {
                    clsICD10_VO obj = new clsICD10_VO();
                    obj.strICDCODE_VCHR = item.m_strICDCODE_VCHR;
                    obj.strICDNAME_VCHR = item.m_strICDNAME_VCHR;
                    // Only the first three picks are kept; later ones are skipped.
                    if (lst.Count < 3)
                    {
                        lst.Add(obj);
                    }
                }
                // Codes are joined with ";" and no trailing separator (A;B;C), while each name
                // below gets a trailing ";" (a;b;c;).
                m_objViewer.strCyICDCode = string.Join(";", lst.Cast<clsICD10_VO>().ToList().Select(p => p.strICDCODE_VCHR).ToArray());
                var strCyICD = "";
                foreach (clsICD10_VO icd in lst)
                {
                    strCyICD += icd.strICDNAME_VCHR + ";";
                }
                // With an empty pick, strCyICDCode becomes an empty string but the text box keeps
                // its old text.
                if (t_aryICD10Data != null && t_aryICD10Data.Length > 0)
                {
                    m_objViewer.txtCYICD_dec.Text = strCyICD;
                }
            }
        }
    }
}

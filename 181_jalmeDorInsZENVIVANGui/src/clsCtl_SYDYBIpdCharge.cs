/*
 * Drives a hospitalisation insurance settlement form against a remote web service. It fills the
 * form from locally stored registration, settlement and inpatient rows. It then sends numbered
 * request objects: 0215/0216 for discharge registration and its reversal, 0301/0302 for fee upload
 * and its reversal, 0303 for trial settlement, 0304 for settlement and 0305 for settlement
 * reversal, and records each successful reply through m_objDomain. The form kept in
 * Set_GUI_ApperanceEx is the shared state: its controls supply request fields, and its string
 * fields hold the transaction ids that later reversals quote. m_mthSetControlEnabed moves the
 * buttons through states 0 to 3, which enforces the order registration, upload, discharge
 * registration, settlement and the matching reversals.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ins.ZENVIVAN.Gui.Models;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;
using jalmeDor.Ipd.Patient.Gui;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    public class clsCtl_SYDYBIpdCharge : clsController_Base
    {
        /// <summary>
        /// Receives the child form this controller serves; the base setup runs first, then the same
        /// form is kept under its concrete type.
        /// </summary>
        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException for any other form type, and until this line
            // runs m_objViewer is null, so every other public method of this class assumes this
            // call came first.
            m_objViewer = (frmYBIpdCharge_SYDYB)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 视图对象
        /// </summary>
        private frmYBIpdCharge_SYDYB m_objViewer = null;

        /// <summary>
        /// 业务类对象
        /// </summary>
        private clsDcl_ZENVIVANDomain m_objDomain = null;

        /// <summary>
        /// 是否困扶病人
        /// </summary>
        private bool blPatient_KS = false;
        
        public clsCtl_SYDYBIpdCharge()
        {
            // One domain object is created here and reused by every local query and save in the
            // class.
            m_objDomain = new clsDcl_ZENVIVANDomain();
        }

        /// <summary>
        /// 页面初始化
        /// </summary>
        public void m_mthInit()
        {
            // The setup is queued with BeginInvoke, so it runs later on the form's thread and
            // m_mthInit returns before any control is filled; code reading these controls right
            // after calling m_mthInit can still see them empty.
            m_objViewer.BeginInvoke(new Action(() =>
            {
                // The web view starts with the placeholder page built from a null data set and the
                // given caption, so the area is not blank before any settlement is displayed.
                m_objViewer.webChargeInfo.DocumentText = DataTableDisplayHelper.ConvertToHtmlforDataSet(null, "待医保结算");
                // Patient fields are copied only when the charge VO is set; the ID card number is
                // taken from m_objInsPatientVO rather than the charge VO, and every later request
                // sends it as both aac002 and aac044.
                if (m_objViewer.m_objInsOutChargeVO != null)
                {
                    m_objViewer.txtZYH.Text = m_objViewer.m_objInsOutChargeVO.m_strZyh;
                    m_objViewer.txtName.Text = m_objViewer.m_objInsOutChargeVO.m_strPatientName;
                    m_objViewer.txtIDCard.Text = m_objViewer.m_objInsPatientVO.m_strIDCardNO;

                    m_objViewer.txtTotalMny.Text = m_objViewer.m_objInsOutChargeVO.m_decTotalMny.ToString();
                }

                //默认加载离院原因
                m_objViewer.cboCYYY.DataSource = clsPublic.GetYBDic_YKC195();
                m_objViewer.cboCYYY.DisplayMember = "name";
                m_objViewer.cboCYYY.ValueMember = "code";

                //加载出院科室
                System.Data.DataTable dtbl = new System.Data.DataTable();
                // dtbl is filled with the YBDEPT dictionary, and the column list is cleared before
                // AddRange so calling m_mthInit again does not duplicate the filter columns.
                m_objDomain.m_lngGetYBDicInfo("YBDEPT", out dtbl);
                m_objViewer.ucCYDeptSelect.Columns.Clear();
                m_objViewer.ucCYDeptSelect.Columns.AddRange(new[]
                {
                   new ctlTextBoxItemSelected.TextBoxFilterColumn("insdeptcode_vchr", "科室编码", 100), 
                   new ctlTextBoxItemSelected.TextBoxFilterColumn("insdeptname_vchr", "科室名称", 120)
                });
                // The value member is the insurance department code, the same code m_mthLoadInfo
                // assigns through SelectedValue and m_mthYBCydj sends as akf002.
                m_objViewer.ucCYDeptSelect.ValueMember = "insdeptcode_vchr";
                m_objViewer.ucCYDeptSelect.DisplayMember = "insdeptname_vchr";
                m_objViewer.ucCYDeptSelect.DataSource = dtbl;
                //回车自动提示列表
                m_objViewer.ucCYDeptSelect.IsEnterShow = true;
            }));
        }
       
        /// <summary>
        /// 加载基本信息
        /// </summary>
        public void m_mthLoadInfo()
        {            
            // Pending window messages are processed before the database reads below, which run on
            // the calling thread.
            Application.DoEvents();
            System.Data.DataTable m_dtCYDJ = null;
            //加载医保登记初始化
            m_objDomain.m_lngYBRegInfoByRegisterId(m_objViewer.m_objInsOutChargeVO.m_strRegisterID, out m_dtCYDJ);
            if (!m_dtCYDJ.isNullOrEmpty())
            {
                // The first row supplies the registration number every later request sends as
                // ykc700, the place code kept in m_strCBD for aab301, and the discharge
                // registration transid that m_mthCancelCYDJ quotes as otransid.
                m_objViewer.txtJYDJH.Text = m_dtCYDJ.Rows[0]["YKC700"].ToString();
                m_objViewer.m_strCBD = m_dtCYDJ.Rows[0]["aab301"].ToString();
                m_objViewer.m_strCYDJ_Transid = m_dtCYDJ.Rows[0]["OUTHJALRIRIA"].ToString();
                m_objViewer.ucCYDeptSelect.SelectedValue = m_dtCYDJ.Rows[0]["AKF002"].ToString();
                m_objViewer.txtICD.Text = m_dtCYDJ.Rows[0]["AKC196"].ToString();
                m_objViewer.txtCYZD.Text = m_dtCYDJ.Rows[0]["AKC185"].ToString();
                // 0 means still in hjalriria and 1 means discharge registered. Any other value
                // leaves the button states unchanged.
                if (m_dtCYDJ.Rows[0]["DISCHARGTYPE"].ToString() == "0")
                {
                    //在院状态可以上传医保费用
                    m_mthSetControlEnabed(1);
                }
                else if (m_dtCYDJ.Rows[0]["DISCHARGTYPE"].ToString() == "1")
                {
                    //登记为出院，只能取消登记
                    m_mthSetControlEnabed(2);
                }
                // A stored settlement row takes precedence over the DISCHARGTYPE state: when one
                // exists the form is redrawn from it with blYBCharge true, which restores the
                // invoice number, transid and ykc618 that m_mthCancelYBCharge needs, and the state
                // becomes 3.
                System.Data.DataTable m_dtYBPayInfo = null;
                m_objDomain.m_lngSelectYBCharge(m_objViewer.m_objInsOutChargeVO.m_strRegisterID, out m_dtYBPayInfo);
                if (!m_dtYBPayInfo.isNullOrEmpty())
                {
                    //加载费用信息
                    m_mthDisplayYBPayInfo(m_dtYBPayInfo.Rows[0], true);
                    m_mthSetControlEnabed(3);
                }
                else
                {
                    //出院信息
                    System.Data.DataTable dtInpatientInfo = null;
                    m_objDomain.m_lngGetInpatientInfo(m_objViewer.m_objInsOutChargeVO.m_strRegisterID, out dtInpatientInfo);
                    if (!dtInpatientInfo.isNullOrEmpty())
                    {
                        // The date picker changes only when the stored value is neither DBNull nor
                        // blank, otherwise it keeps its current value; non-blank text that
                        // Convert.ToDateTime cannot parse throws FormatException.
                        if (dtInpatientInfo.Rows[0]["outhjalriria_dat"] != System.DBNull.Value && !string.IsNullOrWhiteSpace(dtInpatientInfo.Rows[0]["outhjalriria_dat"].ToString()))
                        {
                            m_objViewer.dtpOutPatDat.Value = Convert.ToDateTime(dtInpatientInfo.Rows[0]["outhjalriria_dat"].ToString());
                        }
                        // The local department id is mapped through m_mthConvert_Dept, and with no
                        // mapping the empty string is assigned as SelectedValue.
                        m_objViewer.ucCYDeptSelect.SelectedValue = m_mthConvert_Dept(dtInpatientInfo.Rows[0]["outdeptid_chr"].ToString());
                        m_objViewer.txtCYZD.Text = dtInpatientInfo.Rows[0]["diagnose_vchr"].ToString();
                    }
                }
            }
            else
            {
                // Without a registration row the same inpatient prefill runs, then all eight
                // action controls are disabled and the operator is told to register first;
                // m_mthOpenRegisterForm reloads the form after registration.
                System.Data.DataTable dtInpatientInfo = null;
                m_objDomain.m_lngGetInpatientInfo(m_objViewer.m_objInsOutChargeVO.m_strRegisterID, out dtInpatientInfo);
                if (!dtInpatientInfo.isNullOrEmpty())
                {
                    if (dtInpatientInfo.Rows[0]["outhjalriria_dat"] != System.DBNull.Value && !string.IsNullOrWhiteSpace(dtInpatientInfo.Rows[0]["outhjalriria_dat"].ToString()))
                    {
                        m_objViewer.dtpOutPatDat.Value = Convert.ToDateTime(dtInpatientInfo.Rows[0]["outhjalriria_dat"].ToString());
                    }
                    m_objViewer.ucCYDeptSelect.SelectedValue = m_mthConvert_Dept(dtInpatientInfo.Rows[0]["outdeptid_chr"].ToString());
                    m_objViewer.txtCYZD.Text = dtInpatientInfo.Rows[0]["diagnose_vchr"].ToString();
                }
                m_mthSetControlEnabed(0);
                clsPublic.ShowWarningTips(m_objViewer.plMain, "该病人没有做医保登记，请先做医保登记后在做其他操作");
            }

            //加载是否困扶内管理
            string paytypeid = string.Empty;
            System.Data.DataTable m_dtpateint = null;
            m_objDomain.m_lngGetInpatientInfo(m_objViewer.m_objInsOutChargeVO.m_strRegisterID, out m_dtpateint);
            if (!m_dtpateint.isNullOrEmpty())
            {
                paytypeid = m_dtpateint.Rows[0]["paytypeid_chr"].ToString();
            }

            // The flag is set when the configured parameter text lists this patient's payment type
            // id as a whole id, not as part of a longer one. It controls aac043 ("90" or "01") on
            // every request, and which result fields are shown and saved.
            blPatient_KS = clsPublic.m_blnIsListedIn0052(paytypeid);
        }

        /// <summary>
        /// 设置界面是否可以操作
        /// </summary>
        /// <param name="type">0 未登记 1 刚登记成功 2 做了出院登记，3 做了结算</param>
        public void m_mthSetControlEnabed(int type)
        {
            // Every handled state writes all eight controls, so the outcome does not depend on the
            // previous state; the work runs through RequireUIThread, which lets callers inside
            // WaittingForWork bodies call this method directly.
            m_objViewer.RequireUIThread(() =>
            {
                // 0 not registered, 1 in hjalriria, 2 discharge registered, 3 settled. Any other
                // value changes nothing.
                switch (type)
                {
                    // State 0 closes all eight controls, so none of the insurance actions on this
                    // form can start.
                    case 0:
                        m_objViewer.btnFeeUpload.Enabled = false;
                        m_objViewer.linkCancleUpload.Enabled = false;
                        m_objViewer.btnCYDJ.Enabled = false;
                        m_objViewer.linkCancelCYDJ.Enabled = false;
                        m_objViewer.btnPreCharge.Enabled = false;
                        m_objViewer.btnYBCharge.Enabled = false;
                        m_objViewer.linkCancelYBCharge.Enabled = false;
                        m_objViewer.btnOk.Enabled = false;
                        break;
                    // State 1 opens fee upload and its reversal, discharge registration and trial
                    // settlement; real settlement stays closed until discharge registration
                    // succeeds.
                    case 1:
                        m_objViewer.btnFeeUpload.Enabled = true;
                        m_objViewer.linkCancleUpload.Enabled = true;
                        m_objViewer.btnCYDJ.Enabled = true;
                        m_objViewer.linkCancelCYDJ.Enabled = false;
                        m_objViewer.btnPreCharge.Enabled = true;
                        m_objViewer.btnYBCharge.Enabled = false;
                        m_objViewer.linkCancelYBCharge.Enabled = false;
                        m_objViewer.btnOk.Enabled = false;
                        break;
                    // State 2 opens only discharge registration reversal, trial settlement and
                    // real settlement, so fees can no longer be uploaded or withdrawn once
                    // discharge is registered.
                    case 2:
                        m_objViewer.btnFeeUpload.Enabled = false;
                        m_objViewer.linkCancleUpload.Enabled = false;
                        m_objViewer.btnCYDJ.Enabled = false;
                        m_objViewer.linkCancelCYDJ.Enabled = true;
                        m_objViewer.btnPreCharge.Enabled = true;
                        m_objViewer.btnYBCharge.Enabled = true;
                        m_objViewer.linkCancelYBCharge.Enabled = false;
                        m_objViewer.btnOk.Enabled = false;
                        break;
                    // State 3 leaves only settlement reversal and btnOk open, so a second
                    // settlement cannot be started from the buttons.
                    case 3:
                        m_objViewer.btnFeeUpload.Enabled = false;
                        m_objViewer.linkCancleUpload.Enabled = false;
                        m_objViewer.btnCYDJ.Enabled = false;
                        m_objViewer.linkCancelCYDJ.Enabled = false;
                        m_objViewer.btnPreCharge.Enabled = false;
                        m_objViewer.btnYBCharge.Enabled = false;
                        m_objViewer.linkCancelYBCharge.Enabled = true;
                        m_objViewer.btnOk.Enabled = true;
                        break;
                }
            });
           
        }

        /// <summary>
        /// 医保登记信息
        /// </summary>
        public void m_mthOpenRegisterForm()
        {
            // The register form receives the form's two VO values, and m_mthLoadInfo runs after
            // ShowDialog returns whatever the dialog result, so the state shown here is reread
            // from the database.
            frmYBIpdRegister_SYDYB frmIpdReg = new frmYBIpdRegister_SYDYB();
            frmIpdReg.m_objInsOutChargeVO = m_objViewer.m_objInsOutChargeVO;
            frmIpdReg.m_objInsPatientVO = m_objViewer.m_objInsPatientVO;
            frmIpdReg.ShowDialog(m_objViewer);
            m_mthLoadInfo();
        }

        /// <summary>
        /// 手工选择ICD编码
        /// </summary>
        public void m_mthSelectICD()
        {
            // The ICD picker is opened with an empty string argument; only an OK result copies its
            // code into txtICD and its name into txtCYZD, and m_mthYBCydj refuses to run while
            // txtICD is blank.
            frmICD10Dic frmICDDic = new frmICD10Dic("");
            frmICDDic.Refresh();
            if (frmICDDic.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_objViewer.txtICD.Text = frmICDDic.strICD10Code;
                m_objViewer.txtCYZD.Text = frmICDDic.strICDName;
            }
        }

        #region 出院登记

        /// <summary>
        /// 调用金山出院登记
        /// </summary>
        public void m_mthYBCydj()
        {
            // Both checks stop before any request is built: a blank registration number means no
            // insurance registration was loaded, and a blank txtICD would leave akc196 empty.
            if (string.IsNullOrWhiteSpace(m_objViewer.txtJYDJH.Text))
            {
                clsPublic.ShowWarn("就医登记号为空，还未作登记，或者刷新界面重试");
                return;
            }
            else if (string.IsNullOrWhiteSpace(m_objViewer.txtICD.Text))
            {
                clsPublic.ShowWarn("出院诊断ICD，请选择对应的ICD诊断");
                return;
            }

            // Hospital fields come from HjalririaConfig and patient fields from the form; akf002
            // uses the null-conditional so an unselected department sends null instead of
            // throwing, ykc702 formats the picker date as yyyyMMdd (5 March gives a string ending
            // 0305), and akb063 is the in-hjalriria day count from the charge VO.
            SYDYB0215_vo vo0215 = new SYDYB0215_vo
            {
                sign = "",
                transid = "",
                aab299 = HjalririaConfig.aab299,
                yab600 = HjalririaConfig.yab600,
                akb026 = HjalririaConfig.akb026,
                akb021 = HjalririaConfig.akb021,
                ykc700 = m_objViewer.txtJYDJH.Text,
                aab301 = m_objViewer.m_strCBD,
                yab060 = "",
                aac002 = m_objViewer.txtIDCard.Text,
                aac043 = blPatient_KS ? "90" : "01",
                aac044 = m_objViewer.txtIDCard.Text,
                akf002 = m_objViewer.ucCYDeptSelect.SelectedValue?.ToString(),
                yzz088 = "",
                yzz089 = "",
                ykc016 = "",
                akc185 = m_objViewer.txtCYZD.Text,
                akc196 = m_objViewer.txtICD.Text,
                akc188 = "",
                akc189 = "",
                akc056 = "",
                ake021 = "",
                ykc195 = m_objViewer.cboCYYY.SelectedItemValue.ToString(),
                ykc683 = "",
                ykc702 = m_objViewer.dtpOutPatDat.Value.ToString("yyyyMMdd"),
                akb063 = m_objViewer.m_objInsOutChargeVO.m_intInHjalririaDays.ToString(),
                yzz020 = "",
                aae011 = HjalririaConfig.JBR,
                ykc018 = HjalririaConfig.JBSJ
            };

            // On success the returned transid is stored on the form and state 2 is set before the
            // local save, so a failed save still leaves state 2 with a warning, and the stored
            // transid is the one m_mthCancelCYDJ will reverse.
            WaittingUI.WaittingForWork((o) =>
            {
                var result = WebServiceHelper.Invoke(vo0215);
                if (result.IsSuccess)
                {
                    m_objViewer.m_strCYDJ_Transid = result.Transid;
                    //设置不可用
                    m_mthSetControlEnabed(2);
                    // Department, diagnosis and ICD are read back from vo0215, so the saved values
                    // are exactly the ones sent, together with the new transid.
                    long lngSave = m_objDomain.m_lngYBCYReg(m_objViewer.m_objInsOutChargeVO.m_strRegisterID, result.Transid, vo0215.akf002, vo0215.akc185, vo0215.akc196);
                    if (lngSave > 0)
                    {
                        m_objViewer.RequireUIThread(() =>
                        {
                            clsPublic.ShowOkTips(m_objViewer, "医保出院登记成功");
                        });
                    }
                    else
                    {
                        m_objViewer.RequireUIThread(() =>
                        {
                            clsPublic.ShowWarn("接口调用成功，出院登记数据更新数据失败");
                        });
                    }
                }
                else
                {
                    m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowWarn(result.ErrorMessage);
                    });
                }
            }, null, "", "正在调用接口进行出院登记，请稍候...");
        }

        /// <summary>
        /// 撤销出院登记
        /// </summary>
        public void m_mthCancelCYDJ()
        {
            // Reversal needs both the registration number and a stored discharge transid, which
            // exists only after m_mthYBCydj succeeded or m_mthLoadInfo read it from the
            // registration row.
            if (string.IsNullOrWhiteSpace(m_objViewer.txtJYDJH.Text) || string.IsNullOrWhiteSpace(m_objViewer.m_strCYDJ_Transid))
            {
                clsPublic.ShowWarn("该患者没有医保登记或者没有没有做出院登记");
                return;
            }
            // otransid quotes the discharge registration being reversed; the remaining header
            // fields repeat those of the 0215 request.
            SYDYB0216_vo vo0216 = new SYDYB0216_vo
            {
                sign = "",
                transid = "",
                otransid = m_objViewer.m_strCYDJ_Transid,
                aab299 = HjalririaConfig.aab299,
                yab600 = HjalririaConfig.yab600,
                akb026 = HjalririaConfig.akb026,
                akb021 = HjalririaConfig.akb021,
                ykc700 = m_objViewer.txtJYDJH.Text,
                aab301 = m_objViewer.m_strCBD,
                yab060 = "",
                aac002 = m_objViewer.txtIDCard.Text,
                aac043 = blPatient_KS ? "90" : "01",
                aac044 = m_objViewer.txtIDCard.Text,
                aae011 = HjalririaConfig.JBR,
                aae036 = HjalririaConfig.JBSJ
            };

            WaittingUI.WaittingForWork((o) =>
            {
                var result = WebServiceHelper.Invoke(vo0216);
                if (result.IsSuccess)
                {
                    // The form's transid is cleared and state 1 restored before the local update,
                    // which still receives the old id through vo0216.otransid, so clearing the
                    // field does not change what is saved.
                    m_objViewer.m_strCYDJ_Transid = "";
                    m_mthSetControlEnabed(1);
                    long lngSave = m_objDomain.m_lngCancelYBCYReg(m_objViewer.m_objInsOutChargeVO.m_strRegisterID, vo0216.otransid);
                    if (lngSave > 0)
                    {
                        m_objViewer.RequireUIThread(() =>
                        {
                            clsPublic.ShowOkTips(m_objViewer, "撤销出院登记成功");
                        });
                    }
                    else
                    {
                        m_objViewer.RequireUIThread(() =>
                        {
                            clsPublic.ShowWarn("医保接口调用成功，撤销出院登记数据更新失败");
                        });
                    }
                }
                else
                {
                    m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowWarn(result.ErrorMessage);
                    });
                }
            }, null, "", "正在调用接口进行回退出院登记，请稍候...");
        }
        #endregion

        #region 医保结算
        /// <summary>
        /// 医保结算
        /// </summary>
        public void m_mthPreCharge()
        {
            // No precondition is checked here; the buttons allow trial settlement only in states 1
            // and 2. ykc675 is fixed at "1", and akc264 is the total as currently shown, which
            // m_mthDisplayYBPayInfo may have replaced with the amount from an earlier reply.
            SYDYB0303_vo vo0303 = new SYDYB0303_vo
            {
                sign = "",
                transid = "",
                aab299 = HjalririaConfig.aab299,
                yab600 = HjalririaConfig.yab600,
                akb026 = HjalririaConfig.akb026,
                akb021 = HjalririaConfig.akb021,
                ykc700 = m_objViewer.txtJYDJH.Text,
                aab301 = m_objViewer.m_strCBD,
                yab060 = "",
                aac002 = m_objViewer.txtIDCard.Text,
                aac043 = blPatient_KS ? "90" : "01",
                aac044 = m_objViewer.txtIDCard.Text,
                ykc675 = "1",
                akc264 = m_objViewer.txtTotalMny.Text
            };

            WaittingUI.WaittingForWork((o) =>
            {
                var result = WebServiceHelper.Invoke(vo0303);
                if (result.IsSuccess)
                {
                    // Only the first reply row is used, and blYBCharge false updates the display
                    // without touching the stored settlement ids, so a trial run leaves nothing to
                    // reverse.
                    System.Data.DataRow m_drPayInfo = result.Content.Rows[0];
                    m_mthDisplayYBPayInfo(m_drPayInfo, false);
                }
                else
                {
                    m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowWarn(result.ErrorMessage);
                    });
                }
            }, null, "", "正在调用接口进行模拟结算，请稍候...");
        }

        /// <summary>
        /// 加载医保支付信息
        /// </summary>
        /// <param name="m_drPayInfo"></param>
        /// <param name="blYBCharge">是否医保结算，非模拟结算</param>
        private void m_mthDisplayYBPayInfo(System.Data.DataRow m_drPayInfo,bool blYBCharge = true)
        {
            // Two reply layouts are read: for blPatient_KS patients akb067 is the personal amount
            // and aaz216 the settlement serial, for the others ykc624 and ykc618; each branch
            // builds its labelled pairs first and renders them inside RequireUIThread.
            if (blPatient_KS)
            {
                //如果使用困扶病
                System.Collections.Specialized.NameValueCollection nameValue = new System.Collections.Specialized.NameValueCollection()
                {
                    { "医疗费总额",m_objViewer.txtTotalMny.Text},
                    { "个人支付金额",m_drPayInfo["akb067"].ToString()},
                    { "个人账户支付",m_drPayInfo["ake038"].ToString() },
                    { "个人账户余额",m_drPayInfo["aae240"].ToString() },
                    { "其他基金支付",m_drPayInfo["ake173"].ToString() },
                    { "民政补助基金",m_drPayInfo["ake181"].ToString() },
                    { "伤残人员医疗保障基金",m_drPayInfo["ake032"].ToString() },
                    { "大病补充医疗保险基金",m_drPayInfo["aae045"].ToString() },
                    { "补充医疗保险基金",m_drPayInfo["ake026"].ToString() },
                    { "公务员医疗补助基金",m_drPayInfo["ake035"].ToString() },
                    { "基本医疗保险统筹基金支付金额",m_drPayInfo["ake039"].ToString() },
                    { "起付标准",m_drPayInfo["aka151"].ToString() },                    
                    { "结算流水号",m_drPayInfo["aaz216"].ToString()}
                };

                m_objViewer.RequireUIThread(() =>
                {
                    // Settlement ids are stored only for a real settlement; m_mthCancelYBCharge
                    // later sends the transid as otransid, the serial as ykc618 and the invoice
                    // number as yzz021.
                    if (blYBCharge)
                    {
                        m_objViewer.m_strYBJS_InvoNo = m_drPayInfo["akc194"].ToString();
                        m_objViewer.m_strYBJS_Transid = m_drPayInfo["TRANSID"].ToString();
                        m_objViewer.m_strYBJS_ykc618 = m_drPayInfo["aaz216"].ToString() /*结算交易id：ykc618*/;
                    }
                    m_objViewer.txtTotalMny.Text = m_objViewer.txtTotalMny.Text;
                    m_objViewer.txtSbMny.Text = m_drPayInfo["akb067"].ToString();
                    // The third box shows total minus personal amount, both parsed by
                    // m_decConvertObjToDecimal and printed with two decimals; a total of 1000 with
                    // akb067 of 250.5 shows 749.50.
                    m_objViewer.txtAccMny.Text = (clsPublic.m_decConvertObjToDecimal(m_objViewer.txtTotalMny.Text) - clsPublic.m_decConvertObjToDecimal(m_drPayInfo["akb067"].ToString())).ToString("0.00");
                    //显示
                    m_objViewer.webChargeInfo.DocumentText = DataTableDisplayHelper.ConvertToHtmlforOneMasterDetail(nameValue,3,null);                    
                });
            }
            else
            {
                // For other patients the reply's akc264 also replaces txtTotalMny, so a later 0304
                // request sends the total the service last returned instead of the one the form
                // opened with.
                System.Collections.Specialized.NameValueCollection nameValue = new System.Collections.Specialized.NameValueCollection()
                {
                    { "医疗费总额",m_drPayInfo["akc264"].ToString()},
                    { "个人支付金额",m_drPayInfo["ykc624"].ToString()},
                    { "个人帐户支付金额合计",m_drPayInfo["akb066"].ToString()},
                    { "统筹支付金额合计",m_drPayInfo["akb068"].ToString()},
                    { "基本医疗保险统筹基金支付金额",m_drPayInfo["ake039"].ToString()},
                    { "基本医疗统筹自付部分",m_drPayInfo["ykc627"].ToString() },
                    { "大病医疗统筹支付部分",m_drPayInfo["ykc630"].ToString() },
                    { "大病医疗统筹自付部分",m_drPayInfo["ykc629"].ToString() },
                    { "公务员医疗补助基金支付金额",m_drPayInfo["ake035"].ToString() },
                    { "公务员大病医疗补助部分",m_drPayInfo["ykc635"].ToString() },
                    { "公务员超限补助部分",m_drPayInfo["ykc636"].ToString() },
                    { "补充/补助保险等支付部分",m_drPayInfo["ykc637"].ToString() },
                    { "其他支付",m_drPayInfo["ykc639"].ToString()}
                };
                m_objViewer.RequireUIThread(() =>
                {
                    if (blYBCharge)
                    {
                        m_objViewer.m_strYBJS_InvoNo = m_drPayInfo["yzz021"].ToString();
                        m_objViewer.m_strYBJS_Transid = m_drPayInfo["TRANSID"].ToString();
                        m_objViewer.m_strYBJS_ykc618 = m_drPayInfo["ykc618"].ToString() /*结算交易id：ykc618*/;
                    }
                    m_objViewer.txtTotalMny.Text = m_drPayInfo["akc264"].ToString();
                    m_objViewer.txtSbMny.Text = m_drPayInfo["ykc624"].ToString();
                    // Same subtraction on reply fields: akc264 of 1200 and ykc624 of 300 put
                    // 900.00 in txtAccMny.
                    m_objViewer.txtAccMny.Text = (clsPublic.m_decConvertObjToDecimal(m_drPayInfo["akc264"].ToString()) - clsPublic.m_decConvertObjToDecimal(m_drPayInfo["ykc624"].ToString())).ToString("0.00");
                    //显示
                    m_objViewer.webChargeInfo.DocumentText = DataTableDisplayHelper.ConvertToHtmlforOneMasterDetail(nameValue,3, null);
                });
            }
        }

        /// <summary>
        /// 收费
        /// </summary>
        public void m_mthCharge()
        {
            // akc264 is the total as displayed. yzz021 is produced by the chained assignment and
            // stored in m_strYBJS_InvoNo before the call, so the form holds it for
            // m_mthCancelYBCharge; the yyMMddHHmmff pattern gives 12 digits: two each for year,
            // month, day, hour and minute, then hundredths of a second.
            SYDYB0304_vo vo0304 = new SYDYB0304_vo
            {
                sign = "",
                transid = "",
                aab299 = HjalririaConfig.aab299,
                yab600 = HjalririaConfig.yab600,
                akb026 = HjalririaConfig.akb026,
                akb021 = HjalririaConfig.akb021,
                ykc700 = m_objViewer.txtJYDJH.Text,
                aab301 = m_objViewer.m_strCBD,
                yab060 = "",
                aac002 = m_objViewer.txtIDCard.Text,
                aac043 = blPatient_KS ? "90" : "01",
                aac044 = m_objViewer.txtIDCard.Text,
                ykc675 = "1",
                akc264 = m_objViewer.txtTotalMny.Text,
                aae011 = HjalririaConfig.JBR,
                aae036 = HjalririaConfig.JBSJ,
                akc194 = HjalririaConfig.JBSJ,
                yzz021 = m_objViewer.m_strYBJS_InvoNo = DateTime.Now.ToString("yyMMddHHmmff"),
                aae013 = ""
            };

            WaittingUI.WaittingForWork((o) =>
            {
                var result = WebServiceHelper.Invoke(vo0304);
                if (result.IsSuccess)
                {
                    // For blPatient_KS patients the success message and state 3 are shown before
                    // the local save, and state 3 is set again when the save succeeds; the reply
                    // is not stored as returned but copied into a new table.
                    if (blPatient_KS)
                    {
                        //困扶病返回值
                        m_objViewer.RequireUIThread(() =>
                        {
                            clsPublic.ShowOk(m_objViewer, "医保结算成功");
                            m_mthSetControlEnabed(3);
                        });
                        // The new table uses the settlement column names of the other layout, so
                        // m_lngSaveYBCharge receives one table shape; only five of its columns are
                        // filled and the rest stay null.
                        System.Data.DataTable dtbl = new System.Data.DataTable();
                        dtbl.Columns.Add("akc264");
                        dtbl.Columns.Add("akc253");
                        dtbl.Columns.Add("akc254");
                        dtbl.Columns.Add("yka319");
                        dtbl.Columns.Add("ykc624");
                        dtbl.Columns.Add("aka151");
                        dtbl.Columns.Add("akb066");
                        dtbl.Columns.Add("ykc631");
                        dtbl.Columns.Add("akb068");
                        dtbl.Columns.Add("ake039");
                        dtbl.Columns.Add("ykc627");
                        dtbl.Columns.Add("ykc630");
                        dtbl.Columns.Add("ykc629");
                        dtbl.Columns.Add("ake035");
                        dtbl.Columns.Add("ykc635");
                        dtbl.Columns.Add("ykc636");
                        dtbl.Columns.Add("ykc637");
                        dtbl.Columns.Add("ykc639");
                        dtbl.Columns.Add("transid");
                        dtbl.Columns.Add("ykc618");//结算交易ID：ykc618
                        dtbl.Columns.Add("ykc700");

                        System.Data.DataRow dr = dtbl.NewRow();
                        dr["akc264"] = vo0304.akc264;
                        // The reply's akb067 is stored under ykc624 and its aaz216 under ykc618,
                        // mapping this layout's field names onto the shared ones.
                        dr["ykc624"] = result.Content.Rows[0]["akb067"].ToString();
                        dr["ykc618"] = result.Content.Rows[0]["aaz216"].ToString() /*结算交易ID：ykc618*/;
                        dr["transid"] = result.Transid;
                        dr["ykc700"] = vo0304.ykc700;

                        dtbl.Rows.Add(dr);

                        // These two form fields are what m_mthCancelYBCharge reads, and they are
                        // set before the save, so a reversal can still be sent from this form even
                        // if the save fails.
                        m_objViewer.m_strYBJS_Transid = result.Transid;
                        m_objViewer.m_strYBJS_ykc618 = result.Content.Rows[0]["aaz216"].ToString();

                        long lngSave = m_objDomain.m_lngSaveYBCharge(m_objViewer.m_objInsOutChargeVO.m_strRegisterID, m_objViewer.m_strYBJS_InvoNo, dtbl);
                        if (lngSave > 0)
                        {
                            m_objViewer.RequireUIThread(() =>
                            {
                                m_mthSetControlEnabed(3);
                            });
                        }
                        else
                        {
                            m_objViewer.RequireUIThread(() =>
                            {
                                clsPublic.ShowWarn("接口调用成功，医保结算数据保存失败");
                            });
                        }
                    }
                    else
                    {
                        // For other patients the reply table itself is saved, after adding the
                        // transid and registration number columns and filling them in its first
                        // row.
                        System.Data.DataTable dtPayresult = result.Content;
                        dtPayresult.Columns.Add("transid");
                        dtPayresult.Columns.Add("ykc700");
                        dtPayresult.Rows[0]["transid"] = result.Transid;
                        dtPayresult.Rows[0]["ykc700"] = vo0304.ykc700;
                        m_objViewer.m_strYBJS_Transid = result.Transid;
                        m_objViewer.m_strYBJS_ykc618 = dtPayresult.Rows[0]["ykc618"].ToString() /*结算交易ID：ykc618*/;
                        long lngSave = m_objDomain.m_lngSaveYBCharge(m_objViewer.m_objInsOutChargeVO.m_strRegisterID, m_objViewer.m_strYBJS_InvoNo, dtPayresult);
                        // State 3 is set on both outcomes since the remote settlement has
                        // succeeded either way; only the message differs.
                        if (lngSave > 0)
                        {
                            m_objViewer.RequireUIThread(() =>
                            {
                                m_mthSetControlEnabed(3);
                                clsPublic.ShowOkTips(m_objViewer, "医保结算成功");
                            });
                        }
                        else
                        {
                            m_objViewer.RequireUIThread(() =>
                            {
                                m_mthSetControlEnabed(3);
                                clsPublic.ShowWarn("接口调用成功，医保结算数据保存失败");
                            });
                        }
                    }
                }
                else
                {
                    m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowWarn(result.ErrorMessage);
                    });
                }
            }, null, "", "正在调用接口进行医保结算，请稍候...");
        }

        /// <summary>
        /// 撤销医保结算
        /// </summary>
        public void m_mthCancelYBCharge()
        {
            // Reversal needs the transid of a real settlement, which only m_mthCharge or a stored
            // row loaded with blYBCharge true puts on the form.
            if (string.IsNullOrWhiteSpace(m_objViewer.m_strYBJS_Transid))
            {
                clsPublic.ShowWarn("未做医保结算，不能取消结算");
                return;
            }

            // otransid, ykc618 and yzz021 identify the settlement being reversed, all taken from
            // form fields filled at settlement time or at load.
            SYDYB0305_vo vo0305 = new SYDYB0305_vo
            {
                sign = "",
                transid = "",
                otransid = m_objViewer.m_strYBJS_Transid,
                aab299 = HjalririaConfig.aab299,
                yab600 = HjalririaConfig.yab600,
                akb026 = HjalririaConfig.akb026,
                akb021 = HjalririaConfig.akb021,
                ykc700 = m_objViewer.txtJYDJH.Text,
                aab301 = m_objViewer.m_strCBD,
                yab060 = "",
                aac002 = m_objViewer.txtIDCard.Text,
                aac043 = blPatient_KS ? "90" : "01",
                aac044 = m_objViewer.txtIDCard.Text,
                ykc618 = m_objViewer.m_strYBJS_ykc618,
                aae011 = HjalririaConfig.JBR,
                aae036 = HjalririaConfig.JBSJ,
                yzz021 = m_objViewer.m_strYBJS_InvoNo
            };

            WaittingUI.WaittingForWork((o) =>
            {
                var result = WebServiceHelper.Invoke(vo0305);
                if (result.IsSuccess)
                {
                    // On success the transid is cleared and state 2 restored before the local
                    // update, so the buttons allow a new settlement even when m_lngUpdateYBCharge,
                    // keyed only by register id, fails.
                    m_objViewer.m_strYBJS_Transid = "";
                    m_mthSetControlEnabed(2);
                    long lngSave = m_objDomain.m_lngUpdateYBCharge(m_objViewer.m_objInsOutChargeVO.m_strRegisterID);
                    if (lngSave > 0)
                    {
                        m_objViewer.RequireUIThread(() =>
                        {
                            clsPublic.ShowOkTips(m_objViewer, "撤销医保结算成功");
                        });
                        m_mthSetControlEnabed(2);
                    }
                    else
                    {
                        m_objViewer.RequireUIThread(() =>
                        {
                            clsPublic.ShowWarn("撤销医保结算成功，保存数据失败");
                        });
                    }
                }
                else
                {
                    m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowWarn(result.ErrorMessage);
                    });
                }
            }, null, "", "正在调用接口进行医保结算回退，请稍候...");
        }
        #endregion

        #region 费用上传
        /// <summary>
        /// 费用上传
        /// </summary>
        public void m_mthYBUploadFee()
        {
            // A registration number must be loaded before any fee line is built.
            if (string.IsNullOrWhiteSpace(m_objViewer.txtJYDJH.Text))
            {
                clsPublic.ShowWarn("该患者未做医保入院登记，请先做医保登记");
                return;
            }
            //1、如果已经做费用上传，则不再重传
            System.Data.DataTable dtTransid = null;
            // The stored upload transids returned here are the same rows m_mthYBCancelUploadFee
            // reverses one by one, and any row present blocks this method.
            m_objDomain.m_lngYBCancelUploadFee_GetTransid(m_objViewer.m_objInsOutChargeVO.m_strRegisterID,out dtTransid);
            if (!dtTransid.isNullOrEmpty())
            {
                clsPublic.ShowWarn("该患者之前做过费用上传，请撤销之后重新上传");
                return;
            }

            // uploadSuccess is set inside the wait-dialog delegate and read after WaittingForWork
            // returns; a successful batch sets it true and a batch reporting failure resets it to
            // false before stopping.
            bool uploadSuccess = false;
            SYDYB0301_vo vo0301 = new SYDYB0301_vo
            {
                sign = "",
                transid = "",
                aab299 = HjalririaConfig.aab299,
                yab600 = HjalririaConfig.yab600,
                akb026 = HjalririaConfig.akb026,
                akb021 = HjalririaConfig.akb021,
                ykc700 = m_objViewer.txtJYDJH.Text,
                aab301 = m_objViewer.m_strCBD,
                yab060 = "",
                aac002 = m_objViewer.txtIDCard.Text,
                aac043 = blPatient_KS ? "90" : "01",
                aac044 = m_objViewer.txtIDCard.Text,
                detail = new System.Collections.Generic.List<SYDYB0301_detail_vo>()                
            };

            // All fee lines come from the form's m_dtChargeFeeDetail and are converted before
            // anything is sent, so one unmapped line aborts the upload with nothing transmitted.
            if (!m_objViewer.m_dtChargeFeeDetail.isNullOrEmpty())
            {
                //给费用赋值，费用从收费界面传过来
                System.Collections.Generic.List<SYDYB0301_detail_vo> lstFee = new System.Collections.Generic.List<SYDYB0301_detail_vo>();

                for (int i = 0; i < m_objViewer.m_dtChargeFeeDetail.Rows.Count; i++)
                {
                    System.Data.DataRow dr = m_objViewer.m_dtChargeFeeDetail.Rows[i];

                    SYDYB0301_detail_vo item = new SYDYB0301_detail_vo();
                    // Each line carries the register id in akc220 and the local charge id
                    // pchargeid_chr in ykc610.
                    item.akc220 = m_objViewer.m_objInsOutChargeVO.m_strRegisterID;
                    item.ykc610 = dr["pchargeid_chr"].ToString();
                    //项目分类，住院核算分类要对应医保支付项目分类
                    var projectCat = m_mthConvert_YKA111(dr["itemipinvtype_chr"].ToString());
                    // An empty code from m_mthConvert_YKA111 means the local invoice category has
                    // no mapping row, and the warning names the item and the category that need
                    // one.
                    if (string.IsNullOrWhiteSpace(projectCat.Item1))
                    {
                        clsPublic.ShowWarn("项目："+ dr["chargeitemname_chr"].ToString() + "核算分类"+ dr["itemipinvtype_chr"].ToString() + "没有于医保对应，请做好维护");
                        return;
                    }
                    item.yka111 = projectCat.Item1;
                    item.yka112 = projectCat.Item2;
                    // ybcode and chargeitemname_chr fill both the ake001/ake002 and ake005/ake006
                    // pairs, aka185 is fixed at "0", and quantity, unit price and total are sent
                    // as the text of the row values.
                    item.ake001 = dr["ybcode"].ToString();
                    item.ake002 = dr["chargeitemname_chr"].ToString();
                    item.ake114 = "";
                    item.aka185 = "0";
                    item.yke230 = "";
                    item.yke231 = "";
                    item.ake005 = dr["ybcode"].ToString();
                    item.ake006 = dr["chargeitemname_chr"].ToString();
                    item.akc226 = dr["amount_dec"].ToString();
                    item.akc225 = dr["unitprice_dec"].ToString();
                    item.akc264 = dr["newtotalmny"].ToString();
                    item.ykc611 = "";
                    item.ykc615 = "";
                    item.aka074 = dr["spec_vchr"].ToString();
                    item.aka067 = dr["unit_vchr"].ToString();
                    item.aka070 = "";
                    item.akc056 = "";
                    item.akc273 = dr["doctor_vchr"].ToString();
                    item.aae386 = dr["createarea"].ToString();
                    // chargeactive_dat is parsed and reformatted as yyyyMMdd; a null or unparsable
                    // value throws FormatException here, outside any try block, before anything is
                    // sent.
                    item.akc221 = Convert.ToDateTime(dr["chargeactive_dat"].ToString()).ToString("yyyyMMdd");
                    item.aae011 = HjalririaConfig.JBR;
                    item.aae036 = HjalririaConfig.JBSJ;
                    lstFee.Add(item);
                }

                //闭塞发送
                if (lstFee != null && lstFee.Count > 0)
                {
                    {
                        WaittingUI.WaittingForWork((o) =>
                        {
                            // transcnt is the ceiling of recordcnt divided by 300, and batch i
                            // covers indexes s to e inclusive: 650 lines give 3 batches, indexes
                            // 0-299, 300-599 and 600-649, shown as 1-300, 301-600 and 601-650 in
                            // the progress text, while exactly 600 lines give 2.
                            int recordcnt = lstFee.Count;
                            int packagedcnt = 300;
                            int transcnt = (recordcnt % packagedcnt) == 0 ? (recordcnt / packagedcnt) : (recordcnt / packagedcnt) + 1;
                            for (int i = 1; i < transcnt + 1; i++)
                            {
                                int s = (i - 1) * packagedcnt;
                                int e = i * packagedcnt > recordcnt ? recordcnt - 1 : i * packagedcnt - 1;

                                string msg = string.Format( "记录数{0}条，每次上传{1}条，正在进行{2}/{3}次  {4}", recordcnt, packagedcnt, i, transcnt, (s + 1).ToString() + "-" + (e + 1).ToString());
                                o.UpdateMessage(msg);
                                // The same request object carries every batch, so detail is
                                // cleared first and holds only the current batch's lines.
                                vo0301.detail.Clear();
                                for (int j = s; j <= e; j++)
                                {
                                    vo0301.detail.Add(lstFee[j]);
                                }
                                o.UpdateMessage(msg + Environment.NewLine + "费用组合完成，正在调用接口上传数据");
                                //发送数据
                                var result = WebServiceHelper.Invoke(vo0301, "detail");
                                try
                                {
                                    // Each successful batch with reply rows is saved under its own
                                    // transid, so one upload can leave several stored transids for
                                    // the reversal to walk; a failed batch stops the loop, and
                                    // batches already accepted stay uploaded and saved.
                                    if (result.IsSuccess)
                                    {
                                        uploadSuccess = true;
                                        if (!result.Content.isNullOrEmpty())
                                        {
                                            long lngSave = m_objDomain.m_lngYBSaveUploadFee(m_objViewer.m_objInsOutChargeVO.m_strRegisterID, result.Transid, result.Content);
                                            if (lngSave > 0)
                                            {                                                
                                            }
                                            else
                                            {
                                                m_objViewer.RequireUIThread(() =>
                                                {
                                                    clsPublic.ShowWarn("医保上传成功，保存费用上传返回信息失败");
                                                });
                                            }
                                        }
                                    }
                                    else
                                    {
                                        uploadSuccess = false;
                                        m_objViewer.RequireUIThread(() =>
                                        {
                                            clsPublic.ShowWarn(result.ErrorMessage);
                                        });
                                        return;
                                    }
                                }
                                catch (Exception objEx)
                                {
                                    {
                                        m_objViewer.RequireUIThread(() =>
                                        {
                                            new clsLogText().LogError(objEx);
                                            clsPublic.ShowWarn(objEx.Message);
                                        });

                                        return;
                                    }
                                }
                            }

                        }, null, "", "正在调用接口上传数据，请稍候...");
                        // The success tip is shown on the calling thread after WaittingForWork
                        // returns.
                        if(uploadSuccess)
                        {
                            clsPublic.ShowOkTips(m_objViewer, "费用上传成功");
                        }
                    }
                }
            }
            else
            {
                clsPublic.ShowWarn("费用明细为空，请重新加载界面");
            }
        }

        /// <summary>
        /// 调用省药品/诊疗项目/服务设施编码转换
        /// </summary>
        private System.Collections.Generic.List<SYDYB0301_detail_vo> m_mthInvoke_28(SYDYB0301_vo vo28)
        {
            System.Collections.Generic.List<SYDYB0301_detail_vo> vo0301_fee = null;
            // The passed request is switched to transaction 28 in place, so the caller's object
            // keeps that TransNo afterwards.
            vo28.TransNo = "28";
            if (!m_objViewer.m_dtChargeFeeDetail.isNullOrEmpty())
            {
                //给费用赋值，费用从收费界面传过来
                System.Collections.Generic.List<SYDYB0301_detail_vo> lstFee = new System.Collections.Generic.List<SYDYB0301_detail_vo>();
               
                System.Data.DataTable dtConvertResult = null;
                WaittingUI.WaittingForWork((o) =>
                {
                    int recordcnt = lstFee.Count;
                    int packagedcnt = 300;
                    // Same batching arithmetic as m_mthYBUploadFee: ceiling of the line count over
                    // 300, with inclusive index ranges per batch.
                    int transcnt = (recordcnt % packagedcnt) == 0 ? (recordcnt / packagedcnt) : (recordcnt / packagedcnt) + 1;
                    for (int i = 1; i < transcnt + 1; i++)
                    {
                        int s = (i - 1) * packagedcnt;
                        int e = i * packagedcnt > recordcnt ? recordcnt - 1 : i * packagedcnt - 1;

                        string msg = string.Format("记录数{0}条，每次上传{1}条，正在进行{2}/{3}次  {4}", recordcnt, packagedcnt, i, transcnt, (s + 1).ToString() + "-" + (e + 1).ToString());
                        o.UpdateMessage(msg);
                        for (int j = s; j <= e; j++)
                        {
                            vo28.detail.Add(lstFee[j]);
                        }

                        o.UpdateMessage(msg + Environment.NewLine + "费用组合完成，正在调用28号接口做省编码转换");
                        //发送数据
                        var result = WebServiceHelper.Invoke(vo28, "detail");
                        try
                        {
                            if (result.IsSuccess)
                            {
                                // The first successful reply becomes dtConvertResult and later
                                // replies are merged into it with DataTable.Merge, which matches
                                // rows by primary key when one is set and appends them otherwise.
                                if (dtConvertResult.isNullOrEmpty())
                                {
                                    dtConvertResult = result.Content;
                                }
                                else
                                {
                                    dtConvertResult.Merge(result.Content);
                                }                                
                            }
                            else
                            {
                                // A failed reply or an exception leaves the return value null and
                                // stops the remaining batches.
                                m_objViewer.RequireUIThread(() =>
                                {
                                    clsPublic.ShowWarn(result.ErrorMessage);
                                });
                                vo0301_fee = null;
                                return;
                            }
                        }
                        catch (Exception objEx)
                        {
                            {
                                m_objViewer.RequireUIThread(() =>
                                {
                                    new clsLogText().LogError(objEx);
                                    clsPublic.ShowWarn(objEx.Message);
                                });                                
                                vo0301_fee = null;
                                return;
                            }
                        }
                    }

                }, null, "", "正在调用28号接口做省编码转换，请稍候...");
            }
            else
            {
                clsPublic.ShowWarn("费用明细为空，请重新加载界面");
            }
            return vo0301_fee;
        }

        /// <summary>
        /// 撤销强费用上传
        /// </summary>
        public void m_mthYBCancelUploadFee()
        {
            //1、取出本次挂号数据，调用接口撤销上传费用
            System.Data.DataTable dtTransid = null;
            m_objDomain.m_lngYBCancelUploadFee_GetTransid(m_objViewer.m_objInsOutChargeVO.m_strRegisterID,out dtTransid);

            // Nothing stored means nothing to reverse; otherwise the operator must confirm before
            // any request is sent.
            if (!dtTransid.isNullOrEmpty())
            {
                if (UCMessageBoxEx.Show("确定要撤销已上传费用吗？", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }
                // otransid starts empty and is set per stored row in the loop, while ykc610 is
                // sent empty.
                SYDYB0302_vo vo0302 = new SYDYB0302_vo
                {
                    sign = "",
                    transid = "",
                    otransid = "",
                    aab299 = HjalririaConfig.aab299,
                    yab600 = HjalririaConfig.yab600,
                    akb026 = HjalririaConfig.akb026,
                    akb021 = HjalririaConfig.akb021,
                    ykc700 = m_objViewer.txtJYDJH.Text,
                    aab301 = m_objViewer.m_strCBD,
                    yab060 = "",
                    aac002 = m_objViewer.txtIDCard.Text,
                    aac043 = blPatient_KS ? "90" : "01",
                    aac044 = m_objViewer.txtIDCard.Text,
                    ykc610 = "",
                    aae011 = HjalririaConfig.JBR,
                    aae036 = HjalririaConfig.JBSJ
                };

                bool cancelSuccess = false;
                WaittingUI.WaittingForWork((o) =>
                {
                    //逐笔撤销
                    foreach (System.Data.DataRow dr in dtTransid.Rows)
                    {
                        o.UpdateMessage("正在调用接口撤销交易流水号为" + dr["transid"].ToString() + "的交易...");
                        vo0302.otransid = dr["transid"].ToString();
                        var result = WebServiceHelper.Invoke(vo0302);
                        if (result.IsSuccess)
                        {
                            cancelSuccess = true;
                            //1、更新上传交易类型为撤销上传 YKC600
                            long lngSave = m_objDomain.m_lngYBCancelUploadFee(m_objViewer.m_objInsOutChargeVO.m_strRegisterID, vo0302.otransid);
                        }
                        else
                        {
                            cancelSuccess = false;
                            m_objViewer.RequireUIThread(() =>
                            {
                                clsPublic.ShowWarn(result.ErrorMessage);
                            });
                            return;
                        }
                    }
                }, null, "", "正在调用接口撤销上传费用数据，请稍候...");
                // cancelSuccess is true only when the last request processed succeeded; after a
                // failure only the error message is shown.
                if (cancelSuccess)
                {
                    clsPublic.ShowOkTips(m_objViewer, "撤销费用成功，可以重新上传费用");
                }
            }
            else
            {
                clsPublic.ShowWarningTips(m_objViewer, "没有需要撤销的费用"); 
            }
        }
        #endregion

        #region 合作医院本地维护对应金保库数据
        /// <summary>
        /// 及保库yka111医保支付项目分类数据，kc下面的费用字段规则如下表
        /// </summary>
        private System.Data.DataTable m_YBYKA111 = null;

        /// <summary>
        /// 转换来自本地维护对应金保库yka111医保支付项目分类编码
        /// </summary>
        /// <param name="p_strHisInv"></param>
        /// <returns></returns>
        private Tuple<string, string> m_mthConvert_YKA111(string p_strHisInv)
        {
            // The mapping table is loaded on first use and kept in m_YBYKA111 for the life of this
            // controller; when the query returns nothing both parts come back empty, and the next
            // call queries again since the cache is still empty.
            if (m_YBYKA111.isNullOrEmpty())
            {
                // The value of system parameter 1000 for the current hjalriria id is passed with
                // the JSXMFL dictionary name to select the mapped rows.
                string tempConst = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                m_objDomain.m_lngMatchedYBDic(tempConst, "JSXMFL", out m_YBYKA111);
                if (m_YBYKA111.isNullOrEmpty())
                {
                    return new Tuple<string, string>("", "");
                }                
            }


            // Rows are matched on hiscode, and the first match supplies ybcode and ybname; no
            // match gives two empty strings, which m_mthYBUploadFee treats as an unmapped
            // category.
            System.Data.DataRow[] result = m_YBYKA111.Select("hiscode='" + p_strHisInv+"'");
            if (result != null && result.Length > 0)
            {
                return new Tuple<string, string>(result[0]["ybcode"].ToString(), result[0]["ybname"].ToString());
            }
            else
            {
                return new Tuple<string, string>("", "");
            }
        }

        /// <summary>
        /// insDept
        /// </summary>
        private System.Data.DataTable m_InsDept = null;

        /// <summary>
        /// 转换来自本地维护对应insdept科室编码
        /// </summary>
        /// <param name="p_strHisDept"></param>
        /// <returns></returns>
        private string m_mthConvert_Dept(string p_strHisDept)
        {
            // Same caching as m_mthConvert_YKA111 but on the YBDEPT dictionary in m_InsDept,
            // returning only ybcode; an empty result leaves ucCYDeptSelect without a matched
            // department in m_mthLoadInfo.
            if (m_InsDept.isNullOrEmpty())
            {
                string tempConst = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                m_objDomain.m_lngMatchedYBDic(tempConst, "YBDEPT", out m_InsDept);
                if (m_InsDept.isNullOrEmpty())
                {
                    return "";
                }
            }
            // The first row whose hiscode equals the local department id supplies the code;
            // without a match the empty string is returned.
            System.Data.DataRow[] result = m_InsDept.Select("hiscode='" + p_strHisDept + "'");
            if (result != null && result.Length > 0)
            {
                return result[0]["ybcode"].ToString();
            }
            else
            {
                return "";
            }
        }

        #endregion

    }
}

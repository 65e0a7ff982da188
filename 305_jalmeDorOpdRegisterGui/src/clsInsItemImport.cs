/*
 * Imports patient rows typed or loaded into the dgvInsData grid of frmInsItemImport, registering
 * each one through the patient service. Set_GUI_ApperanceEx binds the form. m_mthSaveData then
 * walks the grid and builds a patient object, an index object and a card object from each row's
 * cells. It calls m_lngPatientAffair and marks the row's ColSave cell. It reports the success
 * count through an out parameter and rebuilds the form's m_dtbOriginalSource from the grid at the
 * end.
 */
using System;
using System.Data;

using System.Windows.Forms;
using System.Drawing;
using System.Security.Principal;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Gui
{
    public class clsInsItemImport : clsController_Base
    {
        private clsDomainControl_Register m_objDomain;

        /// <summary>
        /// 病人挂号基本信息
        /// </summary>
        public ValueObject.clsPatientRegister_VO clsRegister;

        /// <summary>
        /// 病人处方信息
        /// </summary>
        public ValueObject.clsRegisterRecipe_VO clsRecipeVo;

        /// <summary>
        /// 实例化病人基本信息
        /// </summary>
        public ValueObject.clsPatient_VO objPatientvo;

        #region 变量

        private frmInsItemImport m_objViewer = null;
        #endregion

        #region 构造函数

        /// <summary>
        /// The domain, register and patient objects are created here, while clsRecipeVo is left
        /// null.
        /// </summary>
        public clsInsItemImport()
            : base()
        {
            this.m_objDomain = new clsDomainControl_Register();
            this.clsRegister = new ValueObject.clsPatientRegister_VO();
            this.objPatientvo = new ValueObject.clsPatient_VO();
        }
        #endregion

        public override void Set_GUI_ApperanceEx(jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            // The base class binds first, and then the form is cast; the cast throws if the form
            // is not a frmInsItemImport.
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            this.m_objViewer = (frmInsItemImport)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// count ends as the number of rows marked 成功 (success). The return value is the result of
        /// the last service call that completed, or 0 if none did.
        /// </summary>
        public long m_mthSaveData(out int count)
        {
            // principal is never assigned and is passed to the service as null.
            IPrincipal principal = null;
            long result = 0;
            count = 0;

            for (int index = 0; index < m_objViewer.dgvInsData.Rows.Count; index++)
            {
                // Rows with an empty phone or name are skipped silently. A gap in a later required
                // field uses break instead, which ends the whole loop: rows before it stay saved
                // and rows after it are never attempted.
                if (!string.IsNullOrEmpty(m_objViewer.dgvInsData.Rows[index].Cells["phone"].Value.ToString()) && !string.IsNullOrEmpty(m_objViewer.dgvInsData.Rows[index].Cells["Name"].Value.ToString()))
                {
                    string patientID = "";     //病人ID
                    string registerID = "";    //挂号收费ID
                    ValueObject.clsPatient_VO info = new ValueObject.clsPatient_VO();
                    ValueObject.clsclsPatientIdxVO idxInfo = new ValueObject.clsclsPatientIdxVO();
                    ValueObject.clsPatientCardVO cardInfo = new ValueObject.clsPatientCardVO();

                    // The phone cell serves as the patient card id, and below it is also copied to
                    // the cell phone, home phone, mobile and card cell number.
                    info.m_strPatientCardID = m_objViewer.dgvInsData.Rows[index].Cells["phone"].Value.ToString();

                    idxInfo.m_strNAME_VCHR = m_objViewer.dgvInsData.Rows[index].Cells["Name"].Value.ToString();
                    if (string.IsNullOrEmpty(m_objViewer.dgvInsData.Rows[index].Cells["ColSex"].Value.ToString()))
                    {
                        MessageBox.Show("第" + (index + 1).ToString() + "行性别为空，请先填写");
                        break;
                    }

                    idxInfo.m_strSEX_CHR = m_objViewer.dgvInsData.Rows[index].Cells["ColSex"].Value.ToString();
                    info.m_strSEX_CHR = idxInfo.m_strSEX_CHR;
                    info.m_strNAME_VCHR = idxInfo.m_strNAME_VCHR;

                    if (string.IsNullOrEmpty(m_objViewer.dgvInsData.Rows[index].Cells["IDCard"].Value.ToString()))
                    {
                        MessageBox.Show("第" + (index + 1).ToString() + "行身份证号为空，请先填写");
                        break;
                    }
                    // The birth date comes from ID card characters 7–14, for example
                    // "110101199003071234" gives "1990-03-07". The value needs at least 14
                    // characters; a 15-digit ID has its two-digit year widened to 19xx first, and
                    // any shorter value stops the import at this row with a message.
                    string idCardNo = m_objViewer.dgvInsData.Rows[index].Cells["IDCard"].Value.ToString();
                    if (idCardNo.Length == 15)
                        idCardNo = idCardNo.Substring(0, 6) + "19" + idCardNo.Substring(6);
                    if (idCardNo.Length < 14)
                    {
                        MessageBox.Show("第" + (index + 1).ToString() + "行身份证号长度不正确，请检查");
                        break;
                    }
                    info.m_strBIRTH_DAT = idxInfo.m_strBIRTH_DAT = idCardNo.Substring(6, 4) + "-" + idCardNo.Substring(10, 2) + "-" + idCardNo.Substring(12, 2);
                    // Age is computed from the birth date derived from the ID card and the time
                    // returned by clsOpdPublic.m_dtGetCurrentTime.
                    info.m_strAge = clsCalculateAge.m_strCalAge(info.m_strBIRTH_DAT, clsOpdPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);

                    if (string.IsNullOrEmpty(m_objViewer.dgvInsData.Rows[index].Cells["homeAddr"].Value.ToString()))
                    {
                        MessageBox.Show("第" + (index + 1).ToString() + "行家庭地址为空，请先填写");
                        break;
                    }
                    info.m_strHOMEADDRESS_VCHR = idxInfo.m_strHOMEADDRESS_VCHR = m_objViewer.dgvInsData.Rows[index].Cells["homeAddr"].Value.ToString();

                    idxInfo.m_strCellPhoneNum = m_objViewer.dgvInsData.Rows[index].Cells["phone"].Value.ToString();//根据手机号检索
                    info.m_blnIsVip = false;
                    cardInfo.m_strPATIENTCARDID_CHR = info.m_strPatientCardID;
                    idxInfo.m_strHOMEPHONE_VCHR = info.m_strPatientCardID;
                    info.m_strHOMEPHONE_VCHR = info.m_strPatientCardID;
                    info.m_strMOBILE_CHR = info.m_strPatientCardID;

                    if (string.IsNullOrEmpty(m_objViewer.dgvInsData.Rows[index].Cells["Pattype"].Value.ToString()))
                    {
                        MessageBox.Show("第" + (index + 1).ToString() + "行病人类型为空，请选择");
                        break;
                    }
                    info.strPatType = m_objViewer.dgvInsData.Rows[index].Cells["Pattype"].Value.ToString();//病人类型



                    info.m_strBLOODTYPE_CHR = "";
                    info.m_imgFingerprint = null;
                    info.m_byteFinger = null;
                    info.m_imgPatient = null;
                    info.m_byteImg = null;
                    info.m_strALLERGICDESC_VCHR = m_objViewer.dgvInsData.Rows[index].Cells["Medicine"].Value.ToString();
                    // The allergy flag is 0 when the medicine cell is empty or "无" (none), and 1
                    // otherwise; the text is stored in both cases.
                    if (info.m_strALLERGICDESC_VCHR == "无" || string.IsNullOrEmpty(info.m_strALLERGICDESC_VCHR))
                        info.m_intIFALLERGIC_INT = 0;
                    else
                        info.m_intIFALLERGIC_INT = 1;
                    // The stored ID card value is the raw cell text, not the 15-digit value
                    // widened above.
                    info.m_strIDCARD_CHR = idxInfo.m_strIDCARD_CHR = m_objViewer.dgvInsData.Rows[index].Cells["IDCard"].Value.ToString();
                    // Both patient ids start as null, and the service hands back ids through its
                    // out parameters.
                    idxInfo.m_strPATIENTID_CHR = info.m_strPATIENTID_CHR = null;
                    info.m_strFIRSTNAME_VCHR = idxInfo.m_strNAME_VCHR;
                    info.m_strLASTNAME_VCHR = idxInfo.m_strNAME_VCHR;

                    if (string.IsNullOrEmpty(m_objViewer.dgvInsData.Rows[index].Cells["Mer"].Value.ToString()))
                    {
                        MessageBox.Show("第" + (index + 1).ToString() + "行婚姻状况为空，请选择");
                        break;
                    }
                    info.m_strMARRIED_CHR = m_objViewer.dgvInsData.Rows[index].Cells["Mer"].Value.ToString();

                    // Nationality defaults to 中国 (China) when the gj cell is empty.
                    if (string.IsNullOrEmpty(m_objViewer.dgvInsData.Rows[index].Cells["gj"].Value.ToString()))
                        info.m_strNATIONALITY_VCHR = "中国";
                    else
                        info.m_strNATIONALITY_VCHR = m_objViewer.dgvInsData.Rows[index].Cells["gj"].Value.ToString();
                    info.m_strBIRTHPLACE_VCHR = "";
                    info.m_strRACE_VCHR = m_objViewer.dgvInsData.Rows[index].Cells["mz"].Value.ToString();
                    info.m_strINSURANCEID_VCHR = idxInfo.m_strINSURANCEID_VCHR = m_objViewer.dgvInsData.Rows[index].Cells["YBNumber"].Value.ToString();
                    info.m_strNATIVEPLACE_VCHR = m_objViewer.dgvInsData.Rows[index].Cells["jg"].Value.ToString();
                    info.m_strCONTACTPERSONFIRSTNAME_VCHR = m_objViewer.dgvInsData.Rows[index].Cells["LXR"].Value.ToString();
                    info.m_strCONTACTPERSONLASTNAME_VCHR = m_objViewer.dgvInsData.Rows[index].Cells["LXR"].Value.ToString();
                    info.m_strCONTACTPERSONADDRESS_VCHR = "";
                    info.m_strCONTACTPERSONPHONE_VCHR = m_objViewer.dgvInsData.Rows[index].Cells["LXRDH"].Value.ToString();
                    // First-visit date uses the culture's short date format, while the modify date
                    // uses yyyy-MM-dd.
                    info.m_strFIRSTDATE_DAT = DateTime.Now.ToShortDateString();
                    info.m_strMODIFY_DAT = DateTime.Now.Date.ToString("yyyy-MM-dd").Trim();
                    info.m_intISEMPLOYEE_INT = 0; //是否是内部员工 0 否 1 是
                    String mPaytypeName = m_objViewer.dgvInsData.Rows[index].Cells["Pattype"].Value.ToString();
                    System.Data.DataView findRows = m_objViewer.dtPaytypeid.DefaultView;
                    // Single quotes in the name are doubled so a name containing ' does not break
                    // the filter expression. When no pay type matches, the id is left empty. The
                    // filter stays set on the table's DefaultView after the loop ends.
                    findRows.RowFilter = "paytypename = '" + mPaytypeName.Replace("'", "''") + "'";
                    String mPaytypeid = string.Empty;
                    if (findRows.Count > 0)
                    {
                        mPaytypeid = findRows[0]["paytypeID"].ToString();
                    }
                    info.m_strPAYTYPEID_CHR = mPaytypeid;
                    //病人的挂号时间时间 
                    info.m_strRegistertime_dat = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
                    info.m_strRegisterman_vchr = m_objViewer.LoginInfo.m_strEmpID;
                    info.m_strDistrict = null;
                    info.m_intSTATUS_INT = 1;
                    info.m_strHjalririaID = m_objViewer.LoginInfo.m_strHjalririaId;
                    cardInfo.m_intSTATUS_INT = 1;
                    cardInfo.m_strISSUE_DATE = DateTime.Now.Date.ToShortDateString();
                    cardInfo.m_strCellNum = info.m_strPatientCardID;
                    Inf_clsPatientSvc localService = null;

                    try
                    {
                        localService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Opd.Register.Gui.Inf_clsPatientSvc>();
                        string newPatientId = string.Empty;
                        string newRegisterId = string.Empty;
                        result = localService.m_lngPatientAffair(principal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out newPatientId, out newRegisterId, idxInfo, info, cardInfo, out patientID, out registerID);
                        // After each attempted call, the result column and status combo are made
                        // visible and the combo is reset to index 0.
                        m_objViewer.dgvInsData.Columns["ColSave"].Visible = true;
                        m_objViewer.label1.Visible = true;
                        m_objViewer.cmbStatus.Visible = true;
                        m_objViewer.cmbStatus.SelectedIndex = 0;
                        // A positive result counts as a success. Anything else marks the row 失败
                        // (failed) in red text.
                        if (result > 0)
                        {
                            count += 1;
                            m_objViewer.dgvInsData.Rows[index].Cells["ColSave"].Value = "成功";
                        }
                        else
                        {
                            m_objViewer.dgvInsData.Rows[index].Cells["ColSave"].Value = "失败";
                            m_objViewer.dgvInsData.Rows[index].DefaultCellStyle.ForeColor = Color.Red;
                        }
                    }
                    catch (Exception e)
                    {
                        clsLogText log = new clsLogText();
                        log.LogError("连接中间件Inf_clsPatientSvc.m_lngPatientAffair)操作异常，" + e.ToString());
                    }
                    finally
                    {
                        if (localService != null)
                        {
                            localService = null;
                        }
                    }
                }
            }
            // This runs after a break as well, so the stored source reflects the grid's state at
            // the point the loop stopped.
            m_objViewer.m_dtbOriginalSource = m_objViewer.vtodt(m_objViewer.dgvInsData);
            return result;
        }
    }
}

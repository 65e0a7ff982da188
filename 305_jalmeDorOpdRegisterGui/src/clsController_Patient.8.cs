/*
 * Fills the outpatient registration form held by m_objViewer from several sources: a historical
 * record picked in frmInputOldNo, a social-security card value object, an insurance-card read, and
 * existing patient rows fetched from the Inf_clsPatient_Supported_Svc middleware by ID number or
 * card code. The ID-number lookups decrypt encrypted phone columns in the returned table and show
 * any matches in frmSameNameWarning. When the user picks a different patient card number there, it
 * goes into txtPatientid, m_QulForCare and then m_Orientation run, and a 0 result switches the
 * save button into its modify caption. Sex values are translated between display names and the ids
 * held in the cboSex DataTable, with a fallback to a default name found in that same table.
 * Service proxies are created per call, and exceptions from them are logged, not rethrown.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.ReadCard;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ins.Interface;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 插入人员信息。
    /// </summary>
    public partial class clsController_Patient : clsController_Base
    {
        /// <summary>
        /// 调取旧病人信息
        /// </summary>
        public void m_mthLoadOldSysPatintInfo()
        {
            // A save button caption containing "修改" marks a patient that is already loaded;
            // loading a historical record over it is refused, and the user is told to clear the
            // form first.
            if (m_objViewer.btnSave.Text.Contains("修改"))
            {
                MessageBox.Show("调历史病人资料必须是在【保存】状态。\r\n\r\n请点【清空】键", "警告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            frmInputOldNo objInputOld = new frmInputOldNo();
            if (objInputOld.ShowDialog() == DialogResult.OK)
            {
                // Only the first row of the dialog's m_dtPatRecord is read, so the dialog is
                // expected to return exactly the chosen record there.
                DataRow dr = objInputOld.m_dtPatRecord.Rows[0];
                m_objViewer.txtPatientName.Text = dr["name"].ToString().Trim();
                // The old record's sex text becomes a cboSex id through m_strGetSexId, which falls
                // back to the default sex name, or to "" when nothing matches.
                m_objViewer.cboSex.SelectedValue = m_strGetSexId(dr["sex"].ToString().Trim());

                if (dr["date_of_birth"].ToString().Trim() != "")
                {
                    // A non-empty birth date is parsed with Convert.ToDateTime and reformatted as
                    // yyyy-MM-dd before it reaches the picker, so the column's own text format
                    // does not matter.
                    m_objViewer.m_dtpBirthDate.Text = Convert.ToDateTime(dr["date_of_birth"].ToString().Trim()).ToString("yyyy-MM-dd");
                }
                else
                {
                    // An empty birth date is shown as 1900-01-01, and in that case the age is not
                    // calculated below unless an ID number exists.
                    m_objViewer.m_dtpBirthDate.Text = "1900-01-01";
                }
                m_objViewer.txtIDCard.Text = dr["id_no"].ToString().Trim();
                m_objViewer.txtAddress.Text = dr["mailing_address"].ToString().Trim();
                // The VIP flag is cleared for every record loaded this way.
                m_objViewer.chkIsVIP.Checked = false;

                m_objViewer.txtPhone.Text = dr["phone_number_home"].ToString().Trim();
                m_objViewer.txtContactpersonFirstaName.Text = dr["next_of_kin"].ToString().Trim();
                m_objViewer.m_txtRace.Text = dr["nation"].ToString().Trim();
                m_objViewer.txtOfficephone.Text = dr["phone_number_business"].ToString().Trim();
                m_objViewer.txtContactpersonPhone.Text = dr["next_of_kin_phone"].ToString().Trim();
                m_objViewer.txtContactpersonAddress.Text = dr["next_of_kin_addr"].ToString().Trim();

                //身份证能转换，则转换，不能则计算生日，最后计算年龄
                if (dr["id_no"].ToString().Trim() != "")
                {
                    m_blnIDCardToAge();
                }
                else
                {
                    if (dr["date_of_birth"].ToString().Trim() != "")
                    {
                        try
                        {
                            // The age is worked out from the picker's parsed value, not from the
                            // raw column, against clsOpdPublic.m_dtGetCurrentTime(). Any exception
                            // is swallowed, which leaves m_Age as it was.
                            m_objViewer.m_Age.Text = clsCalculateAge.m_strCalAge(m_objViewer.m_dtpBirthDate.Value.ToString("yyyy-MM-dd HH:mm:ss"), clsOpdPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        }
                        catch { }
                    }
                }
                //设置存储的OLD信息
                m_objViewer.OldPatient_VO = new clsOldPatient_VO();
                // OldPatient_VO is replaced on every successful load, so it only ever describes
                // the record loaded last.
                m_objViewer.OldPatient_VO.strPatientID = dr["patient_id"].ToString().Trim();
                m_objViewer.OldPatient_VO.strPatientName = dr["name"].ToString().Trim();
                m_objViewer.OldPatient_VO.strPayTypeName = dr["paytypeid_vchr"].ToString().Trim();
                m_objViewer.OldPatient_VO.strPayTypeNO = dr["paytypeno_vchr"].ToString().Trim();

                // The pay-type box and txtInsuranceID change only when the old record names a pay
                // type; otherwise they keep their current values.
                if (m_objViewer.OldPatient_VO.strPayTypeName != "")
                {
                    m_SetcobPaytypeid(m_objViewer.OldPatient_VO.strPayTypeName);
                    m_objViewer.txtInsuranceID.Text = m_objViewer.OldPatient_VO.strPayTypeNO;
                }
                //焦点转
                m_objViewer.cobPaytypeid.Focus();
            }
        }

        #region 支付类型
        /// <summary>
        /// 取得所有支付类型信息。
        /// </summary>
        /// <returns>中间件返回值。</returns>
        public Int64 m_lngGetUnits(out DataTable dtResult)
        {
            // dtResult stays null and lngRes stays 0 when proxy creation or the service call
            // throws, since the catch block only logs.
            dtResult = null;
            Int64 lngRes = 0;
            Inf_clsPatient_Supported_Svc objPatientVo = null;
            try
            {
                objPatientVo = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                // The account-unit list is requested for the current m_strHJALRIRIAID_CHR, and the
                // service's return value is passed straight back to the caller.
                lngRes = objPatientVo.m_lngGetAcctUnitsList(null, null, true, false, false, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception exb)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + exb.Message);
            }
            finally
            {
                if (objPatientVo != null)
                {
                    // The only cleanup is clearing the local reference.
                    objPatientVo = null;
                }
            }
            // Returns 0 after a logged exception; otherwise it returns whatever
            // m_lngGetAcctUnitsList returned.
            return lngRes;
        }



        /// <summary>
        /// 设置默认支付类型
        /// </summary>
        public void m_SetcobPaytypeid(string p_strPaytypeName)
        {
            // The change handler is called by hand after txtValuse is set, so whatever the viewer
            // does on a pay-type change also runs for this value set in code. Callers pass a
            // pay-type name, not an id.
            m_objViewer.cobPaytypeid.txtValuse = p_strPaytypeName;
            m_objViewer.cobPaytypeid_m_evtChange(null, null);
        }
        #endregion

        /// <summary>
        /// Copies a social-security card value object into the form; a null object leaves the form
        /// untouched. A sex code of "0" selects 女, "1" selects 男, and any other code selects the
        /// name from m_strGetDefaultSexName.
        /// </summary>
        public void mthSetSSCarderInfoToForm(clsSSCarder_VO p_objSSCarderVO)
        {
            if (p_objSSCarderVO == null)
            {
                return;
            }
            m_objViewer.txtPatientName.Text = p_objSSCarderVO.strSSCarderName;
            if (p_objSSCarderVO.strSSCarderSex.Equals("0"))//女
            {
                m_objViewer.cboSex.SelectedValue = m_strGetSexId("女");
            }
            else if (p_objSSCarderVO.strSSCarderSex.Equals("1"))//男
            {
                m_objViewer.cboSex.SelectedValue = m_strGetSexId("男");
            }
            else
            {
                m_objViewer.cboSex.SelectedValue = m_strGetSexId(m_strGetDefaultSexName());
            }
            // The birthday string is assigned as it is, without the parse-and-reformat step used
            // for historical records.
            m_objViewer.m_dtpBirthDate.Text = p_objSSCarderVO.strSSCarderBirthday;
            m_objViewer.txtIDCard.Text = p_objSSCarderVO.strSSCarderID;
            m_objViewer.txtAddress.Text = p_objSSCarderVO.strSSCarderHomePlace;
            m_objViewer.chkIsVIP.Checked = false;
        }

        #region 性别编码转换
        /// <summary>
        /// Maps a sex display name to a one-character code whose set depends on m_objViewer.strSet.
        /// With strSet "1": 男 gives "0", 女 gives "1", 未知的性别 gives "2", 未说明的性别 gives "3", and null
        /// or any other name gives "4". Otherwise 男 gives "0", 女 gives "1", and null or anything
        /// else gives "2". Example: "女 " trims to 女 and gives "1" in both modes, while 未说明的性别 gives
        /// "3" with strSet "1" but "2" otherwise.
        /// </summary>
        internal string m_strGetSexHeader(string p_strSex)
        {
            string m_strGetSexHeader = "";
            if (m_objViewer.strSet == "1")
            {
                m_strGetSexHeader = "4";
                if (p_strSex != null)
                {
                    switch (p_strSex.Trim())
                    {
                        case "男": m_strGetSexHeader = "0";
                            break;
                        case "女": m_strGetSexHeader = "1";
                            break;
                        case "未知的性别":
                            m_strGetSexHeader = "2"; break;
                        case "未说明的性别":
                            m_strGetSexHeader = "3"; break;
                        default:
                            m_strGetSexHeader = "4"; break;
                    }
                }
            }
            else
            {
                m_strGetSexHeader = "2"; //"不详";
                if (p_strSex != null)
                {
                    switch (p_strSex.Trim())
                    {
                        case "男": m_strGetSexHeader = "0";
                            break;
                        case "女": m_strGetSexHeader = "1";
                            break;
                        default:
                            m_strGetSexHeader = "2"; break;
                    }
                }
            }
            return m_strGetSexHeader;
        }
        /// <summary>
        /// Returns the sexid of the first cboSex row whose sexname contains the trimmed name, using
        /// a LIKE '%name%' filter. If there is no hit, it retries with the default sex name. It
        /// returns "" (never null) when neither search matches or when the combo has no DataSource.
        /// </summary>
        internal string m_strGetSexId(string p_strSexName)
        {
            string m_strGetSexID = null;
            // A null, empty or whitespace name skips both searches and gives "".
            if (m_objViewer.cboSex.DataSource != null && p_strSexName != null && p_strSexName.Trim() != "")
            {
                DataTable objDT = m_objViewer.cboSex.DataSource as DataTable;
                // Because this is a substring match, 男 also matches any sexname that contains 男;
                // when several rows match, the first in table order wins.
                DataRow[] arrDR = objDT.Select("sexname like '%" + p_strSexName.Trim() + "%'");
                if (arrDR != null && arrDR.Length > 0)
                {
                    m_strGetSexID = arrDR[0]["sexid"].ToString().Trim();
                }
                if (string.IsNullOrEmpty(m_strGetSexID))
                {
                    string sexNm = m_strGetDefaultSexName();
                    if (!string.IsNullOrEmpty(sexNm))
                    {
                        // The default name from m_strGetDefaultSexName is itself a substring found
                        // in some sexname, so this retry finds a row whenever that name is
                        // non-empty.
                        arrDR = objDT.Select("sexname like '%" + sexNm + "%'");
                        if (arrDR != null && arrDR.Length > 0)
                        {
                            m_strGetSexID = arrDR[0]["sexid"].ToString().Trim();
                        }
                    }
                }
            }
            if (string.IsNullOrEmpty(m_strGetSexID))
            {
                m_strGetSexID = "";
            }
            return m_strGetSexID;
        }
        /// <summary>
        /// Reverse lookup: an exact match on sexid against the trimmed string form of the object,
        /// returning that row's trimmed sexname.
        /// </summary>
        internal string m_strGetSexName(object p_strSexId)
        {
            string sexNm = "";
            if (m_objViewer.cboSex.DataSource != null && p_strSexId != null)
            {
                DataTable objDT = m_objViewer.cboSex.DataSource as DataTable;
                DataRow[] arrDR = objDT.Select("sexid='" + p_strSexId.ToString().Trim() + "'");
                if (arrDR != null && arrDR.Length > 0)
                {
                    sexNm = arrDR[0]["sexname"].ToString().Trim();
                }
            }
            // A null id, a missing DataSource or an id with no matching row falls back to the
            // default name, which can itself be "".
            if (sexNm == "")
            {
                sexNm = m_strGetDefaultSexName();
            }
            return sexNm;
        }
        /// <summary>
        /// 获取默认性别字符串
        /// </summary>
        /// <returns>返回默认性别字符串名称。</returns>
        private string m_strGetDefaultSexName()
        {
            string sexNm = "";
            // The candidates are tried in this order. The first one found as a substring of any
            // sexname is returned as the candidate text itself, not the table's full name.
            // Example: if the table holds both 未说明的性别 and 不详, the method returns 未说明的性别. With no
            // DataSource, or when no candidate is found, it returns "".
            string[] arrLkSexFooter = new string[] { "未说明的性别", "不详", "不祥" };
            if (m_objViewer.cboSex.DataSource != null)
            {
                DataTable objDT = m_objViewer.cboSex.DataSource as DataTable;
                foreach (string nowSexFt in arrLkSexFooter)
                {
                    DataRow[] arrDR = objDT.Select("sexname like '%" + nowSexFt + "%'");
                    if (arrDR != null && arrDR.Length > 0)
                    {
                        sexNm = nowSexFt;
                        break;
                    }
                }
            }
            return sexNm;
        }
        #endregion


        public void m_lngGetYBPatientRegister(String p_strIDCard)
        {
            Int64 intMsg = 0;

            #region
            // m_blnIDCardToAge runs first and gates the whole lookup; when it returns false, the
            // method ends without any message or service call.
            bool flag = m_blnIDCardToAge();
            if (flag)
            {
                DataTable dtResult = null;

                Inf_clsPatient_Supported_Svc objSupporteService = null;
                try
                {
                    objSupporteService = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                    // intMsg holds the service's return value and dtResult the matching rows;
                    // below, only a positive intMsg together with at least one row counts as
                    // "already registered".
                    intMsg = objSupporteService.m_lngGetPatientInformation2(p_strIDCard, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
                    if (dtResult != null && dtResult.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtResult.Rows.Count; i++)
                        {
                            #region 解密逻辑
                            // In each row, each of the three phone columns is decrypted in place
                            // only when the column exists, the cell is non-null and non-blank, and
                            // clsEncryptCommon.isEncrypt reports it as encrypted. Values that are
                            // not encrypted pass through unchanged into the grid.
                            if (dtResult.Columns.Contains("homephone_vchr"))
                            {
                                if (dtResult.Rows[i]["homephone_vchr"] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(dtResult.Rows[i]["homephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(dtResult.Rows[i]["homephone_vchr"].ToString().Trim()))
                                    {
                                        dtResult.Rows[i]["homephone_vchr"] = clsEncryptCommon.Decrypt(dtResult.Rows[i]["homephone_vchr"].ToString().Trim());
                                    }
                                }
                            }
                            if (dtResult.Columns.Contains("officephone_vchr"))
                            {
                                if (dtResult.Rows[i]["officephone_vchr"] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(dtResult.Rows[i]["officephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(dtResult.Rows[i]["officephone_vchr"].ToString().Trim()))
                                    {
                                        dtResult.Rows[i]["officephone_vchr"] = clsEncryptCommon.Decrypt(dtResult.Rows[i]["officephone_vchr"].ToString().Trim());
                                    }
                                }
                            }
                            if (dtResult.Columns.Contains("mobile_chr"))
                            {
                                if (dtResult.Rows[i]["mobile_chr"] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(dtResult.Rows[i]["mobile_chr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(dtResult.Rows[i]["mobile_chr"].ToString().Trim()))
                                    {
                                        dtResult.Rows[i]["mobile_chr"] = clsEncryptCommon.Decrypt(dtResult.Rows[i]["mobile_chr"].ToString().Trim());
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }
                catch (Exception exb)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + exb.Message);
                }
                finally
                {
                    if (objSupporteService != null)
                    {
                        objSupporteService = null;
                    }
                }

                // Matching rows are shown in frmSameNameWarning, and the strPatientCardNO it
                // exposes after closing decides whether another patient is loaded.
                if (intMsg > 0 && dtResult.Rows.Count > 0)
                {
                    frmSameNameWarning objviewer = new frmSameNameWarning();
                    objviewer.Text = "此身份证已经在HIS系统登记";
                    objviewer.dataGridView1.DataSource = dtResult;
                    objviewer.dataGridView1.Refresh();
                    // ShowDialog blocks until the warning window closes, so strPatientCardNO is
                    // read only after the user has finished with the grid.
                    objviewer.ShowDialog();

                    // Only a non-empty card number that differs from the one already in
                    // txtPatientid triggers a reload; an empty pick, or the patient already shown,
                    // changes nothing.
                    if (objviewer.strPatientCardNO != "" && objviewer.strPatientCardNO != m_objViewer.txtPatientid.Text.Trim())
                    {
                        m_objViewer.txtPatientid.Text = objviewer.strPatientCardNO;

                        // m_QulForCare runs on the new txtPatientid before m_Orientation, and only
                        // its 0 result puts the form into modify mode.
                        Int64 intmsg = m_QulForCare();

                        m_Orientation();

                        if (intmsg == 0)
                        {
                            // The loaded name is stored in txtPatientName.Tag, and the caption set
                            // on the next line is the state checked at the top of
                            // m_mthLoadOldSysPatintInfo.
                            m_objViewer.txtPatientName.Tag = m_objViewer.txtPatientName.Text;
                            m_objViewer.btnSave.Text = "修改 F2";
                        }
                        else
                        {

                        }
                    }
                    else
                    {
                    }
                }
                else
                {
                    #region
                    // With no HIS match, the insurance interface is queried only when m_strYBCity
                    // is "005"; the recharge document number is passed empty, with 1 as the third
                    // argument.
                    if (m_objViewer.m_strYBCity == "005")
                    {
                        clsInsGZYBRegister_VO objYBInfo = null;
                        string p_strReChargeDocNo = string.Empty;
                        clsInsInterface objCQSY = new clsInsInterface();
                        intMsg = objCQSY.m_lngGZYBMZGetRegisterInfo(p_strReChargeDocNo, p_strIDCard, 1, out objYBInfo);
                        // A negative return and a null value object each show their own message
                        // and stop before the form is touched.
                        if (intMsg < 0)
                        {
                            MessageBox.Show("连接医保系统信息失败，请联系管理员。", "门诊登记", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        if (objYBInfo == null)
                        {
                            MessageBox.Show("获取医保系统信息失败，请先在医保系统登记。", "门诊登记", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        // Only XM and DWMC are copied, into the name and employer boxes; every
                        // other field keeps its current value.
                        m_objViewer.txtPatientName.Text = objYBInfo.XM;

                        m_objViewer.txtEmployer.Text = objYBInfo.DWMC;
                        m_objViewer.chkIsVIP.Checked = false;
                        m_objViewer.cobPaytypeid.Focus();
                    }
                    #endregion
                }
            }
            #endregion
        }
        /// <summary>
        /// 使用身份证号码，查询是否存在相同的身份证号，提示，并返回匹配的病人信息
        /// </summary>
        /// <param name="PatientIDInfo">读卡得到的病人信息</param>
        public void m_lngGetIDCardPatientInfo(jalmeDor.Opd.ValueObject.clsPatient_VO PatientIDInfo)
        {
            Int64 intMsg = 0;

            #region
            bool flag = m_blnIDCardToAge();
            if (flag)
            {
                DataTable dtResult = null;

                Inf_clsPatient_Supported_Svc objSupporteService = null;
                try
                {
                    objSupporteService = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                    // The lookup key is PatientIDInfo.m_strIDCARD_CHR; the m_blnIDCardToAge call
                    // above decides only whether the lookup runs at all.
                    intMsg = objSupporteService.m_lngGetPatientInformation2(PatientIDInfo.m_strIDCARD_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
                    if (dtResult != null && dtResult.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtResult.Rows.Count; i++)
                        {
                            #region 解密逻辑
                            // The same in-place decryption as in the other lookups, so the warning
                            // grid shows the decrypted phone numbers.
                            if (dtResult.Columns.Contains("homephone_vchr"))
                            {
                                if (dtResult.Rows[i]["homephone_vchr"] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(dtResult.Rows[i]["homephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(dtResult.Rows[i]["homephone_vchr"].ToString().Trim()))
                                    {
                                        dtResult.Rows[i]["homephone_vchr"] = clsEncryptCommon.Decrypt(dtResult.Rows[i]["homephone_vchr"].ToString().Trim());
                                    }
                                }
                            }
                            if (dtResult.Columns.Contains("officephone_vchr"))
                            {
                                if (dtResult.Rows[i]["officephone_vchr"] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(dtResult.Rows[i]["officephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(dtResult.Rows[i]["officephone_vchr"].ToString().Trim()))
                                    {
                                        dtResult.Rows[i]["officephone_vchr"] = clsEncryptCommon.Decrypt(dtResult.Rows[i]["officephone_vchr"].ToString().Trim());
                                    }
                                }
                            }
                            if (dtResult.Columns.Contains("mobile_chr"))
                            {
                                if (dtResult.Rows[i]["mobile_chr"] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(dtResult.Rows[i]["mobile_chr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(dtResult.Rows[i]["mobile_chr"].ToString().Trim()))
                                    {
                                        dtResult.Rows[i]["mobile_chr"] = clsEncryptCommon.Decrypt(dtResult.Rows[i]["mobile_chr"].ToString().Trim());
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }
                catch (Exception exb)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + exb.Message);
                }
                finally
                {
                    if (objSupporteService != null)
                    {
                        objSupporteService = null;
                    }
                }

                // A match leads only to the selection dialog; the form is not filled from
                // PatientIDInfo in this branch, even when the user picks nothing.
                if (intMsg > 0 && dtResult.Rows.Count > 0)
                {
                    frmSameNameWarning objviewer = new frmSameNameWarning();
                    objviewer.Text = "此身份证已经在HIS系统登记";
                    objviewer.dataGridView1.DataSource = dtResult;
                    objviewer.dataGridView1.Refresh();
                    objviewer.ShowDialog();

                    if (objviewer.strPatientCardNO != "" && objviewer.strPatientCardNO != m_objViewer.txtPatientid.Text.Trim())
                    {
                        m_objViewer.txtPatientid.Text = objviewer.strPatientCardNO;

                        Int64 intmsg = m_QulForCare();

                        m_Orientation();

                        if (intmsg == 0)
                        {
                            m_objViewer.txtPatientName.Tag = m_objViewer.txtPatientName.Text;
                            m_objViewer.btnSave.Text = "修改 F2";
                        }
                        else
                        {

                        }
                    }
                    else
                    {
                    }
                }
                else
                {
                    // The card-read data fills the form only when HIS returned no match.
                    m_IDCardFillTextBox(PatientIDInfo);
                }
            }
            #endregion
        }
        /// <summary>
        /// 使用身份证号码，查询是否存在相同的身份证号，提示，并返回匹配的病人信息
        /// </summary>
        /// <param name="m_strIdCard">身份证号</param>
        /// <returns>是否赋值</returns>
        public bool m_lngGetIDCardPatientInfo(string m_strIdCard, string m_strPatientId)
        {
            // This overload does nothing unless the hjalriria ID is "00000", and in that case it
            // returns false.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR != "00000")
            {
                return false;
            }
            bool flag = false;
            Int64 intMsg = 0;
            DataTable dtResult = null;

            Inf_clsPatient_Supported_Svc objSupporteService = null;
            try
            {
                objSupporteService = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                // The ID passed in is used as it is; the form's txtIDCard is not read here.
                intMsg = objSupporteService.m_lngGetPatientInformation2(m_strIdCard, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        #region 解密逻辑
                        if (dtResult.Columns.Contains("homephone_vchr"))
                        {
                            if (dtResult.Rows[i]["homephone_vchr"] != DBNull.Value)
                            {
                                if (!string.IsNullOrEmpty(dtResult.Rows[i]["homephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(dtResult.Rows[i]["homephone_vchr"].ToString().Trim()))
                                {
                                    dtResult.Rows[i]["homephone_vchr"] = clsEncryptCommon.Decrypt(dtResult.Rows[i]["homephone_vchr"].ToString().Trim());
                                }
                            }
                        }
                        if (dtResult.Columns.Contains("officephone_vchr"))
                        {
                            if (dtResult.Rows[i]["officephone_vchr"] != DBNull.Value)
                            {
                                if (!string.IsNullOrEmpty(dtResult.Rows[i]["officephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(dtResult.Rows[i]["officephone_vchr"].ToString().Trim()))
                                {
                                    dtResult.Rows[i]["officephone_vchr"] = clsEncryptCommon.Decrypt(dtResult.Rows[i]["officephone_vchr"].ToString().Trim());
                                }
                            }
                        }
                        if (dtResult.Columns.Contains("mobile_chr"))
                        {
                            if (dtResult.Rows[i]["mobile_chr"] != DBNull.Value)
                            {
                                if (!string.IsNullOrEmpty(dtResult.Rows[i]["mobile_chr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(dtResult.Rows[i]["mobile_chr"].ToString().Trim()))
                                {
                                    dtResult.Rows[i]["mobile_chr"] = clsEncryptCommon.Decrypt(dtResult.Rows[i]["mobile_chr"].ToString().Trim());
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception exb)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + exb.Message);
            }
            finally
            {
                if (objSupporteService != null)
                {
                    objSupporteService = null;
                }
            }

            if (intMsg > 0 && dtResult.Rows.Count > 0)
            {
                //如果病人编码不相同返回true
                bool displayFlg = true;
                // Example: with m_strPatientId "P1" and every returned row having patientid_chr
                // "P1", the Select finds nothing, displayFlg stays false, and the method returns
                // false without a dialog. A single row with another id brings the dialog back. An
                // empty m_strPatientId always shows the dialog.
                if (!string.IsNullOrEmpty(m_strPatientId))
                {
                    displayFlg = false;
                    // The id goes into the filter untrimmed, inside single quotes, so it is
                    // compared with patientid_chr exactly as passed.
                    DataRow[] drs = dtResult.Select("patientid_chr <> '" + m_strPatientId + "'");
                    if (drs.Length > 0)
                        displayFlg = true;
                }

                if (displayFlg)
                {
                    frmSameNameWarning objviewer = new frmSameNameWarning();
                    objviewer.Text = "此身份证已经在HIS系统登记";
                    objviewer.dataGridView1.DataSource = dtResult;
                    objviewer.dataGridView1.Refresh();
                    objviewer.ShowDialog();

                    // The same reload rule as in the other lookups: a non-empty card number that
                    // differs from the one in txtPatientid reloads the patient, and a 0 from
                    // m_QulForCare switches the form to modify mode.
                    if (objviewer.strPatientCardNO != "" && objviewer.strPatientCardNO != m_objViewer.txtPatientid.Text.Trim())
                    {
                        m_objViewer.txtPatientid.Text = objviewer.strPatientCardNO;

                        Int64 intmsg = m_QulForCare();

                        m_Orientation();

                        if (intmsg == 0)
                        {
                            m_objViewer.txtPatientName.Tag = m_objViewer.txtPatientName.Text;
                            m_objViewer.btnSave.Text = "修改 F2";
                        }
                    }
                    // flag is set once the dialog has been shown, independent of the choice made
                    // in it.
                    flag = true;
                }
            }
            return flag;
        }
        /// <summary>
        /// 从医保系统读取病人信息
        /// </summary>
        public void m_lngGetYBPatientRegister_obdatix()
        {
            //取消保存的状态
            m_objViewer.btnNew_Click(null, null);
            // The form is reset first, so cancelling the pay-type dialog below leaves an empty
            // form, not the previous patient.
            string p_strCardCode = "";
            Int32 p_intRecLen = 0;
            frmChangeType_Obdatix ganghuadmin = new frmChangeType_Obdatix();
            if (ganghuadmin.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // An OK'd dialog with an empty PayTypeId also ends the method.
            string paytypid = ganghuadmin.PayTypeId;
            if ("" == paytypid)
            {
                return;
            }
            string m_strType = "";
            // The chosen pay type picks the card-reader type by membership in semicolon-separated
            // lists from system parameters "0038", "0036" and "4036" for the current hjalriria,
            // checked in that order. The first list containing it gives "016", "016XNH" or
            // "016CWD". Each later parameter is read only when the earlier lists miss, and a pay
            // type in none of the lists ends the method.
            if (clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "0038"), ';').Contains(paytypid))
            {
                m_strType = "016";
            }
            else if (clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "0036"), ';').Contains(paytypid))
            {
                m_strType = "016XNH";
            }
            else if (clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "4036"), ';').Contains(paytypid))
            {
                m_strType = "016CWD";
            }

            if ("" == m_strType)
            {
                return;
            }


            clsInsInterface obgInterface = new clsInsInterface();
            // m_blnReadYbCard returns the card code and a record length, and both are passed
            // unchanged to m_blnGetYbPatInfo below. A false return or an empty code ends the
            // method with no message.
            if (obgInterface.m_blnReadYbCard(m_strType, out p_strCardCode, out p_intRecLen))
            {
                if (p_strCardCode != "")
                {
                    // 先把HIS的提取出来
                    Int64 intmsg = 0;

                    DataTable dtResult = null;

                    Inf_clsPatient_Supported_Svc objSupporteService = null;
                    try
                    {
                        objSupporteService = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                        // Unlike the ID-number lookups, this HIS search uses
                        // m_lngGetPatientInformation3 keyed on the card code together with the
                        // chosen pay type.
                        intmsg = objSupporteService.m_lngGetPatientInformation3(p_strCardCode, paytypid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
                        if (dtResult != null && dtResult.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtResult.Rows.Count; i++)
                            {
                                #region 解密逻辑
                                if (dtResult.Columns.Contains("homephone_vchr"))
                                {
                                    if (dtResult.Rows[i]["homephone_vchr"] != DBNull.Value)
                                    {
                                        if (!string.IsNullOrEmpty(dtResult.Rows[i]["homephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(dtResult.Rows[i]["homephone_vchr"].ToString().Trim()))
                                        {
                                            dtResult.Rows[i]["homephone_vchr"] = clsEncryptCommon.Decrypt(dtResult.Rows[i]["homephone_vchr"].ToString().Trim());
                                        }
                                    }
                                }
                                if (dtResult.Columns.Contains("officephone_vchr"))
                                {
                                    if (dtResult.Rows[i]["officephone_vchr"] != DBNull.Value)
                                    {
                                        if (!string.IsNullOrEmpty(dtResult.Rows[i]["officephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(dtResult.Rows[i]["officephone_vchr"].ToString().Trim()))
                                        {
                                            dtResult.Rows[i]["officephone_vchr"] = clsEncryptCommon.Decrypt(dtResult.Rows[i]["officephone_vchr"].ToString().Trim());
                                        }
                                    }
                                }
                                if (dtResult.Columns.Contains("mobile_chr"))
                                {
                                    if (dtResult.Rows[i]["mobile_chr"] != DBNull.Value)
                                    {
                                        if (!string.IsNullOrEmpty(dtResult.Rows[i]["mobile_chr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(dtResult.Rows[i]["mobile_chr"].ToString().Trim()))
                                        {
                                            dtResult.Rows[i]["mobile_chr"] = clsEncryptCommon.Decrypt(dtResult.Rows[i]["mobile_chr"].ToString().Trim());
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                    catch (Exception exb)
                    {
                        clsLogText objLogText = new clsLogText();
                        objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + exb.Message);
                    }
                    finally
                    {
                        if (objSupporteService != null)
                        {
                            objSupporteService = null;
                        }
                    }

                    if (intmsg > 0 && dtResult.Rows.Count > 0)
                    {
                        // An existing HIS record is loaded straight from the first row's
                        // patientcardid_chr, with no selection dialog even when several rows come
                        // back; an empty card number leaves the reset form as it is.
                        string strPatientCardNO = dtResult.Rows[0]["patientcardid_chr"].ToString().Trim();

                        if (strPatientCardNO != "")
                        {
                            m_objViewer.txtPatientid.Text = strPatientCardNO;

                            Int64 intmsg2 = m_QulForCare();

                            m_Orientation();

                            if (intmsg2 == 0)
                            {
                                m_objViewer.txtPatientName.Tag = m_objViewer.txtPatientName.Text;
                                // The same modify-mode switch as in the ID-number lookups, applied
                                // when m_QulForCare returns 0.
                                m_objViewer.btnSave.Text = "修改 F2";
                            }

                        }
                    }
                    else
                    {
                        DataTable dtinf = null;
                        // With no HIS record, the card's own data is read into dtinf using the
                        // same reader type, card code and record length, and only its first row is
                        // used.
                        if (obgInterface.m_blnGetYbPatInfo(m_strType, p_strCardCode, p_intRecLen, out dtinf))
                        {
                            if (dtinf != null && dtinf.Rows.Count > 0)
                            {
                                DataRow dr = dtinf.Rows[0];

                                m_objViewer.txtPatientName.Text = dr["姓名"].ToString().Trim();
                                // Sex is matched by substring, checking 男 before 女, and anything
                                // else falls back to the default name; cboSex.Text is then also
                                // assigned the raw card value.
                                if (dr["性别"].ToString().Trim().Contains("男"))
                                {
                                    m_objViewer.cboSex.SelectedValue = m_strGetSexId("男");
                                }
                                else if (dr["性别"].ToString().Trim().Contains("女"))
                                {
                                    m_objViewer.cboSex.SelectedValue = m_strGetSexId("女");
                                }
                                else
                                {
                                    m_objViewer.cboSex.SelectedValue = m_strGetSexId(m_strGetDefaultSexName());
                                }
                                m_objViewer.cboSex.Text = dr["性别"].ToString().Trim();
                                m_objViewer.txtIDCard.Text = dr["身份证号"].ToString().Trim();
                                m_objViewer.txtAddress.Text = dr["地址"].ToString().Trim();
                                // The age is taken from the card as text, not calculated, and no
                                // birth date is set on this path.
                                m_objViewer.m_Age.Text = dr["年龄"].ToString().Trim();

        
                                // The pay-type row is found by its 费用类别ID column in the combo's
                                // own table, and the caption column name contains embedded spaces
                                // that must stay exactly as written.
                                DataRow[] ndrs = m_objViewer.cobPaytypeid.m_GetDataTable.Select("费用类别ID='" + paytypid + "'");
                                if (ndrs != null && ndrs.Length > 0)
                                {
                                    m_objViewer.cobPaytypeid.txtValuse = ndrs[0]["费    用    类    别"].ToString();
                                    m_objViewer.cobPaytypeid.Tag = ndrs[0]["费用类别ID"].ToString();
                                    // If no row matches, the pay-type box is left unset, yet the
                                    // insurance number is still filled and both boxes are still
                                    // disabled below.
                                    m_objViewer.cobPaytypeid_m_evtChange(null, null);
                                }


                                m_objViewer.txtInsuranceID.Text = p_strCardCode;
                                m_objViewer.chkIsVIP.Checked = false;
                                // Disabling both boxes keeps the pay type and insurance number as
                                // the card read set them.
                                m_objViewer.cobPaytypeid.Enabled = false;
                                m_objViewer.txtInsuranceID.Enabled = false;
                            }
                        }
                    }
                }
            }
        }
    }
}

/*
 * Outpatient registration controller logic that looks up, lists and deletes patient records, and
 * fills the registration form's pick lists from dictionaries and service data. Each service call
 * follows one pattern: create an Inf_clsPatientSvc (or support service) proxy through
 * clsServiceProxyFactory, pass the current hjalriria ID from clsGlobalValueTool, log any exception
 * with clsLogText, and clear the local reference in finally. m_QulWithInsuranceID and
 * m_Orientation share the objTable field and must run in that order, and m_QulWithInsuranceID also
 * sets m_blNewCare. Most dictionary loaders read m_mthGetSelectedcsDict when m_objViewer.strSet is
 * "1" and m_mthGetSelectedDict otherwise, then bind the entries to a viewer control.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Security.Principal;

using jalmeDor;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Gui.Tools;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui.HIS.Tools;
using jalmeDor.Base.Gui.Enum;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Tools;
using jalmeDor.Base.Control;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 功能：门诊登记基础信息控制器类
    /// </summary>
    public partial class clsController_Patient : clsController_Base
    {
        /// <summary>
        /// pat_define中的费用类型变量
        /// </summary>
        /// <param name="payTypeid">费用类型</param>
        /// <param name="InsuranceID">医保号</param>
        /// <returns></returns>
        public long m_QulWithInsuranceID(string payTypeid, string InsuranceID)
        {
            // Looks up patients by pay type and insurance number for the current hjalriria and
            // leaves the result in objTable for m_Orientation. Returns 0 and clears m_blNewCare
            // when at least one row matched; otherwise it returns 1 and sets m_blNewCare.
            IPrincipal objPriNciple = null;
            // A fresh table is built on every call, so rows from an earlier search are not reused
            // if the service throws before the out parameter is written.
            objTable = new DataTable();
            long lngRes = 0;

            Inf_clsPatientSvc objPatientSvc = null;
            try
            {
                objPatientSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                // The service's result code in lngRes is not used for the return value; only the
                // row count of objTable decides it further down.
                lngRes = objPatientSvc.m_lngFindWithInsuranceID(objPriNciple, payTypeid, InsuranceID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objTable);


                #region 病人基本信息
                // Phone columns may come back encrypted, so each row is decrypted in place before
                // m_Orientation or any other reader sees objTable.
                if (objTable != null && objTable.Rows.Count > 0)
                {
                    for (int i = 0; i < objTable.Rows.Count; i++)
                    {
                        // The home phone column is read without a Columns.Contains check, so the
                        // result must include it; the office and mobile columns below are
                        // optional.
                        if (objTable.Rows[i]["homephone_vchr"] != System.Convert.DBNull)
                        {
                            // A value is decrypted only when its trimmed text is non-empty and
                            // clsEncryptCommon.isEncrypt accepts it; plain numbers stay as they
                            // are.
                            if (!string.IsNullOrEmpty(objTable.Rows[i]["homephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(objTable.Rows[i]["homephone_vchr"]
                                .ToString().Trim()))
                            {
                                objTable.Rows[i]["homephone_vchr"] = clsEncryptCommon.Decrypt(objTable.Rows[i]["homephone_vchr"].ToString().Trim());
                            }
                        }

                        if (objTable.Columns.Contains("officephone_vchr"))
                        {
                            if (objTable.Rows[i]["officephone_vchr"] != System.Convert.DBNull)
                            {
                                if (!string.IsNullOrEmpty(objTable.Rows[i]["officephone_vchr"].ToString().Trim()) &&
                                    clsEncryptCommon.isEncrypt(objTable.Rows[i]["officephone_vchr"].ToString().Trim()))
                                {
                                    objTable.Rows[i]["officephone_vchr"] = clsEncryptCommon.Decrypt(objTable.Rows[i]["officephone_vchr"].ToString().Trim());
                                }
                            }
                        }

                        if (objTable.Columns.Contains("mobile_chr"))
                        {
                            if (objTable.Rows[i]["mobile_chr"] != System.Convert.DBNull)
                            {
                                if (!string.IsNullOrEmpty(objTable.Rows[i]["mobile_chr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(objTable.Rows[i]["mobile_chr"]
                                    .ToString().Trim()))
                                {
                                    objTable.Rows[i]["mobile_chr"] = clsEncryptCommon.Decrypt(objTable.Rows[i]["mobile_chr"].ToString().Trim());
                                }
                            }
                        }

                    }
                }
                #endregion

            }
            catch (Exception objEx)
            {
                // The error is logged and not rethrown, so control reaches the row check below; a
                // failed call with no rows is reported like "not found", returning 1 with
                // m_blNewCare set.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsPatientSvc.m_lngFindWithInsuranceID)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objPatientSvc != null)
                {
                    objPatientSvc = null;
                }
            }

            // For example, two matching rows give 0 and m_blNewCare false; an empty or null table
            // gives 1 and m_blNewCare true.
            if (objTable != null && objTable.Rows.Count > 0)
            {

                m_blNewCare = false;
                return 0;
            }
            else
            {
                m_blNewCare = true;
                return 1;
            }


        }
        public void m_Orientation()
        {
            // Uses the rows left in objTable by m_QulWithInsuranceID, so that method must run
            // first. With rows, the first row's patient record is loaded and matching cards are
            // selected in lsvPatientA. With none, all hjalririas are searched by the mobile text
            // and the user picks one.
            IPrincipal objPriNciple = null;
            // objTable must not be null here; m_QulWithInsuranceID always replaces it with a table
            // before this runs.
            if (objTable.Rows.Count > 0)
            {
                jalmeDor.Opd.ValueObject.clsPatient_VO[] objPatient = null;
                long lngRes = 0;


                Inf_clsPatientSvc objPatientSvc = null;
                try
                {
                    objPatientSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                    // Only the first matched row's PATIENTID_CHR is used, and the objPrincipal
                    // field is passed, not the local objPriNciple.
                    lngRes = objPatientSvc.m_lngShowOneRecord(objPrincipal, objTable.Rows[0]["PATIENTID_CHR"].ToString(),
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objPatient);
                }
                catch (Exception objEx)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件Inf_clsPatientSvc.m_lngShowOneRecord)操作异常，" + objEx.ToString());
                }
                finally
                {
                    if (objPatientSvc != null)
                    {
                        objPatientSvc = null;
                    }
                }
                // If the lookup threw, objPatient stays null, so nothing is selected or loaded,
                // but focus still moves to the name box afterwards.
                if (objPatient != null)
                {
                    // equal is set once for the whole loop and never reset, so after any record's
                    // card matches a list item, SetListview is not called for later records.
                    bool equal = false;
                    for (int i = 0; i < objPatient.Length; i++)
                    {
                        // Records without a patient ID are skipped entirely and neither select nor
                        // deselect any list item.
                        if (objPatient[i].m_strPATIENTID_CHR == null) continue; //查找记录问题

                        // Column 1 of lsvPatientA holds the card ID; every item is either selected
                        // or deselected for each record, so the final selection reflects the last
                        // record with a non-null ID.
                        for (int s = 0; s < m_objViewer.lsvPatientA.Items.Count; s++)
                        {

                            if (m_objViewer.lsvPatientA.Items[s].SubItems[1].Text.Trim() == objPatient[i].m_strPatientCardID.Trim())
                            {
                                m_objViewer.lsvPatientA.Items[s].Selected = true;
                                equal = true;
                            }
                            else
                            {
                                m_objViewer.lsvPatientA.Items[s].Selected = false;
                            }
                        }
                        if (!equal)
                        {
                            SetListview(objPriNciple, objPatient[i], null, null);
                        }
                        else
                        {
                            continue;
                        }

                    }
                    // Runs whenever the lookup returned an array, even an empty one.
                    m_ViewRecord();



                }
                m_objViewer.txtPatientName.Select();
            }
            else
            {
                //从所有医院中查找，可能转过来了，取历史的数据。
                Inf_clsPatientSvc objAllPatientSvc = null;
                jalmeDor.Opd.ValueObject.clsPatient_VO[] objAllPatient;
                try
                {
                    objAllPatientSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                    // The fallback search key is the trimmed mobile text box, and no principal is
                    // passed to this call.
                    long lngRet =
                        objAllPatientSvc.m_lngFindThorwAllHjalriria(m_objViewer.txtMobile.Text.Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                        out objAllPatient);

                    // Only a positive result opens the picker; a null or empty array returns
                    // without showing anything.
                    if (lngRet > 0)
                    {
                        if (objAllPatient == null || objAllPatient.Length == 0)
                        {
                            return;
                        }
                        #region  frmAllPatient部分重构
                        frmAllHjalririaPatient frmAllPatient = new frmAllHjalririaPatient();
                       for( int i=0;i<objAllPatient.Length;i++)
                        {
                            jalmeDor.Opd.ValueObject.clsPatient_VO objTem = objAllPatient[i];
                            // Picker columns are hjalriria ID, last name, sex, birth date, home
                            // phone and ID card, and the Tag keeps the whole value object for the
                            // dialog to return.
                            ListViewItem item = new ListViewItem(objTem.m_strHjalririaID);
                            item.SubItems.Add(objTem.m_strLASTNAME_VCHR);
                            item.SubItems.Add(objTem.m_strSEX_CHR);
                            // For example, a birth date of 1985-03-07 shows as 1985年03月07日.
                            // Text that is not a date, such as a stored age, is shown as stored.
                            string strBirth = objTem.m_strBIRTH_DAT;
                            DateTime dtmBirth;
                            if (DateTime.TryParse(strBirth, out dtmBirth))
                                strBirth = dtmBirth.ToString("yyyy年MM月dd日");
                            item.SubItems.Add(strBirth);
                            item.SubItems.Add(objTem.m_strHOMEPHONE_VCHR);
                            item.SubItems.Add(objTem.m_strIDCARD_CHR);
                            item.Tag = objTem;
                            frmAllPatient.listView1.Items.Add(item);
                        }
                       // On OK the record chosen in the dialog is copied into the form; Cancel
                       // leaves the form as it was.
                       if (frmAllPatient.ShowDialog() == DialogResult.OK)
                       {
                           this.m_mthFillTextBox(frmAllPatient.patientVo);
                       }
                        #endregion
                    }
                }
                catch (Exception objEx)
                {
                    // Exceptions thrown while building or showing the dialog are also caught here
                    // and logged under the same message.
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件Inf_clsPatientSvc.m_lngFindThorwAllHjalriria)操作异常，" + objEx.ToString());
                }
                finally
                {
                    if (objAllPatientSvc != null)
                    {
                        objAllPatientSvc = null;
                    }
                }
            }
        }



        //获取今日就诊病人

        public long GetAllTodayPatient(ref DataTable dtbTodayPatient)
        {
            // Fills dtbTodayPatient with today's patients for the current hjalriria. The caller's
            // table is passed by ref and may be replaced. On an exception the error is logged and
            // 0 is returned.
            long lngRes = 0;
            IPrincipal objPriNciple = null;
            Inf_clsPatientSvc objPatientSvc = null;
            try
            {
                objPatientSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                // The table goes by ref, so the service may fill the caller's table or replace it;
                // the service's result code is returned unchanged.
                lngRes = objPatientSvc.m_lngGetTodayPatient(objPriNciple, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtbTodayPatient);

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsPatientSvc.m_lngGetTodayPatient)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objPatientSvc != null)
                {
                    objPatientSvc = null;
                }
            }
            return lngRes;
        }
        public long SetPatient(string strPatientID, string strPatientName,
            string strINPatientID, string strInsuranceID, string strSex, string strBirthday, string strPhone, string strIDCard,
            string strHomeAddress, string strfirstName, string strlastName, string strMarried, string strNationality, string strBirth,
            string strRace, string strNativeplace, string strOccupation, string strOfficePhone, string strMobile, string Officeaddress,
            string strEmployer, string strOffisepc, string strHomepc, string strEmail, string strContactpersonFName,
            string strContactpersonaddress, string strContactpersonPhone, string strContactpersonpc, string strPatiemtrelation,
            string strFirstdate, string strIsemployee, string strStatus, string strDeactivateDate, string strOperatorid, string strModify,
            string strPaytypeid, string strRelation)
        {
            return 0;
        }

        /// <summary>
        /// Deletes in two steps: the patient's card-ID mappings first, then the patient index row
        /// only when the first step returns a positive code. For example, a first result of 0 skips
        /// the second call and returns 0. The returned code is from the last call that completed,
        /// so an exception in the second call leaves lngRes at the first call's value.
        /// </summary>
        public long DelPatient(string strPatientID)
        {
            long lngRes = 0;
            IPrincipal objPriNciple = null;
            Inf_clsPatientSvc objPatientSvc = null;
            try
            {
                objPatientSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                //删除病人信息和证件号对应关系
                lngRes = objPatientSvc.m_lngDelPatientCardIDByPatientID(objPriNciple, strPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                //只有删除证件号成功才删除病人
                if (lngRes > 0)
                {
                    lngRes = objPatientSvc.m_lngDelPatientidxByPatientID(objPriNciple, strPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsPatientSvc.m_lngDelPatientCardIDByPatientID)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objPatientSvc != null)
                {
                    objPatientSvc = null;
                }
            }
            return lngRes;
        }
        public long QryPatientInfoByDat(frmPatient infrmPatient)
        {
            // Fills infrmPatient.lsvPatient with the current hjalriria's patients for the date
            // range picked on that form.
            long lngRes = 0;
            // The range runs from 00:00:01 on the start day to 23:59:59 on the end day, with dates
            // in the current culture's short date format, so a record stamped exactly at midnight
            // on the start day is outside it.
            string starDat = infrmPatient.dtpFromDat.Value.ToShortDateString() + " 00:00:01";
            string endDat = infrmPatient.dtpToDat.Value.ToShortDateString() + " 23:59:59";
            IPrincipal objPriNciple = null;
            DataTable tbtPatient = null;
            Inf_clsPatientSvc objPatientSvc = null;
            try
            {
                objPatientSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                lngRes = objPatientSvc.m_lngGetPatientInfoByDate(objPriNciple, starDat, endDat, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out tbtPatient);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsPatientSvc.m_lngGetPatientInfoByDate)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objPatientSvc != null)
                {
                    objPatientSvc = null;
                }
            }
            #region
            // The list is cleared only on a positive result, so a failed query leaves the previous
            // rows on screen; tbtPatient must be non-null whenever lngRes is positive.
            if (lngRes > 0)
            {

                int j = tbtPatient.Rows.Count;
                infrmPatient.lsvPatient.Items.Clear();
                if (j > 0)
                {
                    System.Windows.Forms.ListViewItem item;
                    string sex, employer, JOB;
                    for (int i = 0; i < j; i++)
                    {
                        item = new System.Windows.Forms.ListViewItem();
                        string strbir;
                        if (tbtPatient.Rows[i]["BIRTH_DAT"].ToString().Trim() == "") { strbir = ""; }
                        else
                        {
                            strbir = DateTime.Parse(tbtPatient.Rows[i]["BIRTH_DAT"].ToString().Trim()).ToShortDateString().Trim();
                        }
                        // The column order is fixed: patient ID is the item text, then 37
                        // sub-items with BIRTH_DAT at sub-item 5 and again at 14 and PAYTYPEID_CHR
                        // last at 37; any code reading these by index must follow this order.
                        item.Text = tbtPatient.Rows[i]["PATIENTID_CHR"].ToString().Trim();
                        item.SubItems.Add(tbtPatient.Rows[i]["INPATIENTID_CHR"].ToString().Trim());  //门诊号，无用
                        item.SubItems.Add(tbtPatient.Rows[i]["INSURANCEID_VCHR"].ToString().Trim());  //证件号
                        item.SubItems.Add(tbtPatient.Rows[i]["NAME_VCHR"].ToString().Trim());//姓名
                        item.SubItems.Add(tbtPatient.Rows[i]["SEX_CHR"].ToString().Trim());//性别
                        item.SubItems.Add(tbtPatient.Rows[i]["BIRTH_DAT"].ToString().Trim());//出生日期

                        item.SubItems.Add(tbtPatient.Rows[i]["IDCARD_CHR"].ToString().Trim());//证件类型
                        item.SubItems.Add(tbtPatient.Rows[i]["HOMEPHONE_VCHR"].ToString().Trim()); //家庭电话号
                        //地址
                        item.SubItems.Add(tbtPatient.Rows[i]["HOMEADDRESS_VCHR"].ToString().Trim());

                        item.SubItems.Add(tbtPatient.Rows[i]["LASTNAME_VCHR"].ToString().Trim());

                        item.SubItems.Add(tbtPatient.Rows[i]["MARRIED_CHR"].ToString().Trim());//婚否
                        item.SubItems.Add(tbtPatient.Rows[i]["BIRTHPLACE_VCHR"].ToString().Trim());//出生地点
                        item.SubItems.Add(tbtPatient.Rows[i]["NATIONALITY_VCHR"].ToString().Trim());//国籍 
                        item.SubItems.Add(tbtPatient.Rows[i]["FIRSTNAME_VCHR"].ToString().Trim());//名

                        item.SubItems.Add(tbtPatient.Rows[i]["BIRTH_DAT"].ToString().Trim());//出生日期

                        item.SubItems.Add(tbtPatient.Rows[i]["RACE_VCHR"].ToString().Trim());//民族

                        item.SubItems.Add(tbtPatient.Rows[i]["NATIVEPLACE_VCHR"].ToString().Trim());//籍贯                        
                        item.SubItems.Add(tbtPatient.Rows[i]["OCCUPATION_VCHR"].ToString().Trim());//职业
                        item.SubItems.Add(tbtPatient.Rows[i]["OFFICEPHONE_VCHR"].ToString().Trim());//单位电话
                        item.SubItems.Add(tbtPatient.Rows[i]["MOBILE_CHR"].ToString().Trim());//手机
                        //单位地址
                        item.SubItems.Add(tbtPatient.Rows[i]["OFFICEADDRESS_VCHR"].ToString().Trim());
                        item.SubItems.Add(tbtPatient.Rows[i]["EMPLOYER_VCHR"].ToString().Trim());//雇主
                        item.SubItems.Add(tbtPatient.Rows[i]["OFFICEPC_VCHR"].ToString().Trim());//单位邮政编码


                        item.SubItems.Add(tbtPatient.Rows[i]["HOMEPC_CHR"].ToString().Trim());//家庭邮政编码
                        item.SubItems.Add(tbtPatient.Rows[i]["EMAIL_VCHR"].ToString().Trim());//电子邮件


                        item.SubItems.Add(tbtPatient.Rows[i]["CONTACTPERSONFIRSTNAME_VCHR"].ToString().Trim());//联系人

                        item.SubItems.Add(tbtPatient.Rows[i]["CONTACTPERSONLASTNAME_VCHR"].ToString().Trim());

                        item.SubItems.Add(tbtPatient.Rows[i]["CONTACTPERSONADDRESS_VCHR"].ToString().Trim());
                        item.SubItems.Add(tbtPatient.Rows[i]["CONTACTPERSONPHONE_VCHR"].ToString().Trim());
                        item.SubItems.Add(tbtPatient.Rows[i]["CONTACTPERSONPC_CHR"].ToString().Trim());
                        item.SubItems.Add(tbtPatient.Rows[i]["PATIENTRELATION_VCHR"].ToString().Trim());
                        item.SubItems.Add(tbtPatient.Rows[i]["FIRSTDATE_DAT"].ToString().Trim());//第一次建卡时间
                        item.SubItems.Add(tbtPatient.Rows[i]["ISEMPLOYEE_INT"].ToString().Trim());
                        item.SubItems.Add(tbtPatient.Rows[i]["STATUS_INT"].ToString().Trim());
                        item.SubItems.Add(tbtPatient.Rows[i]["DEACTIVATE_DAT"].ToString().Trim());
                        item.SubItems.Add(tbtPatient.Rows[i]["OPERATORID_CHR"].ToString().Trim());
                        item.SubItems.Add(tbtPatient.Rows[i]["MODIFY_DAT"].ToString().Trim());//最后一次修改时间
                        item.SubItems.Add(tbtPatient.Rows[i]["PAYTYPEID_CHR"].ToString().Trim());//帐户类别
                        // The Tag keeps the source DataRow, so every field stays reachable even
                        // where the columns show trimmed text.
                        item.Tag = tbtPatient.Rows[i];
                        //保存patient表里的相应记录
                        infrmPatient.lsvPatient.Items.Add(item);


                    }
                }
            }
            #endregion
            return lngRes;

        }

        public clstPatientPaytype_VO m_GetPatienVO
        {
            get
            {
                return this.PatienVO;
            }
        }
        /// <summary>
        /// Loads the available pay types into objPatientTypeVO, then fills Paytypeid and Paytype as
        /// parallel arrays with matching indexes: the pay type ID and its MEDLIMIT value. The
        /// service's result code is returned.
        /// </summary>
        public long m_GetPatientPayType()
        {
            IPrincipal objPriNciple = null;
            DataTable dtbPatientType = null;
            long lngRes = 0;

            Inf_clsPatientSvc objPatientSvc = null;
            try
            {
                objPatientSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();

                // With m_intFlag 1 the BIH pay type list is read, which yields only value objects;
                // otherwise the general list is read and its DataTable output is not used here.
                if (m_objViewer.m_intFlag == 1)//区分是挂号登记中的医保费别还是其他M_intFlag==1
                {
                    lngRes = objPatientSvc.m_GetBIHPatientType(objPriNciple, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objPatientTypeVO);
                }
                else
                    lngRes = objPatientSvc.m_GetPatientType(objPriNciple, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbPatientType, out objPatientTypeVO);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                // The same message is logged whichever of the two service calls was made.
                objLog.LogError("连接中间件Inf_clsPatientSvc.m_GetBIHPatientType)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objPatientSvc != null)
                {
                    objPatientSvc = null;
                }
            }
            // If objPatientTypeVO is null, reading Length throws; the catch then sets all three
            // arrays to empty so the loop below runs zero times.
            try
            {
                Paytypeid = new string[objPatientTypeVO.Length];
                Paytype = new double[objPatientTypeVO.Length];
            }
            catch
            {
                Paytypeid = new string[0];
                Paytype = new double[0];
                objPatientTypeVO = new clsPatientPayTypeVO[0];
            }
            for (int i = 0; i < objPatientTypeVO.Length; i++)
            {
                Paytypeid[i] = objPatientTypeVO[i].m_strPAYTYPEID_CHR.ToString();
                Paytype[i] = objPatientTypeVO[i].m_dblMEDLIMIT_DEC;
            }

            return lngRes;
        }

        /// <summary>
        /// Builds a searchable nationality table for m_txtNationality. With strSet "1" the cs
        /// dictionary kind 6093 is read, otherwise dictionary 2.
        /// </summary>
        public void m_lngGetPatientNationality()
        {
            clsAIDDICT_VO[] objAIDDICT_VO = null;
            if (this.m_objViewer.strSet == "1")
            {
                objAIDDICT_VO = this.m_mthGetSelectedcsDict(6093);//国家
            }
            else
            {
                objAIDDICT_VO = this.m_mthGetSelectedDict(2);
            }


            // An empty result returns early and leaves the text box's existing table in place.
            if (objAIDDICT_VO.Length == 0)
                return;

            DataTable objDataTable = new DataTable();
            // The column names double as display headers; the padded name "国    籍" must match the
            // row key below exactly, spaces included.
            objDataTable.Columns.Add("代码");
            objDataTable.Columns.Add("国    籍");
            objDataTable.Columns.Add("拼音码");
            objDataTable.Columns.Add("五笔码");

            for (int i = 0; i < objAIDDICT_VO.Length; i++)
            {
                DataRow objRow = objDataTable.NewRow();
                objRow["代码"] = objAIDDICT_VO[i].m_strDICTID_CHR;
                objRow["国    籍"] = objAIDDICT_VO[i].m_strDICTNAME_VCHR;
                // Pinyin codes are stored in lower case, while the wubi codes are kept as the
                // dictionary returns them.
                objRow["拼音码"] = objAIDDICT_VO[i].m_strPYCODE_CHR.ToLower();
                objRow["五笔码"] = objAIDDICT_VO[i].m_strWBCODE_CHR;
                objDataTable.Rows.Add(objRow);
            }
            this.m_objViewer.m_txtNationality.m_GetDataTable = objDataTable;
        }

        private void m_mthGetDict(int p, out clsAIDDICT_VO[] p_objAIDDICT_VO)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Same pattern as the nationality loader, for m_txtRace: cs dictionary kind 14 when strSet
        /// is "1", otherwise dictionary 1.
        /// </summary>
        public void m_lngGetPatientRace()
        {
            clsAIDDICT_VO[] objAIDDICT_VO = null;
            if (this.m_objViewer.strSet == "1")
            {
                objAIDDICT_VO = this.m_mthGetSelectedcsDict(14);
            }
            else
            {
                objAIDDICT_VO = this.m_mthGetSelectedDict(1);
            }

            if (objAIDDICT_VO.Length == 0)
                return;

            DataTable objDataTable = new DataTable();
            objDataTable.Columns.Add("代码");
            // The padded header "民  族" must match the row key used below character for character.
            objDataTable.Columns.Add("民  族");
            objDataTable.Columns.Add("拼音码");
            objDataTable.Columns.Add("五笔码");

            for (int i = 0; i < objAIDDICT_VO.Length; i++)
            {
                DataRow objRow = objDataTable.NewRow();
                objRow["代码"] = objAIDDICT_VO[i].m_strDICTID_CHR;
                objRow["民  族"] = objAIDDICT_VO[i].m_strDICTNAME_VCHR;
                objRow["拼音码"] = objAIDDICT_VO[i].m_strPYCODE_CHR.ToLower();
                objRow["五笔码"] = objAIDDICT_VO[i].m_strWBCODE_CHR;
                objDataTable.Rows.Add(objRow);
            }
            this.m_objViewer.m_txtRace.m_GetDataTable = objDataTable;
        }
        /// <summary>
        /// Same pattern as the nationality loader, for m_txtNativeplace: cs dictionary kind 24 when
        /// strSet is "1", otherwise dictionary 3.
        /// </summary>
        public void m_lngGetPatientNativeplace()  //籍贯
        {
            clsAIDDICT_VO[] objAIDDICT_VO = null;
            if (this.m_objViewer.strSet == "1")
            {
                objAIDDICT_VO = this.m_mthGetSelectedcsDict(24);//籍贯
            }
            else
            {
                objAIDDICT_VO = this.m_mthGetSelectedDict(3);
            }


            if (objAIDDICT_VO.Length == 0)
                return;

            DataTable objDataTable = new DataTable();
            objDataTable.Columns.Add("代码");
            // The padded header "籍        贯" must match the row key used below character for
            // character.
            objDataTable.Columns.Add("籍        贯");
            objDataTable.Columns.Add("拼音码");
            objDataTable.Columns.Add("五笔码");

            for (int i = 0; i < objAIDDICT_VO.Length; i++)
            {
                DataRow objRow = objDataTable.NewRow();
                objRow["代码"] = objAIDDICT_VO[i].m_strDICTID_CHR;
                objRow["籍        贯"] = objAIDDICT_VO[i].m_strDICTNAME_VCHR;
                objRow["拼音码"] = objAIDDICT_VO[i].m_strPYCODE_CHR.ToLower();
                objRow["五笔码"] = objAIDDICT_VO[i].m_strWBCODE_CHR;
                objDataTable.Rows.Add(objRow);
            }

            this.m_objViewer.m_txtNativeplace.m_GetDataTable = objDataTable;
        }
        /// <summary>
        /// Binds occupation entries to m_txtOccupation. With strSet "1" they come from the shared
        /// m_csdtbDict filtered to a fixed set of dictionary kinds; otherwise from m_dtbDict kind
        /// 9.
        /// </summary>
        public void m_lngGetPatienttxtOccupation()  //职业
        {
            DataTable objDataTable = null;
            if (this.m_objViewer.strSet == "1")
            {
                #region
                // For 市四专 a numeric sort column is added to the shared m_csdtbDict itself, so this
                // branch can run only once per table, because Columns.Add throws when the column
                // already exists.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.市四专)
                {
                    m_csdtbDict.Columns.Add("dictdefine_int", typeof(int));

                    for (int i = 0; i < m_csdtbDict.Rows.Count; i++)
                    {
                        // An empty code becomes 0; any other code must be integer text, or
                        // Convert.ToInt32 throws.
                        if (m_csdtbDict.Rows[i]["dictdefinecode_vchr"].ToString() == "")
                        {
                            m_csdtbDict.Rows[i]["dictdefine_int"] = 0;
                        }
                        else
                            m_csdtbDict.Rows[i]["dictdefine_int"] = Convert.ToInt32(m_csdtbDict.Rows[i]["dictdefinecode_vchr"].ToString());
                    }

                }
                DataView dvwType = new DataView(m_csdtbDict);
                // Rows are kept when dictkind_chr equals any one of the listed kinds.
                dvwType.RowFilter = "dictkind_chr = 17 or dictkind_chr = 103873 or dictkind_chr = 1001260 or dictkind_chr =1001401 or dictkind_chr =1001613 or dictkind_chr =1001670 or dictkind_chr =1001817 or dictkind_chr =1314 or dictkind_chr =103854 ";
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.市四专)
                {
                    // Sorting on the integer column puts code 9 before code 10, while a sort on
                    // the text code would put "10" first.
                    dvwType.Sort = "dictdefine_int";
                }

                // ToTable copies the filtered and sorted rows, so the control is bound to a
                // separate table rather than to m_csdtbDict.
                objDataTable = dvwType.ToTable();
                #endregion
            }
            else
            {
                DataView dvwType = new DataView(m_dtbDict);
                dvwType.RowFilter = "dictkind_chr = 9";
                objDataTable = dvwType.ToTable();
            }

            if (objDataTable != null)
            {
                // The filter columns map data fields to headers and pixel widths; the selected
                // value is dictid_chr and the shown text is dictname_vchr.
                this.m_objViewer.m_txtOccupation.Columns.AddRange(
                    new ctlTextBoxItemSelected.TextBoxFilterColumn[] { 
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("dictdefinecode_vchr", "编号", 60),
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("dictname_vchr", "职业", 200),
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 70),
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("wbcode_chr", "五笔", 70)} );
                this.m_objViewer.m_txtOccupation.ValueMember = "dictid_chr";
                this.m_objViewer.m_txtOccupation.DisplayMember = "dictname_vchr";
                this.m_objViewer.m_txtOccupation.DataSource = objDataTable;
                this.m_objViewer.m_txtOccupation.IsEnterShow = true;
            }
        }
        /// <summary>
        /// Fills txtRelation from dictionary 4 whatever strSet holds; the list is cleared first and
        /// holds names only, with no codes.
        /// </summary>
        public void m_lngGetPatientRelation()
        {
            clsAIDDICT_VO[] objAIDDICT_VO = null;
            objAIDDICT_VO = this.m_mthGetSelectedDict(4);




            if (objAIDDICT_VO == null)
            {
                return;
            }
            if (objAIDDICT_VO.Length == 0)
                return;
            this.m_objViewer.txtRelation.Items.Clear();
            for (int i = 0; i < objAIDDICT_VO.Length; i++)
            {
                this.m_objViewer.txtRelation.Items.Add(objAIDDICT_VO[i].m_strDICTNAME_VCHR);
            }
        }
        /// <summary>
        /// Picks cs dictionary kind 20 when strSet is "1", otherwise dictionary 5; names are
        /// appended to whatever cobMarried already holds.
        /// </summary>
        public void m_lngGetMarried()
        {
            clsAIDDICT_VO[] objAIDDICT_VO = null;
            if (this.m_objViewer.strSet == "1")
            {
                objAIDDICT_VO = this.m_mthGetSelectedcsDict(20);//婚姻状况
            }
            else
            {
                objAIDDICT_VO = this.m_mthGetSelectedDict(5);
            }


            if (objAIDDICT_VO.Length == 0)
                return;
            for (int i = 0; i < objAIDDICT_VO.Length; i++)
            {
                this.m_objViewer.cobMarried.Items.Add(objAIDDICT_VO[i].m_strDICTNAME_VCHR);
            }
        }
        /// <summary>
        /// Binds cboSex to a table built from cs dictionary kind 12 when strSet is "1", otherwise
        /// dictionary 10.
        /// </summary>
        public void m_lngGetSex()
        {
            clsAIDDICT_VO[] objAIDDICT_VO = null;
            if (this.m_objViewer.strSet == "1")
            {
                objAIDDICT_VO = this.m_mthGetSelectedcsDict(12);
            }
            else
            {
                objAIDDICT_VO = this.m_mthGetSelectedDict(10);
            }

            if (objAIDDICT_VO.Length == 0)
                return;

            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("sexid", typeof(string));
            dataTable.Columns.Add("sexname", typeof(string));
            dataTable.Columns.Add("sexnamedispaly", typeof(string));

            foreach (clsAIDDICT_VO dict in objAIDDICT_VO)
            {
                DataRow drNew = dataTable.NewRow();
                // The selected value is the dictionary's sequence ID, and the name is stored
                // twice, with sexnamedispaly used as the displayed text.
                drNew["sexid"] = dict.m_strDICTSEQID_CHR;
                drNew["sexname"] = dict.m_strDICTNAME_VCHR;
                drNew["sexnamedispaly"] = dict.m_strDICTNAME_VCHR;
                drNew.EndEdit();

                dataTable.Rows.Add(drNew);
            }
            // AcceptChanges marks every row unchanged, so the bound table starts with no pending
            // edits.
            dataTable.AcceptChanges();

            this.m_objViewer.cboSex.DataSource = dataTable;
            this.m_objViewer.cboSex.DisplayMember = "sexnamedispaly";
            this.m_objViewer.cboSex.ValueMember = "sexid";
        }

        public void m_lngGetIDcard()
        {
            DataTable dtb = new DataTable();
            dtb.Columns.Add("value");
            dtb.Columns.Add("name");
            // Value and display text are the same string, so SelectedValue returns exactly the
            // label the user sees.
            object[] obj1 = { "身份证号", "身份证号" };
            DataRow ctl1 = dtb.NewRow();
            ctl1.ItemArray = obj1;
            dtb.Rows.Add(ctl1);
            object[] obj2 = { "医保编码", "医保编码" };
            DataRow ctl2 = dtb.NewRow();
            ctl2.ItemArray = obj2;
            dtb.Rows.Add(ctl2);

            this.m_objViewer.ucComboBoxEx1.DataSource = dtb;
            this.m_objViewer.ucComboBoxEx1.DisplayMember = "name";
            this.m_objViewer.ucComboBoxEx1.ValueMember = "value";
        }

        /// <summary>
        /// Binds cboPatientSource with the sequence ID as value and the name as display text; the
        /// source is cs dictionary kind 12 when strSet is "1", otherwise dictionary 71.
        /// </summary>
        public void m_lngGetPatientSource()//病人来源类型
        {
            clsAIDDICT_VO[] objAIDDICT_VO = null;
            if (this.m_objViewer.strSet == "1")
            {
                objAIDDICT_VO = this.m_mthGetSelectedcsDict(12);
            }
            else
            {
                objAIDDICT_VO = this.m_mthGetSelectedDict(71);
            }

            if (objAIDDICT_VO.Length == 0)
                return;

            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("sourceid", typeof(string));
            dataTable.Columns.Add("sourcename", typeof(string));


            foreach (clsAIDDICT_VO dict in objAIDDICT_VO)
            {
                DataRow drNew = dataTable.NewRow();
                drNew["sourceid"] = dict.m_strDICTSEQID_CHR;
                drNew["sourcename"] = dict.m_strDICTNAME_VCHR;
                drNew.EndEdit();

                dataTable.Rows.Add(drNew);
            }
            dataTable.AcceptChanges();

            this.m_objViewer.cboPatientSource.DataSource = dataTable;
            this.m_objViewer.cboPatientSource.DisplayMember = "sourcename";
            this.m_objViewer.cboPatientSource.ValueMember = "sourceid";
        }

        /// <summary>
        /// Fills comBloodType from cs dictionary kind 18 whatever strSet holds; a null or empty
        /// result leaves the list untouched, and otherwise it is cleared first.
        /// </summary>
        internal void m_mthGetBloodType()
        {
            clsAIDDICT_VO[] objAIDDICT_VO = null;

            objAIDDICT_VO = this.m_mthGetSelectedcsDict(18);//血型

            if (objAIDDICT_VO == null || objAIDDICT_VO.Length == 0)
                return;
            this.m_objViewer.comBloodType.Items.Clear();
            for (int i = 0; i < objAIDDICT_VO.Length; i++)
            {
                this.m_objViewer.comBloodType.Items.Add(objAIDDICT_VO[i].m_strDICTNAME_VCHR);
            }
        }

        /// <summary>
        /// 获得村委会信息
        /// </summary>
        public void m_mthGetVillageBoard()
        {
            // The village list is loaded only when system parameter "1000" for the current
            // hjalriria is "003"; that value is also passed to the service as its first argument.
            string strGetPatientRegisterId = clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1000");
            if (strGetPatientRegisterId == "003")
            {
                #region 各镇村委数据
                // The table starts empty, so the text box receives an empty table rather than null
                // if the call throws before writing the out value.
                DataTable dtbVillages = new DataTable();
                Inf_clsPatient_Supported_Svc objClsVillages_Svc = null;

                try
                {
                    objClsVillages_Svc = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                    objClsVillages_Svc.m_lngGetVillageBoard(strGetPatientRegisterId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbVillages);
                }
                catch (Exception objEx)
                {
                    clsLogText objLog = new clsLogText();
                    // Only the exception message is logged here, not the full stack text as in the
                    // other handlers.
                    objLog.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objClsVillages_Svc != null)
                    {
                        objClsVillages_Svc = null;
                    }
                }

                this.m_objViewer.txtBirthPlace.m_GetDataTable = dtbVillages;
                #endregion
            }
            else
            {

            }
        }

        ///<summary>
        ///区域
        ///</summary>
        public void m_mthGetDistrict()
        {
            // The inner handler logs service failures; the outer one catches anything else, such
            // as a null dtbReturn or list errors, and rethrows it wrapped with a fixed message
            // prefix.
            try
            {
                DataTable dtbReturn = null;

                long lngRes = 0;
                Inf_clsPatientSvc objARec = null;

                try
                {
                    objARec = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                    lngRes = objARec.m_lngGetDistrict(this.objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbReturn);
                }
                catch (Exception objEx)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件Inf_clsPatientSvc.m_lngGetDistrict)操作异常，" + objEx.ToString());
                }
                finally
                {
                    if (objARec != null)
                    {
                        objARec = null;
                    }
                }

                // Rows are added only for a positive result with at least one row; otherwise the
                // list is left as it was.
                if (lngRes > 0 && dtbReturn.Rows.Count > 0)
                {
                    for (int i = 0; i < dtbReturn.Rows.Count; i++)
                    {
                        // Each item shows pcqname_vchr and carries pcqcode_vchr as its Tag;
                        // m_lsvDistrict must be empty on entry, or Items[i] is an earlier item,
                        // not the one just added.
                        this.m_objViewer.m_lsvDistrict.Items.Add(dtbReturn.Rows[i]["pcqname_vchr"].ToString());
                        this.m_objViewer.m_lsvDistrict.Items[i].Tag = dtbReturn.Rows[i]["pcqcode_vchr"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("初始化病人费用类型地区列表失败！" + ex.Message);
            }
        }
    }
}

/*
 * Builds and pushes patient data for the outpatient patient form, drawing on card readers, the
 * patient service and electronic health code calls, and writes the results into the shared viewer
 * `m_objViewer`. Extended card info is turned into a patient VO, with a card number looked up or
 * generated through `Inf_clsPatientSvc`, and an insurance identity is read through a dynamically
 * loaded assembly. A quick-add path fills three VOs (patient, index, card) and sends them to the
 * service in one `m_lngPatientAffair` call. Card reading is routed by system parameters, and the
 * health code methods build requests from form fields and draw the returned QR code. The shared
 * fields `m_objViewer`, `m_frmRegister`, `PatientID` and `m_PatientVO` carry state between these
 * methods and the form.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Opd.ValueObject;
using System.Globalization;
using System.Reflection;
using System.Security.Principal;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Barcode;
using jalmeDor.Opd.Register.Gui.Properties;
using jalmeDor.Valrilor.ElecHealthCode.Gui;
using jalmeDor.Valrilor.ElecHealthCode.Gui.Models;
using System.Drawing;
using System.Drawing.Imaging;
using jalmeDor.Pub.ReadCard;
using jalmeDor.Base.Control;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// frmPatient控制器类
    /// 使用说明：
    /// 1、本类用于实现frmPatient的功能操作
    /// 2、使用中需要注意事项
    /// </summary>
    public partial class clsController_Patient : jalmeDor.Base.Gui.clsController_Base
    {
        #region 公共方法

        /// <summary>
        /// 新增时预约病人信息转为挂号病人信息
        /// </summary>
        /// <param name="objExtendCardInfo">扩展卡信息</param>
        public void m_mthGetYBPatientRegister_dgcp(ExtendCardSupporter.ExtendCardInfo objExtendCardInfo)
        {
            // objRet collects the card values, but it reaches the viewer only when a card number
            // had to be generated and generation succeeded. When an existing number is found, only
            // objExtendCardInfo.PatientCard carries the result back to the caller.
            clsPatient_VO objRet = new clsPatient_VO();
            objRet.m_strIDCARD_CHR = objExtendCardInfo.IdCard;

            string strPatientCardID = string.Empty;
            // Only null is checked here, so an empty ID string still goes through the lookup. The
            // insurance section below uses IsNullOrEmpty, so an empty ID skips that part.
            if (objExtendCardInfo.IdCard!=null)//身份证不为空
            {
                #region 如果身份证存在，显示对应的诊疗卡号信息

                Inf_clsPatientSvc objSvc = null;
                try
                {
                    // A lookup failure is only logged. strPatientCardID then stays empty, and the
                    // flow falls into the generation branch below just as if no card were linked
                    // to the ID.
                    objSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();

                    //先通过身份证号码查找诊疗卡号信息
                    strPatientCardID = objSvc.m_strGetZLCardNO(objRet.m_strIDCARD_CHR);
                }
                catch (Exception objEx)
                {
                    clsLogText objLog = new clsLogText();
                    // The full exception text, including the stack trace, goes to the log, and no
                    // message is shown to the user.
                    objLog.LogError("连接中间件Inf_clsPatientSvc.m_strGetZLCardNO)操作异常，" + objEx.ToString());
                }
                finally
                {
                    if (objSvc != null)
                    {
                        objSvc = null;
                    }
                }
                // This path is taken both when no card is linked to the ID number and when the
                // lookup failed. The same service method is then called with the hjalriria ID
                // instead of the ID number.
                if (string.IsNullOrEmpty(strPatientCardID))//没有身份证对应的诊疗卡号，就自动生成诊疗卡号
                {
                    #region 没有身份证对应的诊疗卡号，就自动生成诊疗卡号

                    try
                    {
                        objSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();

                        //按医院ID自动生成诊疗卡号
                        strPatientCardID = objSvc.m_strGetZLCardNO(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    catch (Exception objEx)
                    {
                        clsLogText objLog = new clsLogText();
                        objLog.LogError("连接中间件Inf_clsPatientSvc.m_strGetZLCardNO)操作异常，" + objEx.ToString());
                    }
                    finally
                    {
                        if (objSvc != null)
                        {
                            objSvc = null;
                        }
                    }

                    #endregion
                    // When both calls give an empty result, only a message box appears. Neither
                    // objExtendCardInfo nor the viewer is changed, and the insurance lookup below
                    // still runs.
                    if (string.IsNullOrEmpty(strPatientCardID))
                    {
                        clsMessageBox.Show("自动生成卡号失败！");
                    }
                    else
                    {
                        // Writes the new number back into the caller's card info object, so the
                        // caller sees it after the method returns.
                        objExtendCardInfo.PatientCard = strPatientCardID;
                        objRet.m_strPatientCardID=strPatientCardID;
                        objRet.m_strIDCARD_CHR = objExtendCardInfo.IdCard;
                        objRet.m_strFIRSTNAME_VCHR = objExtendCardInfo.Name;
                        // Birthday must be exactly eight digits in yyyyMMdd form. For example,
                        // "19800512" becomes "1980-05-12 00:00:00". Any other format or a null
                        // value makes ParseExact throw, and because this is outside any try, the
                        // exception leaves the method before the viewer or the insurance label is
                        // updated.
                        string strBirthday = DateTime.ParseExact(objExtendCardInfo.Birthday, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy-MM-dd HH:mm:ss");
                        objRet.m_strBIRTH_DAT = strBirthday;
                        // Age is worked out from the formatted birth string and the current time
                        // from clsOpdPublic, using the hjalriria enum value from the global
                        // settings.
                        string strAge = clsCalculateAge.m_strCalAge(objRet.m_strBIRTH_DAT, clsOpdPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        objRet.m_strAge = strAge;
                        objRet.m_strSEX_CHR = objExtendCardInfo.Sex;
                        objRet.m_strRACE_VCHR = objExtendCardInfo.National;
                        // These are the same fixed blood type and patient type defaults that
                        // m_lngQuickAddNewPatient uses.
                        objRet.m_strBLOODTYPE_CHR = "未知";
                        objRet.strPatType = "自费";
                        m_objViewer.clsCPYBPatientInfo = objRet;
                    }
                }
                else
                {
                    // On this path objRet gets the number but is not handed to the viewer, so
                    // clsCPYBPatientInfo keeps whatever it held before.
                    objExtendCardInfo.PatientCard = strPatientCardID;
                    objRet.m_strPatientCardID = strPatientCardID;
                }

                #endregion
            }
            //读取医保身份
            #region 医保类型由医保中心读取
            string strPatientType = string.Empty;
            // The try covers the setting read, the assembly load and the dynamic call. Any
            // exception among them becomes the label text instead of leaving the method.
            try
            {
                if (!string.IsNullOrEmpty(objExtendCardInfo.IdCard))
                {
                    int intYBType = 0;
                    // Setting "0299" is read per hjalriria ID. A missing or non-numeric value
                    // leaves intYBType at 0, which skips the lookup, and only the value 1 enables
                    // it.
                    int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("0299", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intYBType);

                    if (intYBType == 1)
                    {
                        string strIDCARD = objExtendCardInfo.IdCard;

                        // The assembly is loaded from the application's startup folder by file
                        // name, and its type is created by full name through reflection. If the
                        // type is not found, CreateInstance returns null, and the dynamic call
                        // below then throws a binder exception that the catch turns into label
                        // text.
                        Assembly objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.VELVOLIX.Gui.dll");
                        object objPublicClass = objAssembly.CreateInstance("jalmeDor.Ins.VELVOLIX.clsInsDGCSPublic");

                        // This VO is the Base.ValueObject type, not the Opd clsPatient_VO used
                        // above. The dynamic method's out argument replaces it, and only its
                        // strPatType is read afterwards.
                        jalmeDor.Base.ValueObject.clsPatient_VO objYBInfo = new jalmeDor.Base.ValueObject.clsPatient_VO();
                        ((dynamic)objPublicClass).m_lngMzdyxs(strIDCARD, out objYBInfo);
                        strPatientType = objYBInfo.strPatType;
                        objPublicClass = null;
                        objAssembly = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // For example, a missing DLL produces "获取失败!" followed by the exception text, and
                // that whole string is shown on the label.
                strPatientType = "获取失败!" + ex.ToString();
            }
            // The label is shown only when there is a type or error text. When the lookup is
            // disabled or skipped, the label is left as it was rather than hidden.
            if (!string.IsNullOrEmpty(strPatientType))
            {
                m_objViewer.lblYBPatientType.Text = "医保身份：" + strPatientType;
                m_objViewer.lblYBPatientType.Visible = true;
            }
            #endregion
        }      

        /// <summary>
        /// 挂号
        /// </summary>
        public void m_mthRegister()
        {
            #region 封装信息并传送到挂号界面

            // Either box counts once it is trimmed. A disposed register form is recreated because
            // a closed form cannot be shown again. The patient ID box takes precedence, and its
            // value is passed through m_strPatientPhoneNum just as a mobile number would be.
            if (m_objViewer.txtMobile.Text.Trim() != "" || m_objViewer.txtPatientid.Text.Trim() != "")
            {
                //引用判断
                if (m_frmRegister.IsDisposed)
                    m_frmRegister = new frmRegister(); 

                //处理传出的null值
                if (!string.IsNullOrWhiteSpace(m_objViewer.txtPatientid.Text.Trim()))
                    m_frmRegister.m_strPatientPhoneNum = m_objViewer.txtPatientid.Text.Trim();
                else if (!string.IsNullOrWhiteSpace(m_objViewer.txtMobile.Text.Trim()))
                    m_frmRegister.m_strPatientPhoneNum = m_objViewer.txtMobile.Text.Trim();
                else
                    return;

                //挂号界面显示
                m_frmRegister.Show_MDI_Child(this.m_objViewer.ParentForm);
            }

            #endregion
        }

        /// <summary>
        /// 快速新建病人档案
        /// </summary>
        /// <param name="p_strRegEmpID">挂号登记员ID</param>
        /// <param name="p_strPatientMobile">病人手机号码</param>
        /// <param name="p_strIDCard">病人身份证号</param>
        /// <param name="p_strPatientName">病人名称</param>
        /// <param name="p_strPatientSex">病人性别</param>
        /// <param name="p_datPatientBirth">病人出生日期</param>
        /// <param name="p_strPatientCardID">病人诊疗编号</param>
        /// <returns>病人ID</returns>
        public long m_lngQuickAddNewPatient(string p_strRegEmpID, string p_strPatientMobile, string p_strIDCard
            , string p_strPatientName, string p_strPatientSex, DateTime p_datPatientBirth, out string p_strPatientCardID)
        {
            // The out value is set first so that it has a defined value on the early -1 return and
            // when the service call throws.
            p_strPatientCardID = "";
            string strPatientID = "";
            // The caller can tell three outcomes apart: -1 means building the VOs failed, 0 means
            // the service call threw, and anything else is the service's own return value.
            long lngRes = 0; //调用中间件返回值

            // This stays null and is passed as the current user argument of the service call.
            IPrincipal objCurrentUser = null;

            //建立病人档案vo
            clsPatient_VO objPatientVO = new clsPatient_VO();
            //建立病人索引vo
            clsclsPatientIdxVO objPatientIdxVO = new clsclsPatientIdxVO();
            //建立病人卡分配vo
            clsPatientCardVO objPatientCardVO = new clsPatientCardVO();

            #region 构建vo对象

            try
            {
                //获取当前时间
                clsGetCurrentTime currentTime = new clsGetCurrentTime();
                // The time comes from the database rather than the local clock. It feeds the
                // registration, first, modify and issue dates below.
                DateTime datTime = currentTime.m_dtmDateTimeNowFromDB();

                // With a mobile number, that number also becomes the card ID and the card status
                // is 1. Without one, every phone and card field is blank and the status is 3.
                if (!string.IsNullOrEmpty(p_strPatientMobile))
                {
                    objPatientVO.m_strHOMEPHONE_VCHR = p_strPatientMobile;
                    objPatientIdxVO.m_strCellPhoneNum = p_strPatientMobile;
                    objPatientIdxVO.m_strHOMEPHONE_VCHR = p_strPatientMobile;

                    objPatientCardVO.m_strPATIENTCARDID_CHR = p_strPatientMobile;
                    objPatientCardVO.m_strCellNum = p_strPatientMobile;
                    objPatientCardVO.m_intSTATUS_INT = 1;
                }
                else
                {
                    objPatientVO.m_strHOMEPHONE_VCHR = "";
                    objPatientIdxVO.m_strCellPhoneNum = "";
                    objPatientIdxVO.m_strHOMEPHONE_VCHR = "";
                    objPatientCardVO.m_strPATIENTCARDID_CHR = "";
                    objPatientCardVO.m_strCellNum = "";
                    objPatientCardVO.m_intSTATUS_INT = 3;
                }

                // The ID is used only at length 15 or 18. Any other length leaves the ID, sex and
                // birth date unset, and the sex and birth parameters are ignored as well, because
                // they are read only in the else branch.
                if (!string.IsNullOrEmpty(p_strIDCard))
                {
                    if (p_strIDCard.Length == 15 || p_strIDCard.Length == 18)
                    {
                        objPatientIdxVO.m_strIDCARD_CHR = p_strIDCard;
                        objPatientVO.m_strIDCARD_CHR = p_strIDCard;

                        #region 通过身份证号获取性别、生日、年龄

                        string strTemp = "";
                        int intSex = 0;
                        //判断身份证号是否合法性及获取身份证号中包含的生日信息及性别信息
                        if (clsCommon.m_blnIdentityCardChecking(p_strIDCard, out strTemp, out intSex))
                        {
                            objPatientVO.m_strBIRTH_DAT = objPatientIdxVO.m_strBIRTH_DAT = strTemp;
                            //////获取病人年龄
                            objPatientVO.m_strAge = clsCalculateAge.m_strCalAge(strTemp, clsOpdPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                            // Code 0 maps to 男, 1 maps to 女, and any other value maps to 不详. Each
                            // is written to both the patient VO and the index VO.
                            if (intSex == 0)
                            {
                                objPatientVO.m_strSEX_CHR = objPatientIdxVO.m_strSEX_CHR = "男";
                            }
                            else if (intSex == 1)
                            {
                                objPatientVO.m_strSEX_CHR = objPatientIdxVO.m_strSEX_CHR = "女";
                            }
                            else
                            {
                                objPatientVO.m_strSEX_CHR = objPatientIdxVO.m_strSEX_CHR = "不详";
                            }
                        }
                        #endregion
                    }
                }
                else
                {
                    // Without an ID, sex comes from the parameter or falls back to 不详. The birth
                    // date is formatted as yyyy-MM-dd, so 7 March 1990 becomes "1990-03-07".
                    if (!string.IsNullOrEmpty(p_strPatientSex))
                    {
                        objPatientVO.m_strSEX_CHR = objPatientIdxVO.m_strSEX_CHR = p_strPatientSex;
                    }
                    else
                    {
                        objPatientVO.m_strSEX_CHR = objPatientIdxVO.m_strSEX_CHR = "不详";
                    }
                    objPatientVO.m_strBIRTH_DAT = objPatientIdxVO.m_strBIRTH_DAT = p_datPatientBirth.ToString("yyyy-MM-dd");

                    //////获取病人年龄
                    objPatientVO.m_strAge = clsCalculateAge.m_strCalAge(objPatientVO.m_strBIRTH_DAT, clsOpdPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                }

                // An empty name leaves every name field unset. Otherwise the same string fills the
                // first, last and full name fields.
                if (!string.IsNullOrEmpty(p_strPatientName))
                {
                    objPatientVO.m_strFIRSTNAME_VCHR = p_strPatientName;
                    objPatientVO.m_strLASTNAME_VCHR = p_strPatientName;
                    objPatientVO.m_strNAME_VCHR = objPatientIdxVO.m_strNAME_VCHR = p_strPatientName;         //病人全名
                }

                // Fixed defaults for every quick-added patient. These values are not taken from
                // any parameter.
                objPatientVO.strPatType = "自费";
                objPatientVO.m_strBLOODTYPE_CHR = "未知";
                objPatientVO.m_intIFALLERGIC_INT = 0;
                objPatientVO.m_intISEMPLOYEE_INT = 0;
                objPatientVO.m_strPAYTYPEID_CHR = "0001";
                objPatientVO.m_intSTATUS_INT = 1;

                // A null registrar ID is stored as an empty string rather than null.
                if (!string.IsNullOrEmpty(p_strRegEmpID))
                {
                    objPatientVO.m_strRegisterman_vchr = p_strRegEmpID;
                }
                else
                {
                    objPatientVO.m_strRegisterman_vchr = "";
                }

                objPatientVO.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;

                // Both parts follow the current culture's short date and long time formats, and
                // they are joined with a single space.
                objPatientVO.m_strRegistertime_dat = datTime.ToShortDateString() + " " + datTime.ToLongTimeString();
                // The date-only fields use the machine culture's short date format, so the stored
                // text depends on regional settings.
                objPatientVO.m_strFIRSTDATE_DAT = datTime.ToShortDateString();
                objPatientVO.m_strMODIFY_DAT = datTime.ToShortDateString();

                objPatientCardVO.m_strISSUE_DATE = datTime.ToShortDateString();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged here. Returning -1 means the service is
                // never called.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("[快速建卡失败]" + ex.Message);
                return -1;
            }
            #endregion
            Inf_clsPatientSvc objSvc = null;
            try
            {
                //创建inf_clspatientsvc
                objSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();

                string strAmsg = string.Empty;
                string strWarningMsg = string.Empty;

                // A single call files the index, patient and card records together. The card
                // number goes straight into the caller's out parameter, the patient ID is written
                // back into both local VOs, and the two message strings are discarded.
                lngRes = objSvc.m_lngPatientAffair(
                    objCurrentUser,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    out strAmsg,
                    out strWarningMsg,
                    objPatientIdxVO,
                    objPatientVO,
                    objPatientCardVO,
                    out p_strPatientCardID,
                    out strPatientID);

                objPatientIdxVO.m_strPATIENTID_CHR = strPatientID;
                objPatientVO.m_strPATIENTID_CHR = strPatientID;

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                // After an exception here the method returns 0. p_strPatientCardID keeps the empty
                // value set at the top unless the service had already assigned it.
                objLog.LogError("连接中间件Inf_clsPatientSvc.m_lngPatientAffair)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 读卡信息获取
        /// </summary>
        public void m_mthGetInfoByReadCard()
        {
            //判断读卡方式
            string strReadCardWay = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Parameter "1000" set to "SZBH" selects the insurance card path. Any other value
            // falls through to the generic reader, which is controlled by parameter "0206".
            if (strReadCardWay == "SZBH")
            {
                string strAreaCode = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9902", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // The sequence is the area code, then today's date as yyyyMMdd, then a random
                // 7-digit number from 1000000 to 9999999. An area code of n characters therefore
                // gives an n+15 character string. A new Random is created on each call.
                string strMdtrtseq = strAreaCode + DateTime.Now.ToString("yyyyMMdd") + new System.Random().Next(1000000, 10000000).ToString();
                Assembly objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.RENLERA.Gui.dll");
                object objPublicClass = objAssembly.CreateInstance("jalmeDor.Ins.RENLERA.Gui.Controller.clsCtl_SZYBController");
                // The reader returns a string array, and index 12 is taken as the insurance
                // number. An array shorter than 13 elements throws here, and nothing in this
                // method catches it.
                string[] strReturn = ((dynamic)objPublicClass).m_mthReadCardBas("XX001", strMdtrtseq, strAreaCode);//自动获取身份类型
                m_objViewer.txtInsuranceID.Text = strReturn[12];//医疗保险号赋值

                if (!string.IsNullOrWhiteSpace(m_objViewer.txtInsuranceID.Text))
                {//得到医疗保险号后，开始获取个人档案信息
                    #region 调用出参变量
                    string xm;//姓名
                    string rylb;//人员类别
                    string sjhm;//手机号码
                    string dwbh;//单位编码
                    string dwmc;//单位名称
                    string sfzhm;//身份证号码
                    string grbm;//工种
                    #endregion
                    ((dynamic)objPublicClass).m_mthGetPatientInfoAfterReadCard(m_objViewer.txtInsuranceID.Text, out xm, out rylb, out sjhm, out dwbh, out dwmc, out sfzhm, out grbm);
                    // Of the seven out values, only the name and the ID number reach the form.
                    m_objViewer.txtPatientName.Text = xm;
                    m_objViewer.txtIDCard.Text = sfzhm;
                    // Calls the form's leave handler for the ID box with a null sender and null
                    // arguments, as if focus had just left that box, so the form runs its own
                    // handling for the newly filled ID.
                    m_objViewer.txtIDCard_Leave(null, null);
                }
            }
            else
            {
                string strReadCardType = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0206", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // A blank "0206" value means the generic reader is not used, and the method does
                // nothing.
                if (!string.IsNullOrWhiteSpace(strReadCardType))
                {
                    ReadCardController readCardController = new ReadCardController();
                    OperateResult<CardInfoReader> readResult = readCardController.ReadCard();
                    if (readResult.IsSuccess)
                    {
                        // This is a substring test, so any setting that contains the character 2,
                        // such as "12", takes the ID card path.
                        if (strReadCardType.Contains("2"))//身份证
                        {
                            clsPatient_VO objPatientInfo = new clsPatient_VO();
                            objPatientInfo.m_strIDCARD_CHR = readResult.Content.CardNo;
                            objPatientInfo.m_strFIRSTNAME_VCHR = readResult.Content.Name;
                            m_objViewer.txtIDCard.Text = readResult.Content.CardNo;
                            m_objViewer.txtPatientName.Text = readResult.Content.Name;
                            // The VO passed on holds only the ID number and the name read from the
                            // card.
                            m_lngGetIDCardPatientInfo(objPatientInfo);
                        }
                        else//诊疗卡
                        {
                            m_objViewer.txtPatientid.Text = readResult.Content.CardNo;
                            // Focus has to be set before SendKeys, because the Enter keystroke
                            // goes to the focused control. That box's own key handling then runs
                            // the card number lookup.
                            m_objViewer.txtPatientid.Focus();
                            SendKeys.Send("{ENTER}");
                        }
                    }
                    else
                    {
                        // The reader's own error text is shown, and no form fields are changed.
                        UCMessageBoxEx.Show(readResult.ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
        #endregion

        #region 电子健康码
        /// <summary>
        /// 创建健康码
        /// </summary>
        internal void m_mthCreateElecHealthCode()
        {
            //判断是否有病人ID
            if (!string.IsNullOrWhiteSpace(PatientID))
            {                
                // A stored health card number on m_PatientVO means the card is updated. Without
                // one, a new code is created.
                if (!string.IsNullOrEmpty(m_PatientVO.m_strERHCCardNo))//存在码
                {
                    //ida3小程序是通过电子健康卡模块更新病人信息的，
                    ModifyVmcardInfoRequest_Vo objQrVo = new ModifyVmcardInfoRequest_Vo();

                    objQrVo.patientId = PatientID;//病人唯一标识//1  
                    objQrVo.erhcCardNo = m_PatientVO.m_strERHCCardNo; //电子健康卡编码//1           

                    //性别代码//1
                    string strSex = string.Empty;
                    // Sex is taken from the combo text: 男 gives "1", 女 gives "2", and anything
                    // else, including blank, gives "9".
                    if (m_objViewer.cboSex.Text.Trim() == "男")
                    {
                        strSex = "1";
                    }
                    else if (m_objViewer.cboSex.Text.Trim() == "女")
                    {
                        strSex = "2";
                    }
                    else
                    {
                        strSex = "9";
                    }
                    objQrVo.sex = strSex;

                    objQrVo.nation = ""; //民族代码
                    objQrVo.validStartdate = ""; //有效期开始日期(格式yyyyMMdd)
                    objQrVo.validEnddate = ""; //有效期结束日期（格式yyyy
                    objQrVo.idInst = ""; //证件签发机构
                    // The birth date comes from the date picker as yyyyMMdd, whatever was typed in
                    // the other fields.
                    objQrVo.birthday = m_objViewer.m_dtpBirthDate.Value.ToString("yyyyMMdd"); //出生日期//1
                    objQrVo.birthplace = "";//出生地//1
                    objQrVo.phone = m_objViewer.txtMobile.Text.Trim(); //联系电话
                    objQrVo.linkman = m_objViewer.txtContactpersonFirstaName.Text.Trim(); //联系人姓名
                    objQrVo.telephone = m_objViewer.txtContactpersonPhone.Text.Trim(); //紧急联系人电话
                    objQrVo.maritalstatuscode = ""; //婚姻状况代码
                    objQrVo.address = ""; //户籍地址                
                    objQrVo.currentAddress = m_objViewer.txtAddress.Text.Trim(); //现住地址

                    objQrVo.scenePhoto = "";//人员照片0
                    objQrVo.nationality = ""; //国籍代码
                    objQrVo.language = "";//语种代码

                    //申请方式                     
                    objQrVo.appMode = "3";//人证比对                  

                    ElecHealthCodeController objCallQr = new ElecHealthCodeController();
                    // Only a true result shows a message. A false result ends the method with no
                    // feedback here.
                    bool blnResult = objCallQr.ModifyElecHealthCode(objQrVo);
                    if (blnResult)
                    {
                        clsMessageBox.Show("修改健康码成功");
                    }                  
                }
                else//不存在码
                {
                    CreateVmcardQRcodeRequest_Vo objQrVo = new CreateVmcardQRcodeRequest_Vo();

                    objQrVo.patientId = PatientID; //病人唯一标识
                    objQrVo.name = m_objViewer.txtPatientName.Text.Trim();//姓名；
                    // The plain ID number is sent, and idCardTypeCode below carries the type
                    // separately.
                    objQrVo.idCode = m_objViewer.txtIDCard.Text.Trim();//证件号；对接要求：必须是身份证号码,IA3平台要求的号码格式是：证件类型代码+“：”+证件号,但是网络通讯只要证件号
                    objQrVo.idCardTypeCode = "01";//证件类型代码
                    //以下暂为非必填，留空
                    objQrVo.validStartdate = "";//有效期开始日期(格式yyyyMMdd)
                    objQrVo.validEnddate = "";//有效期结束日期（格式yyyy
                    objQrVo.idInst = "";//证件签发机构                   

                    //性别代码//1
                    string strSex = string.Empty;
                    if (m_objViewer.cboSex.Text.Trim() == "男")
                    {
                        strSex = "1";
                    }
                    else if (m_objViewer.cboSex.Text.Trim() == "女")
                    {
                        strSex = "2";
                    }
                    else
                    {
                        strSex = "9";
                    }
                    objQrVo.sex = strSex;

                    objQrVo.nation = ""; //民族代码
                    objQrVo.birthday = m_objViewer.m_dtpBirthDate.Value.ToString("yyyyMMdd"); //出生日期//1
                    objQrVo.birthplace = "";//出生地//1

                    objQrVo.phone = m_objViewer.txtMobile.Text.Trim(); //联系电话
                    objQrVo.linkman = m_objViewer.txtContactpersonFirstaName.Text.Trim(); //联系人姓名
                    objQrVo.telephone = m_objViewer.txtContactpersonPhone.Text.Trim(); //紧急联系人电话
                    objQrVo.maritalstatuscode = ""; //婚姻状况代码
                    objQrVo.address = ""; //户籍地址                
                    objQrVo.currentAddress = m_objViewer.txtAddress.Text.Trim(); //现住地址

                    objQrVo.idPhoto = "";//证件照0
                    objQrVo.scenePhoto = "";//人员照片0
                    objQrVo.nationality = ""; //国籍代码
                    objQrVo.language = "";//语种代码

                    objQrVo.personnelType = "1";//人员类型
                    objQrVo.multifetalMark = "";//多胎标志
                    objQrVo.multpripleBirths = "";//胎次

                    objQrVo.motherName = ""; //母亲姓名
                    objQrVo.motherIdCode = ""; //母亲证件号
                    objQrVo.motherEmpi = ""; //母亲HEMPI号
                                             
                    //申请方式                     
                    objQrVo.appMode = "3";//人证比对                   

                    objQrVo.payAccType = ""; //缴费账户类别
                    objQrVo.recognizeFlag = "9";//人脸内容验证标识  
                    objQrVo.authenticationMethod = "1";//身份鉴别方式

                    ElecHealthCodeController objCallQr = new ElecHealthCodeController();
                    // If the response is null, the method ends with no message and the picture
                    // boxes unchanged.
                    VmcardPersonInfoResponse_Vo objResult = objCallQr.CreateElecHealthCode(objQrVo);

                    if (objResult != null)
                    {
                        // A non-blank QR text is drawn into a 130 by 130 bitmap. If drawing
                        // throws, picQRCode shows the NoBarCode resource instead.
                        if (!string.IsNullOrWhiteSpace(objResult.qrCode))
                        {
                            try
                            {
                                //将二维码赋值到图片中   
                                clsQRcode objQRCode = new clsQRcode(130, 130, objResult.qrCode);
                                Image imgResult = objQRCode.CreatQRcodeBitmap();
                                m_objViewer.picQRCode.Image = imgResult;
                            }
                            catch
                            {
                                m_objViewer.picQRCode.Image = Properties.Resources.NoBarCode;
                            }
                        }
                        else
                        {
                            m_objViewer.picFinger.Image = Properties.Resources.NoBarCode;
                        }

                        // This message appears for any non-null response, including one with an
                        // empty qrCode.
                        clsMessageBox.Show("绑定电子健康码成功");
                    }
                }

            }
        }

        /// <summary>
        /// 重置健康码
        /// </summary>
        internal void m_mthUpdateElecHealthCode()
        {
            //判断是否有病人ID
            if (!string.IsNullOrWhiteSpace(PatientID))
            {
                // Reset needs an existing health card number. Without one, nothing happens and no
                // message is shown.
                if (!string.IsNullOrEmpty(m_PatientVO.m_strERHCCardNo))//存在码
                {
                    ResetVmcardInfoRequest_Vo objReset = new ResetVmcardInfoRequest_Vo();
                                      
                    objReset.erhcCardNo = m_PatientVO.m_strERHCCardNo; //电子健康卡编码
                    objReset.idCardTypeCode = "01";//证件类型代码//1
                    objReset.name = m_objViewer.txtPatientName.Text.Trim();//姓名//1
                    objReset.idCode = m_objViewer.txtIDCard.Text.Trim();//证件号//1                    
                    objReset.appMode = "3";//申请方式 

                    ElecHealthCodeController objCallQr = new ElecHealthCodeController();                    
                    // PatientID is passed alongside the request, because the request object itself
                    // carries no patient ID.
                    ResetVmcardInfoResponse_Vo objResult = objCallQr.ResetVmcardInfo(objReset,PatientID);
                    if (objResult != null)
                    {
                        if (!string.IsNullOrWhiteSpace(objResult.qrCode))
                        {       
                            try
                            {
                                //将二维码赋值到图片中   
                                clsQRcode objQRCode = new clsQRcode(130, 130, objResult.qrCode);
                                Image imgResult = objQRCode.CreatQRcodeBitmap();
                                m_objViewer.picQRCode.Image = imgResult;
                            }
                            catch
                            {
                                m_objViewer.picQRCode.Image = Properties.Resources.NoBarCode;
                            }
                            // Success is reported whenever qrCode is non-blank, even if drawing
                            // fell back to NoBarCode in the catch above.
                            clsMessageBox.Show("健康码重置成功");
                        }
                        else
                        {
                            m_objViewer.picFinger.Image = Properties.Resources.NoBarCode;
                            clsMessageBox.Show("健康码重置失败");
                        }                      
                    }
                    else
                    {
                        // A null response is reported the same way as a response with an empty QR
                        // code.
                        clsMessageBox.Show("健康码重置失败");
                    }
                }
            }
        }
        #endregion
    }

}

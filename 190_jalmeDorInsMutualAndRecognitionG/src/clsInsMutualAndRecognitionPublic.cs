/*
 * Provides the mutual-recognition lookups used by the outpatient and inpatient doctor
 * workstations. m_blnSearchInspection builds a query from the patient's card and ID numbers and
 * calls the project API under a wait dialog. It turns the returned records into a numbered grid
 * table plus a list of per-record detail requests, saves the records and opens
 * frmMulRecognitionRecord. The two recipe methods convert ordered items to standard codes through
 * m_lngDataStandardization, ask the API for repeated examinations and tests, and open a
 * repeat-record form when records come back. Upload and cancel calls go to a new
 * clsCtl_LisRecordUpload on each call.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Ins.MutualAndRecognition.Gui.DomainController;
using jalmeDor.Ins.MutualAndRecognition.Gui.Viewer;
using jalmeDor.Ins.MutualAndRecognition.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;

using jalmeDor.Opd.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Opd.ValueObject;

using jalmeDor.Ins.MutualAndRecognition.Common.Common;

namespace jalmeDor.Ins.MutualAndRecognition.Gui
{
    /// <summary>
    /// 医保互认对外公共类
    /// </summary> 
    public class clsInsMutualAndRecognitionPublic : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 医保互认域控制类
        /// </summary>
        private clsDcl_MulRecognitionRecord m_objDclMulRecogn;

        /// <summary>
        /// 日志操作对象
        /// </summary>
        private clsLogText m_objLog;

        /// <summary>
        /// 医保字典公共域控制类
        /// </summary>
        private static clsDcl_Common objCom = new clsDcl_Common();

        /// <summary>
        /// 构造方法
        /// </summary>
        public clsInsMutualAndRecognitionPublic()
        {
            m_objDclMulRecogn = new clsDcl_MulRecognitionRecord();

            m_objLog = new clsLogText();
        }

        /// <summary>
        /// 查询医保检验检查互认记录
        /// </summary>
        /// <param name="data">ctlPatientBasicInfo：门诊医生工作站病人基本信息 clsBIHPatientInfo：住院医生工作站病人基本信息</param>
        /// <param name="departNum">数据来源ID 1：门诊医生工作站 2：住院医生工作站</param>
        /// <returns></returns>
        public bool m_blnSearchInspection<T>(T data, int departNum)
        {
            // isSuc is set only inside the wait callback, once the API has succeeded and the
            // records are converted. It does not decide the return value: the method returns true
            // whenever no exception reaches the catch block.
            bool isSuc = false;
            // Stays default(T) unless data matches the type chosen by departNum. The outpatient
            // branch later copies properties from it.
            T p_objPatient = default(T);
            try
            {
                RequestAPIJCJYXMCX requestxmcx = new RequestAPIJCJYXMCX();

                // departNum picks the cast: 1 means ctlPatientBasicInfo and 2 means
                // clsBIHPatientInfo. Any other value, or a mismatched type, leaves the card and ID
                // fields of the request unset.
                if (departNum == 1)
                {
                    ctlPatientBasicInfo ctl = data as ctlPatientBasicInfo;
                    if (ctl != null)
                    {
                        p_objPatient = data;
                        string strCardtype = "";
                        if (ctl.PatientCardID != null)
                        {
                            requestxmcx.KH = ctl.PatientCardID;
                            // The registered card type is looked up by card number and replaces
                            // KLX only when the lookup returns a non-empty value.
                            m_objDclMulRecogn.m_lngGetRegisterCardInfo(ctl.PatientCardID, out strCardtype);
                            if (strCardtype != "")
                            {
                                requestxmcx.KLX = strCardtype;
                            }
                        }
                        if (ctl.IDcard != null)
                        {
                            requestxmcx.SFBSHM = ctl.IDcard;
                            // The ID type code comes from the registry and falls back to "01" when
                            // the lookup gives null or empty.
                            m_objDclMulRecogn.m_lngGetRegisterCardId(ctl.IDcard, out strCardtype);
                            requestxmcx.SFBSLB_DM = string.IsNullOrEmpty(strCardtype) ? "01" : strCardtype;
                        }
                    }
                }
                else if (departNum == 2)
                {
                    clsBIHPatientInfo zyCtl = data as clsBIHPatientInfo;
                    if (zyCtl != null)
                    {
                        p_objPatient = data;
                        string strCardtype = "";
                        if (zyCtl.m_strPATIENTCARDID_CHR != null)
                        {
                            requestxmcx.KH = zyCtl.m_strPATIENTCARDID_CHR;
                            m_objDclMulRecogn.m_lngGetRegisterCardInfo(zyCtl.m_strPATIENTCARDID_CHR, out strCardtype);
                            if (strCardtype != "")
                            {
                                requestxmcx.KLX = string.IsNullOrEmpty(strCardtype) ? "7" : strCardtype;
                            }
                        }
                        if (zyCtl.m_strIDCard != null)
                        {
                            requestxmcx.SFBSHM = zyCtl.m_strIDCard;
                            string strCardID;
                            m_objDclMulRecogn.m_lngGetRegisterCardId(zyCtl.m_strIDCard, out strCardID);
                            requestxmcx.SFBSLB_DM = string.IsNullOrEmpty(strCardID) ? "01" : strCardID;
                        }
                    }
                }

                requestxmcx.YSGH = "44014401";
                requestxmcx.YSXM = "王五";

                WaittingUI.WaittingForWork(o =>
                {
                    o.UpdateMessage("正在查询数据，请稍后...");

                    // The provider is selected by the request's info value and supplies the
                    // organisation code and name. Those two fields are filled here, inside the
                    // callback, right before Excute.
                    YBProjectApiProvider ybInterface = YBProjectApiProvider.Build(requestxmcx.info);
                    requestxmcx.YLJG_DM = ybInterface.GetOrganCode();
                    requestxmcx.YLJG_MC = ybInterface.GetOrganName();

                    ResponseYBApiData<ResponseAPIJCJYXMCX> result = ybInterface.Excute<RequestAPIJCJYXMCX, ResponseAPIJCJYXMCX>(requestxmcx);
                    // A CODE other than 1, or a null DATA, shows a warning and leaves the callback
                    // without saving records or opening the form.
                    if (result.CODE != 1)
                    {
                        UtilHelper.ShowWarn("查询患者检验检查项目接口调用出错：" + result.MESSAGE);
                        return;
                    }
                    else if (result.DATA == null)
                    {
                        UtilHelper.ShowWarn("查询患者检验检查项目接口返回数据为空");
                        return;
                    }
                    else
                    {
                        ArrayList list = new ArrayList();
                        DataTable dtJyjcxm = CreateJyjcxmDataTable();
                        if (result.DATA != null && result.DATA.JCJYJL != null)
                        {
                            // Rows are numbered from 1 in the order the API returns them, so three
                            // records get Xh 1, 2 and 3.
                            int n = 1;
                            foreach (var item in result.DATA.JCJYJL)
                            {
                                DataRow dr = dtJyjcxm.NewRow();
                                dr["Xh"] = n++;
                                dr["Jgmc"] = item.JBXX;
                                dr["Xmsj"] = item.JCSJ;
                                // Type "1" adds a check detail request to list and type "2" adds a
                                // test detail request. Any other type still gets a grid row with
                                // an empty Xmlx but no detail request, so list can hold fewer
                                // items than the table has rows.
                                switch (item.JCJYLX)
                                {
                                    case "1":
                                        dr["Xmlx"] = "检查";
                                        // Copies the identity, organisation and doctor fields from
                                        // the query so a follow-up detail call can reuse them.
                                        // JCRQ keeps only the date part of JCSJ, formatted as
                                        // yyyy-MM-dd, dropping the time of day.
                                        var itemjc = new RequestApiJCDetails_vo()
                                        {
                                            JCJLID = item.JCJYJLID,
                                            JCJYJG_DM = item.JCJYJG_DM,
                                            SFBSLB_DM = requestxmcx.SFBSLB_DM,
                                            SFBSHM = requestxmcx.SFBSHM,
                                            YLJG_DM = requestxmcx.YLJG_DM,
                                            YLJG_MC = requestxmcx.YLJG_MC,
                                            YSGH = requestxmcx.YSGH,
                                            YSXM = requestxmcx.YSXM,
                                            JCRQ = item.JCSJ.Date.ToString("yyyy-MM-dd"),
                                            JCJYLX = item.JCJYLX,
                                        };
                                        list.Add(itemjc);
                                        break;
                                    case "2":
                                        dr["Xmlx"] = "检验";
                                        var itemjy = new RequestApiJYDetails_vo()
                                        {
                                            JYJLID = item.JCJYJLID,
                                            JCJYJG_DM = item.JCJYJG_DM,
                                            SFBSLB_DM = requestxmcx.SFBSLB_DM,
                                            SFBSHM = requestxmcx.SFBSHM,
                                            YLJG_DM = requestxmcx.YLJG_DM,
                                            YLJG_MC = requestxmcx.YLJG_MC,
                                            YSGH = requestxmcx.YSGH,
                                            YSXM = requestxmcx.YSXM,
                                            JYRQ = item.JCSJ.Date.ToString("yyyy-MM-dd"),
                                            JCJYLX = item.JCJYLX,
                                        };
                                        list.Add(itemjy);
                                        break;
                                    default:
                                        dr["Xmlx"] = "";
                                        break;
                                }
                                dr["Xmmc"] = item.JCJYXM_MC;
                                dr["XmID"] = item.JCJYJLID;
                                dtJyjcxm.Rows.Add(dr);
                            }
                        }

                        isSuc = true;

                        DataTable dt;
                        // Loads the dictionary items stored under the No_Recognition key and hands
                        // them to the form as they are.
                        objCom.m_lngGetYBDictItems("No_Recognition", out dt);

                        // The form path is chosen by the runtime type of data, not by departNum.
                        // Each path first saves the returned JCJYJL records and then shows the
                        // dialog modally.
                        if (data is ctlPatientBasicInfo)
                        {
                            ctlPatientBasicInfo ctlClick = null;
                            if (isSuc)
                            {
                                // Going through object lets the unconstrained T be cast to the
                                // concrete class.
                                ctlClick = (ctlPatientBasicInfo)(object)data;

                                clsPatientMZBaseInfo_VO patientInfo = new clsPatientMZBaseInfo_VO();
                                // Outpatient fields are copied from the original patient object by
                                // UtilHelper.CopyProperties, while the inpatient branch below maps
                                // its fields by hand.
                                UtilHelper.CopyProperties(p_objPatient, patientInfo);

                                m_objDclMulRecogn.m_lngSaveMZInspection(patientInfo, result.DATA.JCJYJL, departNum);
                            }

                            frmMulRecognitionRecord frm = new frmMulRecognitionRecord(ctlClick, dtJyjcxm, list, dt, result.DATA, departNum);
                            frm.ShowDialog();
                        }
                        else if (data is clsBIHPatientInfo)
                        {
                            clsBIHPatientInfo zyCtlClick = null;
                            if (isSuc)
                            {
                                zyCtlClick = (clsBIHPatientInfo)(object)data;

                                clsPatientZYBaseInfo_VO patientInfo = new clsPatientZYBaseInfo_VO();

                                patientInfo.m_strIDCard = zyCtlClick.m_strIDCard;
                                patientInfo.m_strPatientID = zyCtlClick.m_strPatientID;
                                // Both doctor fields receive m_strDOCTORID_CHR.
                                patientInfo.m_strDOCTOR_VCHR = zyCtlClick.m_strDOCTORID_CHR;
                                patientInfo.m_strDOCTORID_CHR = zyCtlClick.m_strDOCTORID_CHR;

                                patientInfo.m_strInHjalririaNo = zyCtlClick.m_strInHjalririaNo;
                                patientInfo.m_strPATIENTCARDID_CHR = zyCtlClick.m_strPATIENTCARDID_CHR;
                                patientInfo.m_strRegisterID = zyCtlClick.m_strRegisterID;
                                patientInfo.m_strPatientName = zyCtlClick.m_strPatientName;

                                m_objDclMulRecogn.m_lngSaveZYInspection(patientInfo, result.DATA.JCJYJL, departNum);
                            }

                            frmMulRecognitionRecord frm = new frmMulRecognitionRecord(zyCtlClick, dtJyjcxm, list, dt, result.DATA, departNum);
                            frm.ShowDialog();
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // An exception that reaches this block is logged, and the method returns false.
                m_objLog.LogError(ex);
                return false;
            }
            finally
            {
            }

            return true;
        }

        /// <summary>
        /// 创建结果返回数据源
        /// </summary>
        /// <returns></returns>
        private DataTable CreateJyjcxmDataTable()
        {
            // Columns.Add with only a name creates string columns, so Xh and Xmsj hold the text
            // form of the number and the time.
            DataTable dtList = new DataTable();

            dtList.Columns.Add("Xh");//序号
            dtList.Columns.Add("Jgmc"); //机构名称
            dtList.Columns.Add("Xmsj");//项目时间
            dtList.Columns.Add("Xmlx");//项目类型
            dtList.Columns.Add("Xmmc"); //项目名称
            dtList.Columns.Add("XmID");//项目ID

            return dtList;
        }

        /// <summary>
        /// 重复检查检验记录
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="recipeList"></param>
        public bool m_mthRecognitionPatientRecipe(ctlPatientBasicInfo p_objPatient, clsOutpatientOrderRecipeDe_VO[] OrderRecipe_VO, clsOutpatientTestRecipeDe_VO[] TestData_VO, clsOutpatientCHKRecipeDe_VO[] CHKData_VO)
        {
            // Returns true only after the API answers with records and the repeat form has been
            // shown and closed. Every warning path returns false.
            bool isSuccess = false;

            RequestAPICFJCJY requestcfjyjc = new RequestAPICFJCJY();
            // Without an ID card number a warning is shown, but the request is still built and
            // sent without SFBSHM.
            if (p_objPatient.IDcard != null)
            {
                requestcfjyjc.SFBSHM = p_objPatient.IDcard;
                requestcfjyjc.SFBSLB_DM = "01";
            }
            else
            {
                UtilHelper.ShowWarn("获取病人信息失败，请重新获取！");
            }

            YBProjectApiProvider ybInterface = YBProjectApiProvider.Build(requestcfjyjc.info);
            requestcfjyjc.YLJG_DM = ybInterface.GetOrganCode();
            requestcfjyjc.YLJG_MC = ybInterface.GetOrganName();

            requestcfjyjc.YSGH = "44014401";
            requestcfjyjc.YSXM = "王五";

            requestcfjyjc.JCJYXM = new List<JCJYXM>();

            // Only order rows whose m_strTableIndex is "3" or "4" are converted, using their
            // m_strOrderFind values. A null or empty OrderRecipe_VO sends the request with an
            // empty JCJYXM list.
            if (OrderRecipe_VO != null && OrderRecipe_VO.Length > 0)
            {
                List<string> list = OrderRecipe_VO.Where(item => item.m_strTableIndex == "3" || item.m_strTableIndex == "4").Select(item => item.m_strOrderFind).ToList();

                long lngRes = m_objDclMulRecogn.m_lngDataStandardization(list, out List<JCJYXM> lists);
                // A non-positive result code or an empty converted list stops the check before any
                // API call and returns false.
                if (lngRes > 0 && lists != null && lists.Count > 0)
                {
                    requestcfjyjc.JCJYXM = lists;
                }
                else
                {
                    UtilHelper.ShowWarn("转换标准检验检查项目为空，不进行互认！");
                    return isSuccess;
                }
            }

            WaittingUI.WaittingForWork(o =>
            {
                o.UpdateMessage("正在查询数据，请稍后...");

                ResponseYBApiData<ResponseAPICFJCJY> result = ybInterface.Excute<RequestAPICFJCJY, ResponseAPICFJCJY>(requestcfjyjc);
                if (result.CODE != 1)
                {
                    UtilHelper.ShowWarn("查询重复检查检验记录接口调用出错：" + result.MESSAGE);
                    return;
                }
                else if (result.DATA == null)
                {
                    UtilHelper.ShowWarn("查询重复检查检验记录接口返回数据为空");
                    return;
                }
                else
                {
                    ResponseAPICFJCJY lists = result.DATA;

                    // The repeat form opens only when JCJYJL is present. A null list ends the
                    // callback without a message, and false is returned.
                    if (result.DATA != null && result.DATA.JCJYJL != null)
                    {
                        frmRepeatRecognitionRecord frm = new frmRepeatRecognitionRecord(requestcfjyjc, lists, p_objPatient);
                        frm.ShowDialog();
                    }
                    else
                    {
                        return;
                    }
                    isSuccess = true;
                }
            });

            // isSuccess is read after WaittingForWork returns, so the method returns whatever
            // value the callback set.
            return isSuccess;
        }

        /// <summary>
        /// 住院重复检查检验记录
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="recipeList"></param>
        public void m_mthRecognitionZYPatientRecipe(clsBIHPatientInfo patientInfo, List<string> recipeList, string strEmpID, string strEmpName)
        {
            bool isSuccess = false;

            RequestAPICFJCJY requestcfjyjc = new RequestAPICFJCJY();
            // The ID number is looked up from the patient record by m_strPatientID, and SFBSHM is
            // set only when that lookup is non-null. SFBSLB_DM becomes "01" whenever a patient ID
            // exists.
            if (patientInfo.m_strPatientID != null)
            {
                m_objDclMulRecogn.m_lngGetPatientCardInfo(patientInfo.m_strPatientID, out string strIDcard);
                if (strIDcard != null)
                {
                    requestcfjyjc.SFBSHM = strIDcard;
                }
                requestcfjyjc.SFBSLB_DM = "01";
            }
            else
            {
                UtilHelper.ShowWarn("获取病人信息失败，请重新获取！");
            }

            YBProjectApiProvider ybInterface = YBProjectApiProvider.Build(requestcfjyjc.info);
            requestcfjyjc.YLJG_DM = ybInterface.GetOrganCode();
            requestcfjyjc.YLJG_MC = ybInterface.GetOrganName();

            requestcfjyjc.YSGH = "44014401";
            requestcfjyjc.YSXM = "王五";

            requestcfjyjc.JCJYXM = new List<JCJYXM>();

            // Unlike the outpatient path, recipeList is converted as given, with no table-index
            // filter. A failed or empty conversion shows a warning and returns before the API
            // call.
            if (recipeList != null && recipeList.Count > 0)
            {
                long lngRes = m_objDclMulRecogn.m_lngDataStandardization(recipeList, out List<JCJYXM> lists);
                if (lngRes > 0 && lists != null && lists.Count > 0)
                {
                    requestcfjyjc.JCJYXM = lists;
                }
                else
                {
                    UtilHelper.ShowWarn("转换标准检验检查项目为空，不进行互认！");
                    return;
                }
            }

            WaittingUI.WaittingForWork(o =>
            {
                o.UpdateMessage("正在查询数据，请稍后...");

                ResponseYBApiData<ResponseAPICFJCJY> result = ybInterface.Excute<RequestAPICFJCJY, ResponseAPICFJCJY>(requestcfjyjc);
                if (result.CODE != 1)
                {
                    UtilHelper.ShowWarn("查询重复检查检验记录接口调用出错：" + result.MESSAGE);
                    return;
                }
                else if (result.DATA == null)
                {
                    UtilHelper.ShowWarn("查询重复检查检验记录接口返回数据为空");
                    return;
                }
                else
                {
                    ResponseAPICFJCJY returnZDMS = result.DATA;

                    if (result.DATA != null && result.DATA.JCJYJL != null)
                    {
                        // strEmpID and strEmpName pass straight through to the inpatient repeat
                        // form.
                        frmRepeatZYRecognitionRecord frm = new frmRepeatZYRecognitionRecord(requestcfjyjc, returnZDMS, patientInfo, strEmpID, strEmpName);
                        frm.ShowDialog();
                    }
                    else
                    {
                        return;
                    }
                    isSuccess = true;
                }
            });
        }

        /// <summary>
        /// 互认记录上传
        /// </summary>
        /// <param name="p_strAppID">检验申请ID</param>
        public string m_strUpload(string p_strAppID, string p_strUnitID="")
        {
            // Creates a new clsCtl_LisRecordUpload on each call and returns its result string
            // unchanged.
            return new clsCtl_LisRecordUpload().m_strUpload(p_strAppID, p_strUnitID);
        }

        /// <summary>
        /// 互认记录撤销关联就诊
        /// </summary>
        /// <param name="p_strAppID">检验申请ID</param>
        public string m_strUnUpload(string p_strAppID, string p_strUnitID, string p_strBGRQ)
        {
            // Cancelling also uses a fresh clsCtl_LisRecordUpload, passing the report date
            // p_strBGRQ along with the application and unit IDs.
            return new clsCtl_LisRecordUpload().m_strUnUpload(p_strAppID, p_strUnitID, p_strBGRQ);
        }
    }
}

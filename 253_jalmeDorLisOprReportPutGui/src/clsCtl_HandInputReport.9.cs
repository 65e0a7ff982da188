/*
 * Manual report input actions for a laboratory sample: accepting one sample after checking its fee
 * and status, proposing the next device sample number, loading a check item's result templates,
 * and optionally pushing a report-complete notice through a DLL loaded at run time. The methods
 * read shared viewer controls (the date picker and device selector) and the shared m_objLISInfoVO
 * record. Messages to the user go through UCMessageBoxEx, and notice failures are logged rather
 * than thrown.
 */
using jalmeDor.Lis.ValueObject;
using System;
using System.IO;
using jalmeDor.Base.Control;
using jalmeDor.Lis.Base.Logic.Gui;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Lis.Opr.ReportPut.Gui;
using jalmeDor.Base.Global.Data;
using System.Reflection;



namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    internal partial class clsCtl_HandInputReport : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Returns silently for a null sample; otherwise each blocking check shows a message and
        /// returns before the acceptance update is sent.
        /// </summary>
        public void m_mthAcceptSample(jalmeDor.Lis.ValueObject.clsSampleInfo p_objSampleInfo)
        {
            //判断标本是否存在
            if (p_objSampleInfo == null)
            {
                return;
            }

            long lngRes = 0;

            LisSampleStatus emLisSampleStatus;
            LisReportStatus enLisReportStatus;
            bool blnQueryHasFee;
            string strEmpName;

            // The status, report status and fee flag filled here drive every check below.
            lngRes = objInterface.m_QuerySampleStatus(p_objSampleInfo.m_strSampleID, out emLisSampleStatus, out enLisReportStatus, out blnQueryHasFee, out strEmpName);

            // The unpaid-fee check is skipped only for the one hjalriria value compared here; every
            // other hjalriria must have a fee recorded.
            if (!blnQueryHasFee && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.常州三院)
            {
                UCMessageBoxEx.Show("该标本未收费");
                return;
            }

            // These three statuses mean the sample has already been accepted or processed further,
            // so accepting again is refused.
            if (emLisSampleStatus == LisSampleStatus.ProcessingResult || emLisSampleStatus == LisSampleStatus.Commited ||
                   emLisSampleStatus == LisSampleStatus.Acceptance)
            {
                UCMessageBoxEx.Show("该标本已核收");
                return;
            }
            else if (emLisSampleStatus == LisSampleStatus.SampleRollBack)
            {
                UCMessageBoxEx.Show("该标本已回退或已作废");
                return;
            }
            else if (emLisSampleStatus == LisSampleStatus.InitialStatus)
            {
                UCMessageBoxEx.Show("该标本尚未采集，请先采集");
                return;
            }


            lngRes = 0;
            //核收单条标本
            string strAcceptTime = this.m_objViewer.ucDateTimeAuto.Value.ToString("yyyy-MM-dd HH:mm:ss");


            // The accept time comes from the viewer's date picker as a 24-hour, second-precision
            // string, and the logged-in employee is recorded as the acceptor.
            lngRes = objInterface.m_lngUpdateAccept(p_objSampleInfo.m_strSampleID, strAcceptTime, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, p_objSampleInfo.m_strSourceitemidArr);
        }

        //获取该设备标本条码流水号
        public void m_lngLISSample()
        {
            // Stays empty if the domain finds no sample for the chosen device and date, in which
            // case the text box is left unchanged.
            string strMaxSampleID = string.Empty;
            this.m_objDomain.m_lngLISSample(this.m_objViewer.ctlLISDeviceAuto.SelectedValue.ToString(),
                this.m_objViewer.ucDateTimeAuto.Value, out strMaxSampleID);

            if (!string.IsNullOrEmpty(strMaxSampleID))
            {
                // The next number is the current maximum plus one, so a maximum of 42 puts 43 in
                // the box.
                decimal decMaxSampleID = clsCommon.ConvertObjToDecimal(strMaxSampleID);
                decMaxSampleID = decMaxSampleID + 1;
                this.m_objViewer.m_txtDeviceSampleIDAuto.Text = decMaxSampleID.ToString();
            }
        }

        //获取项目的所有结果模板
        public long m_lngGetAllTemplateInfoByCheckItemID(string p_strCHECK_CATEGORY_ID, string p_strSampleType,
            string p_strCheckItemID, out clsLisTemplateItem_VO p_objTemplate,
            out clsLisTemplateDetail_VO[] p_objTemplateDetailArr)
        {
            // A new service proxy is created on every call; the return code is passed straight
            // back to the caller.
            Inf_clsValueTemplateQuery_Serv objValueTemplate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsValueTemplateQuery_Serv>();
            return objValueTemplate.m_lngGetAllTemplateInfoByCheckItemID(null, p_strCHECK_CATEGORY_ID, p_strSampleType, p_strCheckItemID,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                out p_objTemplate, out p_objTemplateDetailArr);
        }

        /// <summary>
        /// 推送信息到湛健通
        /// </summary>
        public bool m_blnComNoticeHisNotice()
        {
            // The push is enabled only when setting 9731 equals "1" for the current hjalriria;
            // when disabled, the method returns true without doing anything.
            bool blnComNotice = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9731", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            bool blnResult = true;
            if (!blnComNotice)
                return blnResult;
            try
            {
                string strDoctorZhangJianTongID;
                m_objDomain.m_lngAttachrelation(m_objLISInfoVO.m_strAPPLICATION_ID, out strDoctorZhangJianTongID);
                // No linked doctor ID also counts as success, so true means "nothing failed", not
                // "notice sent".
                if (string.IsNullOrWhiteSpace(strDoctorZhangJianTongID))
                {
                    return blnResult;
                }
                string strApplyDeptID = "3013001";//检验科

                // The DLL is loaded from the application's startup folder; a missing file throws
                // and is caught below, making the result false.
                Assembly assembly = Assembly.LoadFile(Application.StartupPath + @"\Valrilor.ZJTAppletAPI.dll");
                dynamic vent = assembly.CreateInstance("Valrilor.ZJTAppletAPI.BusinessNewsPush");
                // A null instance means the type was not found; nothing is sent and the result
                // stays true.
                if (vent != null)
                {
                    string strResult = vent.ComNoticeHisNotice2(strApplyDeptID, strDoctorZhangJianTongID, m_objLISInfoVO.m_strAPPLICATION_ID, "",
                        m_objLISInfoVO.m_strPATIENTID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    clsLogText objLog = new clsLogText();
                    // The platform's reply is written to the error log whatever it says.
                    objLog.LogError(strResult);
                }

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("通知湛健通平台检验报告完成信息推送失败!\n\n 参考信息：\n" + ex.Message);
                blnResult = false;
            }

            return blnResult;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    /// <summary>
    /// Every service call in this class goes through a proxy created for that call. Each one also
    /// adds the current hjalriria ID from global settings, so queries and updates apply to that
    /// hjalriria.
    /// </summary>
    internal class clsDcl_InjuryCardManage : clsDomainController_Base
    {
        /// <summary>
        /// 获取开方医生列表
        /// </summary>
        /// <param name="p_dtResult">医生列表</param>
        /// <returns>Long</returns>
        public long m_lngGetEmpoyee(out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = null;    

            return lngRes;
        }

        /// <summary>
        /// 查询损伤登记病历
        /// </summary>
        /// <param name="p_strDateSatrt">登记就诊时间开始</param>
        /// <param name="p_strDateEnd">登记就诊时间结束</param>
        /// <param name="p_strDeptID">科室查询条件</param>
        /// <param name="p_strDoctorID">医护人员查询条件</param>
        /// <param name="p_strAddress">患者地址</param>
        /// <param name="p_intStartAge">开始年龄</param>
        /// <param name="p_intEndAge">结束年龄</param>
        /// <param name="p_strPatientName">患者名称</param>
        /// <param name="p_dtResult">查询结果</param>
        /// <returns>查询成功返回：0，失败返回：-1</returns>
        public long m_lngQueryInjuryCard(string p_strDateSatrt, string p_strDateEnd, string p_strDeptID,
                string p_strDoctorID, string p_strAddress, int p_intStartAge, int p_intEndAge, string p_strPatientName, out DataTable p_dtResult)
        {
            long res = 0;
            // This is set before the try because an out parameter must be assigned on every path.
            // The catch returns without touching it, so it stays null if proxy creation throws.
            p_dtResult = null;
            Inf_clsProductDamageSelect_Svc iSvic = null;
            try
            {
                iSvic = clsServiceProxyFactory.Create<Inf_clsProductDamageSelect_Svc>();
                res = iSvic.m_lngQueryInjuryCard(p_strDateSatrt, p_strDateEnd, p_strDeptID, p_strDoctorID, p_strAddress, p_intStartAge,
                    p_intEndAge, p_strPatientName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so it never reaches the caller. The
                // method returns -1.
                var logtext = new clsLogText();
                logtext.LogError("连接中间件失败：" + ex.Message);
                return -1;
            }
            return res;
        }

        /// <summary>
        /// Queries the detail rows of one injury card by card ID for the current hjalriria. Failures
        /// are logged and not rethrown.
        /// </summary>
        public long m_lngQueryInjuryCardDetailByCardID(string p_strCardID, out DataTable p_dtResult)
        {
            long res = 0;
            p_dtResult = null;
            Inf_clsProductDamageSelect_Svc iSvic = null;
            try
            {
                iSvic = clsServiceProxyFactory.Create<Inf_clsProductDamageSelect_Svc>();
                res = iSvic.m_lngQueryInjuryCardDetailByCardID(p_strCardID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,  out p_dtResult);
            }
            catch (Exception ex)
            {
                var logtext = new clsLogText();
                logtext.LogError("连接中间件失败：" + ex.Message);
                return res;
            }
            return res;
        }

        /// <summary>
        /// 查询未上报伤害病历
        /// </summary>
        /// <param name="p_strDateSatrt">登记就诊时间开始</param>
        /// <param name="p_strDateEnd">登记就诊时间结束</param>
        /// <param name="p_strPatientName">患者名称</param>
        /// <param name="p_strDoctorName">医生姓名</param>
        /// <param name="p_dtResult">查询结果</param>
        /// <returns>查询成功返回：0，失败返回：-1</returns>
        public long m_lngQueryUnReportInjury(string p_strDateSatrt, string p_strDateEnd, string p_strPatientName, string p_strDoctorName,
            out DataTable p_dtResult)
        {
            long res = 0;
            p_dtResult = null;
            Inf_clsProductDamageSelect_Svc iSvic = null;
            try
            {
                iSvic = clsServiceProxyFactory.Create<Inf_clsProductDamageSelect_Svc>();
                res = iSvic.m_lngQueryUnReportInjury(p_strDateSatrt, p_strDateEnd, p_strPatientName, p_strDoctorName,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception ex)
            {
                var logtext = new clsLogText();
                logtext.LogError("连接中间件失败：" + ex.Message);
                return -1;
            }
            return res;
        }

        /// <summary>
        /// 查询单张伤害登记信息
        /// </summary>
        /// <param name="p_strCardID">卡片ID</param>
        /// <param name="p_blnIsChecked">是否包含审核信息</param>
        /// <param name="p_objInjuryCardVO">查询结果</param>
        /// <returns>查询成功返回：0，失败返回：-1</returns>
        public long m_lngQuerySingleRecordByCardIDToVO(string p_strCardID, bool p_blnIsChecked,
            out clsINJURY_CARD_HISVO p_objInjuryCardVO)
        {
            long res = 0;
            p_objInjuryCardVO = null;
            Inf_clsProductDamageSelect_Svc iSvic = null;
            try
            {
                iSvic = clsServiceProxyFactory.Create<Inf_clsProductDamageSelect_Svc>();
                // p_blnIsChecked is forwarded unchanged. Per the parameter note it decides whether
                // review information is included in the returned VO.
                res = iSvic.m_lngQuerySingleRecordByCardIDToVO(p_strCardID, p_blnIsChecked, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objInjuryCardVO);
            }
            catch (Exception ex)
            {
                var logtext = new clsLogText();
                logtext.LogError("连接中间件失败：" + ex.Message);
                return -1;
            }
            return res;
        }

        /// <summary>
        /// 查询导出数据
        /// </summary>
        /// <param name="p_strIDCard">卡片ID,多个ID以逗号分隔</param>
        /// <param name="p_dtResult">查询结果</param>
        /// <returns>查询成功返回：0，失败返回：-1</returns>
        public long m_lngQueryExportDataByIDCard(string p_strIDCard, out DataTable p_dtResult)
        {
            long res = 0;
            p_dtResult = null;
            Inf_clsProductDamageSelect_Svc iSvic = null;
            try
            {
                iSvic = clsServiceProxyFactory.Create<Inf_clsProductDamageSelect_Svc>();
                // p_strIDCard is passed through as one string and is not split here. Per the
                // parameter note it may hold several card IDs separated by commas.
                res = iSvic.m_lngQueryExportDataByIDCard(p_strIDCard,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception ex)
            {
                var logtext = new clsLogText();
                logtext.LogError("连接中间件失败：" + ex.Message);
                return -1;
            }
            return res;
        }

        /// <summary>
        /// 更改伤害登记信息
        /// </summary>
        /// <param name="p_objInjuryCardVO">VO</param>
        /// <param name="p_intUpdateType">1：预审核信息，2确定预审核不合格后删除卡片</param>
        /// <returns>查询成功返回：0，失败返回：-1</returns>
        public long m_lngUpdateInfo(clsINJURY_CARD_HISVO p_objInjuryCardVO, int p_intUpdateType)
        {
            long res = 0;
            Inf_clsProductDamage_Svc Isvc = null;
            try
            {
                Isvc = clsServiceProxyFactory.Create<Inf_clsProductDamage_Svc>();
                // p_intUpdateType is not checked here. Any value reaches the service exactly as
                // given.
                res = Isvc.m_lngUpdateInfo(p_objInjuryCardVO, p_intUpdateType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                var logtext = new clsLogText();
                logtext.LogError("连接中间件失败：" + ex.Message);
                return -1;
            }
            return res;
        }


        /// <summary>
        /// Queries fever patients for the date range. listFormat and temperature_chr are passed
        /// through unchanged, with the hjalriria's ID, code ID and name added. On an exception the
        /// error is logged and lngRes is returned without rethrowing.
        /// </summary>
        public long m_lngFeverPatient(string p_strFromDat, string p_strToDat, List<string[]> listFormat, double temperature_chr, out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = null;

            Inf_clsProductDamageSelect_Svc iSvic = null;

            try
            {
                iSvic = clsServiceProxyFactory.Create<Inf_clsProductDamageSelect_Svc>();

                // The hjalriria ID, code ID and name sent below are all read from this one object.
                clsGlobalHjalririaVO oblGlobalHjalriria = clsGlobalValueTool.m_OblGlobalHjalriria;

                string p_strCodeShort = oblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                string p_strCodeID = oblGlobalHjalriria.m_strShortCode;

                // For hjalriria ID "0001117" a fixed code ID is sent in place of the configured
                // short code. Every other hjalriria sends m_strShortCode. m_lngFeverPatientCF
                // repeats this mapping, so the two must be changed together.
                switch (p_strCodeShort)
                {
                    case "0001117":
                        p_strCodeID = "364584440803310131";
                        break;
                    default:
                        break;
                }

                string p_strCodeName = oblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

                lngRes = iSvic.m_lngFeverPatient(p_strFromDat, p_strToDat, p_strCodeShort, p_strCodeID, p_strCodeName, listFormat, temperature_chr, out p_dtResult);
            }
            catch (Exception ex)
            {
                var logtext = new clsLogText();
                logtext.LogError("连接中间件失败：" + ex.Message);
                return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// This works like m_lngFeverPatient and builds the same arguments, but calls the service's
        /// m_lngFeverPatientCF.
        /// </summary>
        public long m_lngFeverPatientCF(string p_strFromDat, string p_strToDat, List<string[]> listFormat, double temperature_chr, out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = null;

            Inf_clsProductDamageSelect_Svc iSvic = null;

            try
            {
                iSvic = clsServiceProxyFactory.Create<Inf_clsProductDamageSelect_Svc>();

                clsGlobalHjalririaVO oblGlobalHjalriria = clsGlobalValueTool.m_OblGlobalHjalriria;

                string p_strCodeShort = oblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                string p_strCodeID = oblGlobalHjalriria.m_strShortCode;

                // This is the same hjalriria code mapping as in m_lngFeverPatient. Keep the two in
                // step.
                switch (p_strCodeShort)
                {
                    case "0001117":
                        p_strCodeID = "364584440803310131";
                        break;
                    default:
                        break;
                }

                string p_strCodeName = oblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

                lngRes = iSvic.m_lngFeverPatientCF(p_strFromDat, p_strToDat, p_strCodeShort, p_strCodeID,  p_strCodeName, listFormat, temperature_chr, out p_dtResult);
            }
            catch (Exception ex)
            {
                var logtext = new clsLogText();
                logtext.LogError("连接中间件失败：" + ex.Message);
                return lngRes;
            }
            return lngRes;
        }
    }
}

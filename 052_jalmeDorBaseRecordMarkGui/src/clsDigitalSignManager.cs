/*
 * Signs a batch of medical-record form contents with the certificate on a hardware key, and
 * verifies a stored signature against form content. m_lngSign checks that a key is present and,
 * when setting 3007 is on, that it belongs to the logged-in employee. It then takes one server
 * timestamp and turns each input item into a signed output item. With m_blnIsCheckForm set, it
 * first asks a service whether each form needs signing, passing m_blnIsMark along. m_lngSignVerify
 * fetches the stored signature for a form record and reports the verification result in a message
 * box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base;
using jalmeDor.Pub.ESign;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using Base.RecordMark.Svc;

namespace jalmeDor.Base.RecordMark.Gui
{
    public class clsDigitalSignManager
    {
        /// <summary>
        /// 提交时是否检验表单签名
        /// </summary>
        public bool m_blnIsCheckForm;

        /// <summary>
        /// 签名是否签章
        /// </summary>
        public bool m_blnIsMark = false;

        public clsDigitalSignManager()
        { }
        /// <summary>
        /// 数字签名赋值
        /// </summary>
        /// <param name="p_lstDecryptionVO"></param>
        public long m_lngSign(List<clsDSDecryption_VO> p_lstDecryptionVO, out List<clsDSEncryption_VO> p_lstEncryptionVO)
        {
            long lngRes = 0;
            // On either -1 return the out list stays null; otherwise it is a non-null list, empty
            // when no item was signed.
            p_lstEncryptionVO = null;
            clsSignCert_VO objCert = new clsSignCert_VO();
            clsDigitalSign objSignDll = new clsDigitalSign();
            //验证key是否合法
            objSignDll.GetSpecifyCert(ref objCert);
            // GetSpecifyCert receives the certificate by ref; a null after the call is treated as
            // no key inserted.
            if (objCert == null)
            {
                clsMessageBox.Show("检测不到Key盘，不能继续进行操作。");
                return -1;
            }
            else
            {
                
                //医护人员签名校验,如果业务启用，医护人员不能使用他人Key进行签名
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3007",
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1" &&
                    clsGlobalValueTool.m_ObjGlobalEmployee != null &&
                    !string.IsNullOrEmpty(clsGlobalValueTool.m_ObjGlobalEmployee.m_strDIGITALSIGN_DTA) &&
                    clsGlobalValueTool.m_ObjGlobalEmployee.m_strDIGITALSIGN_DTA != objCert.m_strSerialNumber.Trim())
                {
                    clsMessageBox.Show("Key持有人" + objCert.m_strCersName.Trim() + "不是当前登录用户，不能继续操作。");
                    return -1;
                }
            }
            //释放
            objCert = null;
            //取服务器时间
            DateTime datDateTimeNow = new clsGetCurrentTime().m_dtmDateTimeNowFromDB();
            p_lstEncryptionVO = new List<clsDSEncryption_VO>();
            global::Base.RecordMark.Svc.Inf_clsSvc_DigitalSignManager_Query objSvc_Query
                                = clsServiceProxyFactory.Create<global::Base.RecordMark.Svc.Inf_clsSvc_DigitalSignManager_Query>();
            foreach (clsDSDecryption_VO objDecryption in p_lstDecryptionVO)
            {
                clsDSEncryption_VO objEncryption = new clsDSEncryption_VO();
                // Defaults to true, so every item is signed when m_blnIsCheckForm is false.
                bool blnIsCurFormNeedSign = true;
                if (this.m_blnIsCheckForm)
                {
                    objSvc_Query.m_lngCheckNeedToSign(objDecryption.m_strFORMID_VCHR, out blnIsCurFormNeedSign, this.m_blnIsMark, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                if (blnIsCurFormNeedSign == true)
                {  
                    //VO赋值
                    objEncryption.m_datSIGNDATE_DAT = datDateTimeNow;
                    // The signer name and public key come from the certificate the signing object
                    // currently holds.
                    objEncryption.m_strDSENCRYPTION_TXT = objSignDll.sign(objDecryption.m_strDSDECRYPTION_TXT,0);
                    objEncryption.m_strSIGNNAME_VCHR = objSignDll.currentCerts.m_strCersName;
                    objEncryption.m_strSIGNIDID_VCHR = objDecryption.m_strSIGNIDID_VCHR;
                    objEncryption.m_strFORMID_VCHR = objDecryption.m_strFORMID_VCHR;
                    objEncryption.m_strFORMRECORDID_VCHR = objDecryption.m_strFORMRECORDID_VCHR;
                    objEncryption.m_strRegisterId = objDecryption.m_strRegisterId;
                    objEncryption.m_strSTRUCT_TXT = objDecryption.m_strSTRUCT_TXT;
                    //加赋公钥
                    objEncryption.m_strPUBLICKEY_TXT = objSignDll.currentCerts.m_strPublicKey;
                    p_lstEncryptionVO.Add(objEncryption);

                    lngRes = 1;
                }
                else
                {
                    // lngRes is overwritten on each pass, so the result reflects only the last
                    // item. For example, input [A needs signing, B does not] adds A's signature to
                    // the output but returns 9. An empty input list returns 0.
                    lngRes = 9;
                }
            }
            // Clearing the parameter only drops this method's reference; the caller's list is
            // unchanged.
            p_lstDecryptionVO = null;
            objSignDll = null;
            objSvc_Query = null;
            p_lstEncryptionVO.TrimExcess();
            return lngRes;
        }

        /// <summary>
        /// 签名验证
        /// </summary>
        /// <param name="p_strContentXML">表单信息</param>
        /// <param name="p_strFormID">病历ID</param>
        /// <param name="p_strRecordID">病历记录ID</param>
        /// <param name="p_blnIsContainsHistory">是否包含历史记录</param>
        public long m_lngSignVerify(string p_strContentXML, string p_strFormID, string p_strRecordID, bool p_blnIsContainsHistory)
        {
            // Returns 0 for an empty form id or a missing signature; otherwise it returns the
            // service call's result.
            long lngRes = 0;
            try
            {
                // A null or whitespace-only form id returns 0 without showing any message.
                if (p_strFormID == null || p_strFormID.Trim().Length == 0)
                {
                    return 0;
                }
                clsDSEncryption_VO objEncryption = null;
                global::Base.RecordMark.Svc.Inf_clsSvc_DigitalSignManager_Query objSvc_Query = null;
                try
                {
                    objSvc_Query = clsServiceProxyFactory.Create<global::Base.RecordMark.Svc.Inf_clsSvc_DigitalSignManager_Query>();
                    // If the call throws, the error is logged and objEncryption stays null, so the
                    // user sees the "not yet signed" message.
                    lngRes = objSvc_Query.m_lngGetDigitalSign(p_strFormID, p_strRecordID, p_blnIsContainsHistory, out objEncryption, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);                                         
                }
                catch (Exception Ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsSvc_DigitalSignManager异常：\r\n" + Ex.Message);
                }
                finally
                {
                    if (objSvc_Query != null)
                        objSvc_Query = null;
                }
                
                if (objEncryption == null)
                {
                    clsMessageBox.Show("尚未数字签名 无需验证。");
                    return 0;
                }
                //验证Key
                clsDigitalSign objDigital = new clsDigitalSign();
                // verify returns null when the content does not match the stored signature and
                // public key; any other string is shown to the user as is.
                string strResult = objDigital.verify(p_strContentXML, objEncryption.m_strDSENCRYPTION_TXT, objEncryption.m_strPUBLICKEY_TXT,0);
                if (strResult == null)
                {
                    clsMessageBox.Show("签名验证失败,数据不符合。");
                }
                else
                {
                    clsMessageBox.Show(strResult);
                }
            }
            catch (Exception Ex)
            {
                // Any other failure, including one raised inside the verification, is logged and
                // yields 0.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(Ex);
                lngRes = 0;
            }
            return lngRes;
        }
    }
}

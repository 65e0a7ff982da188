/*
 * Wraps the WebInvoking query and update services for patient accounts that are bound to WeChat.
 * It covers bind lookups, login, SMS code checks, password and phone changes, binding and
 * unbinding, contact, user and report lists, and system parameters looked up by p_strHjalririaID.
 * Each method creates a proxy per call through clsServiceProxyFactory, and most just return the
 * service's long code. A few do more work: they copy fields of a returned value object into out
 * strings, remap the code to 1, 0 or -1, or decrypt phone numbers in a returned DataTable. The
 * class keeps no fields, so no call depends on another having been made first.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Valrilor.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Valrilor.WebInvoking.Gui;
using jalmeDor.Base.ObjectGenerator;
namespace WcfBiz
{
    

    /// <summary>
    /// 与用户有关的业务逻辑
    /// </summary>
    public class clsCtl_Account : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 用过患者的accountid得到患者绑定的微信信息
        /// </summary>
        /// <param name="p_strAccountID">患者的accountid</param>
        /// <param name="p_strWXName">返回的微信昵称</param>
        /// <param name="p_strWXImgFileName">返回的微信图像,只返回数据库中保存的图片名称，图片实际保存在文件服务器上</param>
        public long GetBindInfoByAccountId(string p_strAccountID, out string p_strWXName, out string p_strWXImgFileName)
        {
            long lngRes = 0;
            // The outs start as empty strings. Callers therefore get "" rather than null when no
            // binding is found or the code is not positive.
            p_strWXName = "";
            p_strWXImgFileName = "";
            // The service overwrites this reference through its out argument, so the fields of
            // this initial instance are never read.
            clsWXInfoVO objWXInfo = new clsWXInfoVO();

            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetWXBindInfoByAccountID(p_strAccountID, out objWXInfo);
                // Both conditions are needed before the outs are filled. For example, a code of 0
                // that comes with a non-null object still leaves both names empty.
                if (lngRes > 0 && objWXInfo != null)
                {
                    p_strWXName = objWXInfo.m_strWXName;
                    p_strWXImgFileName = objWXInfo.m_strWXImageFileName;
                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常 GetBindInfoByAccountId，" + exp.Message);
                // Every wrapper in this class except m_strGetSysParamByHjalririaID works this way:
                // a failure is logged with the method name and then passed on to the caller.
                throw exp;
            }
            return lngRes;
        }

        /// <summary>
        /// 获得绑定信息
        /// </summary>
        public long m_lngGetWXBindInfoByAccountID(string p_strAccountID, int p_intStatus, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            
            try
            {
                // This uses the same service method name as GetBindInfoByAccountId, but the
                // overload that also takes p_intStatus. It returns a DataTable, not a value
                // object, and the table is passed through untouched.
                lngRes=clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetWXBindInfoByAccountID(p_strAccountID,p_intStatus, out p_dtbResult);
                
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常 GetBindInfoByAccountId，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }

        /// <summary>
        /// 通过微信openid得到已经建立绑定关系的用户列表
        /// </summary>
        public DataTable GetBindInfoByWXid(string p_strWXid)
        {
            DataTable dtblResult = null;
            try
            {
                // The service's return code is discarded. Only a non-null table with rows is
                // post-processed, and a null or empty table goes back to the caller as it came.
                clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetBindInfoByWXid(p_strWXid, out dtblResult);

                if (dtblResult != null && dtblResult.Rows.Count > 0)
                {
                    for (int intI = 0; intI < dtblResult.Rows.Count; intI++)
                    {
                        // Rows with an empty phone are skipped. ToString on DBNull yields an empty
                        // string, so database nulls are skipped here as well.
                        if (!string.IsNullOrEmpty(dtblResult.Rows[intI]["phone_vchr"].ToString()))
                        {
                            // The trimmed text is both tested and decrypted. Values that isEncrypt
                            // does not accept keep their stored form, and decrypted ones are
                            // written back into the same row of the table that is returned.
                            if (clsCtl_Common.isEncrypt(dtblResult.Rows[intI]["phone_vchr"].ToString().Trim()))
                            {
                                dtblResult.Rows[intI]["phone_vchr"] = clsCtl_Common.Decrypt(dtblResult.Rows[intI]["phone_vchr"].ToString().Trim());
                            }
                        }
                    }

                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常GetBindInfoByWXid，" + exp.Message);
                throw exp;
            }
            return dtblResult;
        }

        /// <summary>
        /// 用户登录成功或微信绑定成功后，修改验证码，设置为使用过的状态
        /// </summary>
        public long UpdateSMScode(string p_strPhone, string p_strcode, string p_strcodetime)
        {
            long lngRes = 0;
            string strMessage = string.Empty;
            try
            {
                // Phone, code and code time are forwarded unchanged. Together they tell the
                // service which code to mark as used.
                lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>().m_lngUpdateSMScode(p_strPhone, p_strcode, p_strcodetime);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常UpdateSMScode，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存患者登陆状态信息和微信OpenId
        /// </summary>
        public long m_lngUpdateLoginStatus(string p_strLoginPhone, string p_strLoginPwd, bool p_blnStatus, string p_strWxOpenId, string p_strCustomChannel)
        {
            long lngRes = 0;
            Inf_clsValrilorWebInvoking_Update objUpdate = null;
            string strMessage = string.Empty;
            try
            {
                objUpdate = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>();
                // p_blnStatus selects one of two service calls. On success the password, custom
                // channel and WeChat OpenId are recorded. On failure only the phone is sent, so
                // p_strLoginPwd, p_strWxOpenId and p_strCustomChannel are ignored on that path.
                if (p_blnStatus)
                {
                    lngRes = objUpdate.m_lngUpdateLoginSuccessAndWxID(p_strLoginPhone, p_strLoginPwd, p_strCustomChannel, p_strWxOpenId);
                }
                else
                {
                    lngRes = objUpdate.m_lngUpdateLoginFailed(p_strLoginPhone);
                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常m_lngUpdateLoginStatus，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }

        /// <summary>
        /// 修改绑定密码
        /// </summary>
        public long UpdateBingPwd(string p_strPhone, string p_strPwd)
        {
            long lngRes = 0;
            string strMessage = string.Empty;
            try
            {
                // Forwards to m_lngUpdateBindPwd. The phone identifies the binding whose password
                // is replaced, and the code is returned as given.
                lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>().m_lngUpdateBindPwd(p_strPhone, p_strPwd);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常UpdateBingPwd，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }

        /// <summary>
        /// 修改支付密码
        /// </summary>
        public long UpdatePayPwd(string p_strPhone, string p_strPwd, string p_strHjalririaId)
        {
            long lngRes = 0;
            try
            {
                // The service expects the hjalriria ID before the password, unlike this method's
                // parameter order. Keep this argument order when editing.
                lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>().m_lngUpdatePayPwd(p_strPhone, p_strHjalririaId, p_strPwd);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常UpdatePayPwd，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }
        

        /// <summary>
        /// 修改绑定和登录帐号的手机号
        /// </summary>
        public long m_lngUpdateUserPhone(string p_strAccountID, string p_strOldPhone, string p_strNewPhone)
        {
            long lngRes = 0;
            try
            {
                // Arguments go in the order account ID, old phone, new phone, the same order as
                // this method's parameters.
                lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>().m_lngUpdateUserPhone(p_strAccountID, p_strOldPhone, p_strNewPhone);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常 m_lngUpdateUserPhone，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }

        /// <summary>
        /// 通过手机号查绑定关系，验证手机号是否已绑定
        /// </summary>
        public long CheckPhone(string p_strPhone, out string p_strMessage, out string p_strAccountID)
        {
            long lngRes = 0;
            p_strMessage = "";
            p_strAccountID = "";
            // This reference is replaced through the service's out argument; only the object the
            // service supplies is read.
            clsWXCheckDataVO objRes = new clsWXCheckDataVO();
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngCheckWXInfoByPhone(p_strPhone, out objRes);
                // A null result object makes the call a failure: the code is forced to -1 and a
                // fixed failure message is returned, whatever the service returned. A non-null
                // object keeps the service's code and copies its message and account ID even when
                // that code is not positive.
                if (objRes != null)
                {
                    p_strMessage = objRes.m_strMessage;
                    p_strAccountID = objRes.m_strAccountID;
                }
                else
                {
                    lngRes = -1;
                    p_strMessage = "查询失败!";
                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常CheckPhone，" + exp.Message + "验证手机号是否已经注册");
                throw exp;
            }
            return lngRes;
        }

        /// <summary>
        /// 往绑定表和用户表插数据
        /// </summary>
        public long CreateWXBindInfoByPhone(string p_strPhone,out string p_strAccountID)
        {
            long lngRes = 0;
            try
            {
                // The new account ID is produced by the service. This wrapper does no checking
                // before or after the call.
                lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>().m_lngCreateWXBindInfoByPhone(p_strPhone,out p_strAccountID);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常 CreateWXBindInfoByPhone，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }

        /// <summary>
        /// 校验验证码
        /// </summary>
        public long m_lngGetSMSCode(string p_strAccountID,string p_strMSMType, string p_strSmsCode, out string p_strMessage)
        {
            // The log object is created before the try so that the catch can reuse it. The
            // progress lines below also go through LogError, so each call writes several entries
            // to the error log.
            clsLogText objLogT = new clsLogText();
            long lngRes = 0;
            Inf_clsValrilorWebInvoking_Query objQuery = null;
            p_strMessage = "";
            try
            {
                objQuery = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                objLogT.LogError("clsWXCheckDataVO创建");
                clsWXCheckDataVO objRes = new clsWXCheckDataVO();
                objLogT.LogError("m_lngCheckSMSCodeByAccountID查询");
                // The code returned here is overwritten below, so only objRes decides what this
                // method returns.
                lngRes = objQuery.m_lngCheckSMSCodeByAccountID(p_strAccountID, p_strMSMType, p_strSmsCode, out objRes);
                objLogT.LogError("m_lngCheckSMSCodeByAccountID完成");
                if (objRes != null)
                {
                    // Result mapping: m_blnResult true gives 1, and false gives 0 along with the
                    // service's message. For example, a service code of 5 with m_blnResult false
                    // returns 0.
                    if (objRes.m_blnResult) //验证码校验成功
                    {
                        lngRes = 1;
                    }
                    else
                    {
                        lngRes = 0;
                    }
                    p_strMessage = objRes.m_strMessage;
                }
                else
                {
                    // A null objRes also gives 0, and the message stays empty.
                    lngRes = 0;
                }
                // This check is repeated so that the diagnostic line with account ID, message and
                // result flag is written only when the service returned an object.
                if (objRes != null)
                {
                    objLogT.LogError("m_dtResult m_strAccountID-" + objRes.m_strAccountID + "m_strMessage-" + objRes.m_strMessage + "m_blnResult-" + objRes.m_blnResult.ToString());
                }
            }
            catch (Exception exp)
            {
                objLogT.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常 m_lngGetSMSCode，" + exp.Message + "验证码校验");
                throw exp;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存微信基本信息
        /// </summary>
        public long AddBindInfo(string p_strAccountID, string p_strPhone, string p_strPassword, string p_strWXID, string p_strName, string p_strSex, string p_strIDCard, string p_strAddress,string p_parentaccountid_vchr)
        {

            long lngRes = 0;
            string strMessage = string.Empty;
            try
            {
                Inf_clsValrilorWebInvoking_Update objUpdate =clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>();
                // Phone and password travel in a login object, and the personal details travel in
                // a bind-info object. The account ID and the parent account ID go as separate
                // arguments.
                clsWXLoginVO objLogin = new clsWXLoginVO();
                objLogin.m_strPhone = p_strPhone;
                objLogin.m_strPassword = p_strPassword;
                clsWXUserBindInfoVO objWxBindinfo = new clsWXUserBindInfoVO();
                objWxBindinfo.m_strSex = p_strSex;
                objWxBindinfo.m_strWXID = p_strWXID;
                objWxBindinfo.m_strName = p_strName;
                objWxBindinfo.m_strIDCard = p_strIDCard;
                objWxBindinfo.m_strAddress = p_strAddress;
                // The patient card argument is always the empty string here, so this path never
                // supplies a card number to the service.
                string vchr_patientcard = "";
                lngRes = objUpdate.m_lngRegisterWXBindInfoByAccountID(p_strAccountID,objLogin, objWxBindinfo, vchr_patientcard, p_parentaccountid_vchr);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常AddBindInfo，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }

        /// <summary>
        /// 修改绑定微信就诊卡信息
        /// </summary>
        public long UpdateBingWX(string p_strAccountID, string p_strwxid, string p_strWXName,string p_strWXImgFileName)
        {

            long lngRes = 0;
            string strMessage = string.Empty;
            try
            {
                Inf_clsValrilorWebInvoking_Update objUpdate = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>();
                // Only the WeChat ID, name and image file name are set on the value object. All
                // other fields are sent with their default values.
                clsWXInfoVO objLogin = new clsWXInfoVO();
                objLogin.m_strWXID = p_strwxid;
                objLogin.m_strWXName = p_strWXName;
                objLogin.m_strWXImageFileName = p_strWXImgFileName;
     
                lngRes = objUpdate.m_lngEditWXBindInfoByAccountID(p_strAccountID, objLogin);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常UpdateBingWX，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }

        /// <summary>
        /// 解除绑定微信
        /// </summary>
        public long UpdateWxidByAccount(string p_strAccountID, string p_strwxid)
        {

            long lngRes = 0;
            string strMessage = string.Empty;
            try
            {
                // The account ID and WeChat ID are forwarded as given. The caller chooses the
                // WeChat ID value that is stored, and this wrapper adds no unbinding logic of its
                // own.
                lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>().m_lngUpdateWeiXinIDByAccountID(p_strAccountID, p_strwxid);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常UpdateWxidByAccount，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }

        /// <summary>
        /// 微信端患者登录方法
        /// </summary>
        public long m_lngWXLogin(string p_strPhone, string p_strPassword, out string p_strMessage, out string p_strAccountID)
        {
            long lngRes = 0;
            p_strAccountID = "";
            p_strMessage = "";
            try
            {
                Inf_clsValrilorWebInvoking_Query objQuery = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                clsWXLoginVO objlogin = new clsWXLoginVO();
                objlogin.m_strPhone = p_strPhone;
                objlogin.m_strPassword = p_strPassword;

                // This reference is replaced through the service's out argument, so only the
                // object the service supplies is read.
                clsWXCheckDataVO objdata = new clsWXCheckDataVO();
                lngRes = objQuery.m_lngWXLogin(objlogin, out objdata);
                // The outs are filled only when the service code is positive. If m_blnResult is
                // true the code becomes 1; if it is false the positive service code is kept. For
                // example, a code of 3 with m_blnResult false returns 3, so a positive return
                // alone does not show that the login passed.
                if (lngRes > 0)
                {
                    if (objdata.m_blnResult)
                    {
                        lngRes = 1;
                    }
                    p_strAccountID = objdata.m_strAccountID;
                    p_strMessage = objdata.m_strMessage;
                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常m_lngWXLogin，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }

        /// <summary>
        /// 通过医院ID来查参数方法
        /// </summary>
        public string m_strGetSysParamByHjalririaID(string p_strParamCode, string p_strHjalririaID)
        {
            // This starts empty, so a null table, an empty table or a failed call all return "".
            string strRes = "";
            DataTable dtResult = null;
            try
            {
                // The service's return code is ignored and only the rows decide the result. Note
                // that the out table comes before the hjalriria ID in the argument list.
                clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetSysParamByHjalririaID(p_strParamCode, out dtResult, p_strHjalririaID);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    // The first row whose parmvalue_vchr is not null, empty or whitespace wins.
                    // For example, rows holding null, " " and "A" give "A". If every row is blank,
                    // the last row's text is returned, which may be whitespace.
                    foreach (DataRow objOne in dtResult.Rows)
                    {
                        strRes = objOne["parmvalue_vchr"] == DBNull.Value ? "" : objOne["parmvalue_vchr"].ToString();
                        if (!string.IsNullOrWhiteSpace(strRes))
                        {
                            break;
                        }
                    }
                }

            }
            catch (Exception exp)
            {
                // A failure is only logged. The method then returns the empty string, the same
                // value a missing parameter produces.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query.m_lngGetSysParamByHjalririaID操作异常，" + exp.Message);
            }
            return strRes;
        }


        #region 提供给web客户端 获取联系人列表方法

        public long GetMyUser(string accountid, out DataTable dtResult)
        {
            long lngRes = 0;
            string strMessage = string.Empty;
            try
            {
                // Returns the contacts for accountid as the service's table and code, with no
                // decrypting or filtering here.
                lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetMyUser(accountid, out dtResult);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常m_lngGetMyUser，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }
        #endregion

        #region  PC web，获取所有用户信息列表方法

        public long GetAllUser(out DataTable dtResult)
        {
            long lngRes = 0;
            string strMessage = string.Empty;
            try
            {
                // Takes no filter, and no paging is applied at this layer. The table holds
                // whatever the service returns for all users.
                lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetAllUser(out dtResult);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常m_lngGetAllUser，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }
        #endregion

        #region 体检报告 帮助方法

        /// <summary>
        /// 微信内登录 体检报告功能,系统无患者限制,只提供用户姓名和电话查询体检报告记录
        /// </summary>
        public long GetUserReport(string phoneOrNameOrIDCard,  out DataTable dtResult)
        {
            long lngRes = 0;
            string strMessage = string.Empty;
            try
            {
                // A single text value stands for phone, name or ID card. How it is matched is
                // decided by the service, and the table is returned untouched.
                lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetUserReport(phoneOrNameOrIDCard, out dtResult);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常m_lngGetUser，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }

        #endregion


        #region 获取联系人列表方法

        /// <summary>
        /// 获取微信分层列表服务（个人）
        /// </summary>
        public long GetUser(string parentPhoneOrNameOrIDCard, string detailSearchName, int level, int p_intCurPage, int p_intPageCount, out DataTable p_dtbRecord, out int totalPages)
        {
            long lngRes = 0;
            string strMessage = string.Empty;
            try
            {
                // p_intCurPage and p_intPageCount are passed through unchecked, so zero or
                // negative values reach the service as given. totalPages comes back from the
                // service.
                lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetUser(parentPhoneOrNameOrIDCard, detailSearchName, level, p_intCurPage, p_intPageCount, out p_dtbRecord, out totalPages);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常m_lngGetUser，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }

        /// <summary>
        /// Same as the overload above, but it also returns totalRecord and calls the matching
        /// eight-out-argument service overload. A change to the paging arguments has to be made in
        /// both overloads.
        /// </summary>
        public long GetUser(string parentPhoneOrNameOrIDCard, string detailSearchName, int level, int p_intCurPage, int p_intPageCount, out DataTable p_dtbRecord, out int totalPages, out int totalRecord)
        {
            long lngRes = 0;
            string strMessage = string.Empty;
            try
            {
                lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_lngGetUser(parentPhoneOrNameOrIDCard, detailSearchName, level, p_intCurPage, p_intPageCount, out p_dtbRecord, out totalPages,out totalRecord);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常m_lngGetUser，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }
        #endregion


    }
}

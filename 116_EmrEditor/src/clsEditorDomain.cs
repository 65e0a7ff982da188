/*
 * Forwards medical record editor requests to middleware service interfaces. The requests cover
 * case creation, commit and update, template and paragraph lookups, locks and unlock applications,
 * permissions, signing, diagnoses, consultations, cross-department applications and configuration
 * fields. Results come back only through return codes, out and ref parameters and returned
 * objects. The class declares no fields, so its methods can be called in any order once
 * clsGlobalValueTool holds the current hjalriria and, for some calls, the current employee. Most
 * methods wrap one service call in try/catch/finally, but the cross-department calls and
 * m_lngGetLockDoctor have no catch and let exceptions reach the caller. A few do local work:
 * m_lngSaveCaseInfo gates on a system parameter, serializes consistent paragraph layouts to XAML
 * and hands off to m_lngSaveParagraphInfo, and m_lngGetAllDept filters, sorts and extends
 * department rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using Emr.EditorToolValueObject;
using Emr.EditorTool.Svc;
using jalmeDor.Base.ObjectGenerator;
using System.Windows.Markup;
using System.IO;
using System.Windows;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.EmrEditor.Controls;
using Emr.EditorValueObject;
using jalmeDor.EmrEditor.Elements;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.ValueObject;
using clsCaseElementItemVO = Emr.EditorToolValueObject.clsCaseElementItemVO;

namespace Emr.Editor
{
    /// <summary>
    /// Client-side layer over the middleware proxies. Each method builds a fresh proxy through
    /// clsServiceProxyFactory and passes the current hjalriria id from clsGlobalValueTool, unless a
    /// hjalriria id is a parameter. It catches every exception, writes the message to the text log
    /// and returns the method's initial value. A result of 0, null, false or -1 can therefore mean
    /// either a service answer or a failed call.
    /// </summary>
    public class clsEditorDomain : clsDomainController_Base
    {

        /// <summary>
        /// Stores one page template through the run-mode modify service. The template object is
        /// forwarded exactly as given, with no null or content check on this side, so the service's
        /// return code is the only result the caller gets back.
        /// </summary>
        public long m_lngAddPageTempleInfo(Emr.EditorToolValueObject.clsPageTempl p_objPageTempl)
        {
            long lngRes = 0;
            // Declared outside the try so the finally block can reach it; it is still null when
            // clsServiceProxyFactory.Create itself throws, which is why the finally tests it
            // before clearing it.
            Inf_clsRunModeEditorSvc_Motify m_objInfClsCaseEditorSvc = null;
            try
            {
                m_objInfClsCaseEditorSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                // The page template is tagged with the current hjalriria id from global state, not
                // one chosen by the caller.
                lngRes = m_objInfClsCaseEditorSvc.m_lngAddPageTempl(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objPageTempl);
            }
            catch (Exception ex)
            {
                // A new clsLogText is created for each failure and only ex.Message is written, so
                // the stack trace and any inner exception's message do not reach the text log.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                // Clearing the local only drops this method's own reference. No Close, Abort or
                // Dispose is called on the proxy in this method, and the same holds for every
                // finally block of this form below.
                if (m_objInfClsCaseEditorSvc != null)
                {
                    m_objInfClsCaseEditorSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 按模式增加病历实例信息
        /// </summary>
        /// <param name="p_strRegisterID">挂号ID</param>
        /// <param name="p_strDoctorID">医师ID</param>
        /// <param name="p_strDeptID">科室ID</param>
        /// <param name="p_strCaseModeID">病历模式ID</param>
        /// <param name="p_strCaseSeqID">病历序列号</param>
        public long m_lngAddCaseInfoByMode(string p_strRegisterID, string p_strDoctorID, string p_strDeptID, string p_strCaseModeID, out string p_strCaseSeqID)
        {
            // Creates a case from a case mode and returns both a result code and the new case
            // sequence id. Register, doctor, department and mode ids are plain strings that go to
            // the service in the order shown.
            long lngRes = 0;
            // The sequence id is gathered in a local and copied to the out parameter only after
            // the finally. The caller therefore gets an empty string, not null, when the proxy
            // cannot be created.
            string strCaseSeqID = "";
            Inf_clsRunModeEditorSvc_Motify m_objInfClsCaseEditorSvc = null;
            try
            {
                m_objInfClsCaseEditorSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                // The case is created under the current global hjalriria. Register, doctor,
                // department and mode ids are forwarded unchecked.
                lngRes = m_objInfClsCaseEditorSvc.m_lngAddCaseInfoByMode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_strDoctorID, p_strDeptID,
                    p_strCaseModeID, out strCaseSeqID);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsCaseEditorSvc != null)
                {
                    m_objInfClsCaseEditorSvc = null;
                }
            }
            // Placed after the try/finally so the out parameter is assigned on both the success
            // path and the logged-failure path. C# requires that before the method can return.
            p_strCaseSeqID = strCaseSeqID;
            return lngRes;
        }

        /// <summary>
        /// 增加病历实例信息
        /// </summary>
        /// <param name="p_objCaseInfo">病历实例信息</param>
        /// <returns>
        /// 服务器处理结果
        /// 小于0 - 出现异常时的错误码；
        /// 大于0 - 成功
        ///-1:查询发送者的编辑类型时，没有读取到记录时
        ///-2: 查询发送者编辑类型时，出现异常错误
        ///-3://当医师姓名为空时，取默认员工
        ///-6://查询医师对应的科室名称时有异常
        ///-7://查询就诊科室编码时有异常
        ///-8://增加HIS上传文件记录时出错(更新当前发送者文件序号时)
        ///-9://执行[spCrtMasterFile]存储过程时出错
        ///-10://增加HIS上传文件记录时出错(新增发送HIS记录时)
        ///-11://查询当前发送者未完成发送的记录时出错
        ///-12://HIS获取到的部门对应的诊疗组编码不在诊疗组的列表中(线下科室对应线上科室编码)
        ///-13://初始化一个新序列号及当前发送者以前发送的包含此挂号信息且未完成发送的文件置为已完成发送(三个中间件调用)
        /// </returns>
        public long m_lngAddCaseInfo(Emr.EditorToolValueObject.clsCaseInfoVO p_objCaseInfo)
        {
            // Adds a case instance from a full clsCaseInfoVO. The negative codes in the summary
            // are service values. The 0 this wrapper returns when the call throws lies outside
            // both the documented success range (greater than 0) and the error range (less than
            // 0).
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify m_objInfClsCaseEditorSvc = null;
            try
            {
                m_objInfClsCaseEditorSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                // The VO goes to the service without checks, so a null p_objCaseInfo is sent as
                // null and whatever the service does with it decides the result.
                lngRes = m_objInfClsCaseEditorSvc.m_lngAddCaseInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCaseInfo);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsCaseEditorSvc != null)
                {
                    m_objInfClsCaseEditorSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 更新病历实例信息
        /// </summary>
        /// <param name="p_objCaseInfo">病历实例信息</param>
        /// <returns>
        /// 服务器处理结果
        /// 小于0 - 出现异常时的错误码；
        /// 大于0 - 成功
        ///-1:查询发送者的编辑类型时，没有读取到记录时
        ///-2: 查询发送者编辑类型时，出现异常错误
        ///-3://当医师姓名为空时，取默认员工
        ///-6://查询医师对应的科室名称时有异常
        ///-7://查询就诊科室编码时有异常
        ///-8://增加HIS上传文件记录时出错(更新当前发送者文件序号时)
        ///-9://执行[spCrtMasterFile]存储过程时出错
        ///-10://增加HIS上传文件记录时出错(新增发送HIS记录时)
        ///-11://查询当前发送者未完成发送的记录时出错
        ///-12://HIS获取到的部门对应的诊疗组编码不在诊疗组的列表中(线下科室对应线上科室编码)
        ///-13://初始化一个新序列号及当前发送者以前发送的包含此挂号信息且未完成发送的文件置为已完成发送(三个中间件调用)
        /// </returns>
        public long m_lngUpdateCaseInfo(Emr.EditorToolValueObject.clsCaseInfoVO p_objCaseInfo)
        {
            // Same shape as m_lngAddCaseInfo but calls the service's update method. A caller that
            // tests lngRes > 0 for success treats both the wrapper's 0 and the service's negative
            // codes as failure.
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify m_objInfClsCaseEditorSvc = null;
            try
            {
                m_objInfClsCaseEditorSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                // The hjalriria id is read from clsGlobalValueTool inside the try, so a null
                // global hjalriria object raises a NullReferenceException that is caught and
                // logged here instead of reaching the caller.
                lngRes = m_objInfClsCaseEditorSvc.m_lngUpdateCaseInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCaseInfo);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsCaseEditorSvc != null)
                {
                    m_objInfClsCaseEditorSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取普通段落的ID
        /// </summary>
        /// <param name="p_strNormalParaId">普通段落的ID</param>
        public long m_lngGetNormalParagraphId(out String p_strNormalParaId)
        {
            // Reads the id of the normal paragraph type through the design-mode read interface.
            // m_lngAddNormalParagraph below creates that type through the modify interface and
            // returns the new id in the same out shape.
            long lngRes = 0;
            // An out parameter must be assigned on every return path. string.Empty is therefore
            // the value the caller sees when the proxy cannot be created; a completed service call
            // overwrites it.
            p_strNormalParaId = string.Empty;
            Inf_clsDesignModeEditorSvc objInfClsDesignModeEditorSvc = null;
            try
            {
                objInfClsDesignModeEditorSvc = clsServiceProxyFactory.Create<Inf_clsDesignModeEditorSvc>();
                lngRes = objInfClsDesignModeEditorSvc.m_lngGetNormalParagraphId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strNormalParaId);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objInfClsDesignModeEditorSvc != null)
                {
                    objInfClsDesignModeEditorSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 新增普通段落类型
        /// </summary>
        /// <param name="p_strNormalParaId">普通段落的ID</param>
        public long m_lngAddNormalParagraph(out String p_strNormalParaId)
        {
            // Counterpart of m_lngGetNormalParagraphId on Inf_clsDesignModeEditorSvc_Modify: that
            // one reads an existing id, this one creates the normal paragraph type and hands back
            // the id the service produced.
            long lngRes = 0;
            // Same out-parameter rule as the lookup: string.Empty is what remains if the factory
            // throws, and the service call assigns the real id when it completes.
            p_strNormalParaId = string.Empty;
            Inf_clsDesignModeEditorSvc_Modify objInfClsDesignModeEditorSvc = null;
            try
            {
                objInfClsDesignModeEditorSvc = clsServiceProxyFactory.Create<Inf_clsDesignModeEditorSvc_Modify>();
                lngRes = objInfClsDesignModeEditorSvc.m_lngAddNormalParagraph(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strNormalParaId);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsDesignModeEditorSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (objInfClsDesignModeEditorSvc != null)
                {
                    objInfClsDesignModeEditorSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 增加病历实例信息--备用
        /// </summary>
        /// <param name="p_objCaseInfo">病历实例信息</param>
        /// <param name="p_blnAppend">是否是续签信息，默认值false</param>
        /// <param name="p_strEmpId">HIS员工ID</param>
        /// <returns>
        /// 服务器处理结果
        /// 小于0 - 出现异常时的错误码；
        /// 大于0 - 成功
        ///-1:查询发送者的编辑类型时，没有读取到记录时
        ///-2: 查询发送者编辑类型时，出现异常错误
        ///-3://当医师姓名为空时，取默认员工
        ///-6://查询医师对应的科室名称时有异常
        ///-7://查询就诊科室编码时有异常
        ///-8://增加HIS上传文件记录时出错(更新当前发送者文件序号时)
        ///-9://执行[spCrtMasterFile]存储过程时出错
        ///-10://增加HIS上传文件记录时出错(新增发送HIS记录时)
        ///-11://查询当前发送者未完成发送的记录时出错
        ///-12://HIS获取到的部门对应的诊疗组编码不在诊疗组的列表中(线下科室对应线上科室编码)
        ///-13://初始化一个新序列号及当前发送者以前发送的包含此挂号信息且未完成发送的文件置为已完成发送(三个中间件调用)
        /// </returns>
        public long m_lngAddCommitCaseInfo(Emr.EditorToolValueObject.clsCaseInfoVO p_objCaseInfo, bool p_blnAppend = false, string p_strEmpId = null)
        {
            // Commit variant of m_lngAddCaseInfo. p_blnAppend defaults to false and p_strEmpId to
            // null, and both are sent even at their defaults, so the service decides what a null
            // employee id means.
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify m_objInfClsCaseEditorSvc = null;
            try
            {
                m_objInfClsCaseEditorSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                // Argument order is hjalriria id, case VO, append flag, employee id; the wrapper
                // adds nothing between them.
                lngRes = m_objInfClsCaseEditorSvc.m_lngAddCommitCaseInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCaseInfo, p_blnAppend, p_strEmpId);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsCaseEditorSvc != null)
                {
                    m_objInfClsCaseEditorSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 更新病历实例信息
        /// </summary>
        /// <param name="p_objCaseInfo">病历实例信息</param>
        /// <param name="p_blnAppend">是否是续签信息，默认值false</param>
        /// <param name="p_strEmpId">HIS员工ID</param>
        /// <returns>
        /// 服务器处理结果
        /// 小于0 - 出现异常时的错误码；
        /// 大于0 - 成功
        ///-1:查询发送者的编辑类型时，没有读取到记录时
        ///-2: 查询发送者编辑类型时，出现异常错误
        ///-3://当医师姓名为空时，取默认员工
        ///-6://查询医师对应的科室名称时有异常
        ///-7://查询就诊科室编码时有异常
        ///-8://增加HIS上传文件记录时出错(更新当前发送者文件序号时)
        ///-9://执行[spCrtMasterFile]存储过程时出错
        ///-10://增加HIS上传文件记录时出错(新增发送HIS记录时)
        ///-11://查询当前发送者未完成发送的记录时出错
        ///-12://HIS获取到的部门对应的诊疗组编码不在诊疗组的列表中(线下科室对应线上科室编码)
        ///-13://初始化一个新序列号及当前发送者以前发送的包含此挂号信息且未完成发送的文件置为已完成发送(三个中间件调用)
        ///-14:无此序列号，没有此病例
        ///-15:FTP文件打开失败
        /// </returns>
        public long m_lngUpdateCommitCaseInfo(Emr.EditorToolValueObject.clsCaseInfoVO p_objCaseInfo, bool p_blnAppend = false, string p_strEmpId = null, string p_strDeptId = null)
        {
            // Commit-time update that returns only the service code. The overload below is chosen
            // instead when the caller supplies an out int for the case status.
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify m_objInfClsCaseEditorSvc = null;
            try
            {
                m_objInfClsCaseEditorSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                // p_strDeptId, default null, is forwarded after the employee id. Called without an
                // out int, this reaches the service overload that has no status parameter.
                lngRes = m_objInfClsCaseEditorSvc.m_lngUpdateCommitCaseInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCaseInfo, p_blnAppend, p_strEmpId, p_strDeptId);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsCaseEditorSvc != null)
                {
                    m_objInfClsCaseEditorSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 更新病历实例信息
        /// </summary>
        /// <param name="p_objCaseInfo">病历实例信息</param>
        /// <param name="p_intStatus">病历状态</param>
        /// <param name="p_blnAppend">是否是续签信息，默认值false</param>
        /// <param name="p_strEmpId">HIS员工ID</param>
        /// <param name="DeptId">用以申请续签的科室ID，默认为NULL，当传入时有效</param>
        /// <returns>
        /// 服务器处理结果
        /// 小于0 - 出现异常时的错误码；
        /// 大于0 - 成功
        ///-1:查询发送者的编辑类型时，没有读取到记录时
        ///-2: 查询发送者编辑类型时，出现异常错误
        ///-3://当医师姓名为空时，取默认员工
        ///-6://查询医师对应的科室名称时有异常
        ///-7://查询就诊科室编码时有异常
        ///-8://增加HIS上传文件记录时出错(更新当前发送者文件序号时)
        ///-9://执行[spCrtMasterFile]存储过程时出错
        ///-10://增加HIS上传文件记录时出错(新增发送HIS记录时)
        ///-11://查询当前发送者未完成发送的记录时出错
        ///-12://HIS获取到的部门对应的诊疗组编码不在诊疗组的列表中(线下科室对应线上科室编码)
        ///-13://初始化一个新序列号及当前发送者以前发送的包含此挂号信息且未完成发送的文件置为已完成发送(三个中间件调用)
        /// </returns>
        public long m_lngUpdateCommitCaseInfo(Emr.EditorToolValueObject.clsCaseInfoVO p_objCaseInfo, out int p_intStatus, bool p_blnAppend = false, string p_strEmpId = null, string DeptId = null)
        {
            // Overload of the commit-time update that also reports the case status. The compiler
            // selects it because the second argument is an out int, ahead of the optional flag,
            // employee and department arguments.
            long lngRes = 0;
            // Assigned first because an out parameter must be set before any return. If the proxy
            // cannot be created, the caller receives status 3 together with result 0, so a status
            // of 3 alone does not show that the service ran.
            p_intStatus = 3;
            Inf_clsRunModeEditorSvc_Motify m_objInfClsCaseEditorSvc = null;
            try
            {
                m_objInfClsCaseEditorSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                // The status out parameter is passed straight through to the service, which sets
                // it when the call completes. DeptId, default null, is the last argument sent.
                lngRes = m_objInfClsCaseEditorSvc.m_lngUpdateCommitCaseInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCaseInfo, out p_intStatus, p_blnAppend, p_strEmpId, DeptId);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsCaseEditorSvc != null)
                {
                    m_objInfClsCaseEditorSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病历模板编号获取模板特性信息
        /// </summary>
        /// <param name="p_strCaseTemplateId">病历模板编号</param>
        public clsCaseTemplateVO m_objGetCaseTemplateById(string p_strCaseTemplateId)
        {
            // Returns the template object itself instead of a code. null is what the caller sees
            // both when the template id is null or empty and when the call fails.
            Inf_clsDesignModeEditorSvc m_objInfClsDesignModeSvc = null;
            clsCaseTemplateVO m_objCaseTemplateVo = null;
            try
            {
                // A null or empty template id skips the service entirely: no proxy is created,
                // nothing is logged, and null is returned.
                if (!String.IsNullOrEmpty(p_strCaseTemplateId))
                {
                    m_objInfClsDesignModeSvc = clsServiceProxyFactory.Create<Inf_clsDesignModeEditorSvc>();
                    // The service's return code is discarded, so the caller judges success only by
                    // whether the out object is non-null.
                    m_objInfClsDesignModeSvc.m_objGetCaseTemplateById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId
                        , out m_objCaseTemplateVo);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsDesignModeSvc != null)
                {
                    m_objInfClsDesignModeSvc = null;
                }
            }
            return m_objCaseTemplateVo;
        }

        /// <summary>
        /// 根据病历模板编号获取模板特性信息
        /// </summary>
        /// <param name="p_strCaseTemplateId">病历模板编号</param>
        public clsCaseTemplateVO m_lngGetCaseTemplateWithoutXamlById(string p_strCaseTemplateId)
        {
            // Same contract as m_objGetCaseTemplateById but served by the run-mode read
            // interface's WithoutXaml method. Despite the m_lng prefix it returns the template
            // object, not a code.
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            clsCaseTemplateVO m_objCaseTemplateVo = null;
            try
            {
                if (!String.IsNullOrEmpty(p_strCaseTemplateId))
                {
                    m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                    // As in the design-mode lookup, the service's return code is dropped and only
                    // the object written to m_objCaseTemplateVo reaches the caller.
                    m_objInfClsRunModeSvc.m_lngGetCaseTemplateWithoutXamlById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId
                        , out m_objCaseTemplateVo);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return m_objCaseTemplateVo;
        }

        /// <summary>
        /// 拿到所有段落信息
        /// </summary>
        public long m_lngGetParagraphList(out clsParagraphVo[] p_ArrParagraph)
        {
            // Reads every paragraph definition for the current hjalriria; there is no filter
            // argument, so the array size depends only on the service's data. The array is null
            // until the service assigns it.
            long lngRes = 0;
            p_ArrParagraph = null;
            Inf_clsParagraphListSvc m_objInfClsParagraphListSvc = null;
            try
            {
                m_objInfClsParagraphListSvc = clsServiceProxyFactory.Create<Inf_clsParagraphListSvc>();
                lngRes = m_objInfClsParagraphListSvc.m_lngGetParagraphList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrParagraph);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsParagraphListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsParagraphListSvc != null)
                {
                    m_objInfClsParagraphListSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据段落名称得到ID
        /// </summary>
        public long m_lngGetParagraphIDByName(String p_strPraName, out string p_strParaId)
        {
            // Looks up a paragraph id by name through the run-mode read interface. p_strPraName is
            // forwarded untrimmed and unchecked, and p_strParaId stays string.Empty if the proxy
            // cannot be created.
            long lngRes = 0;
            p_strParaId = string.Empty;
            Inf_clsRunModeEditorSvc m_objInfClsDesignModeEditorSvc = null;
            try
            {
                m_objInfClsDesignModeEditorSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsDesignModeEditorSvc.m_lngGetParagraphIDByName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strPraName, out p_strParaId);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsDesignModeEditorSvc != null)
                {
                    m_objInfClsDesignModeEditorSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 保存续签修改的内容
        /// </summary>
        /// <param name="p_objCaseInfo">申请续签实体信息</param>
        /// <param name="LstParagraphExt">段落布局实体集</param>
        /// <param name="LstParagraph">段落类型信息实体集</param>
        public long m_lngSaveCaseInfo(clsCaseInfoVO p_objCaseInfo, List<ParagraphExt> LstParagraphExt, List<clsParagraph> LstParagraph)
        {
            // Nothing is saved unless system parameter 9150 for the current hjalriria reads exactly
            // "1". Any other value, null included, returns -1 before any paragraph is looked at or
            // any service is contacted.
            string strIsSign = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9150", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strIsSign != "1")
            {
                return -1;
            }
            // From here the result is 0 unless at least one consistent paragraph is matched and
            // saved. So -1 means the parameter gate failed, 0 means nothing qualified, and any
            // other value comes from m_lngSaveParagraphInfo.
            long lngRes = 0;
            // Collects case paragraphs that are flagged consistent and have a layout in
            // LstParagraphExt. A paragraph can appear more than once if several layouts share its
            // id.
            List<clsParagraphVO> lstPhaVO = new List<clsParagraphVO>();
            // Maps paragraph id to its serialized layout XAML. The ContainsKey test below keeps
            // only the first matching layout per id.
            Dictionary<string, string> dicPhXaml = new Dictionary<string, string>();

            //得到所有续签的一致性段落实体集
            if (LstParagraph != null && LstParagraph.Count > 0)
            {
                // Marks a case paragraph consistent when any definition in LstParagraph with the
                // same id is flagged IsYType. p_objCaseInfo and its m_objArrParagraph must be
                // non-null: this method has no guard or catch, so a null throws to the caller. An
                // empty or null LstParagraph skips both passes and returns 0.
                foreach (var objphaVO in p_objCaseInfo.m_objArrParagraph)
                {
                    foreach (var objpara in LstParagraph)
                    {
                        if (objphaVO.m_strParagraphID == objpara.m_strParagraphID && objpara.m_intIsConsistent == (int)clsEditorModeEnum.enmIsConsistent.IsYType)
                        {
                            // Writes into the caller's objects, so p_objCaseInfo keeps these flags
                            // after return. The flag is only ever set here, never cleared, so a
                            // paragraph already marked stays marked whatever LstParagraph says.
                            objphaVO.m_intIsConsistent = (int)clsEditorModeEnum.enmIsConsistent.IsYType;
                        }
                    }
                }
                // Second pass pairs consistent paragraphs with their layouts. LstParagraphExt is
                // iterated without a null check, so it must be non-null whenever LstParagraph is
                // non-empty. Example: case paragraphs P1 (marked) and P2 (not), with layouts for
                // both: only P1 is sent, with P1's layout XAML.
                foreach (var objVO in p_objCaseInfo.m_objArrParagraph)
                {
                    foreach (var objExt in LstParagraphExt)
                    {
                        if (objVO.m_strParagraphID == objExt.m_strParagraphId && objVO.m_intIsConsistent == (int)clsEditorModeEnum.enmIsConsistent.IsYType)
                        {
                            // XamlWriter.Save serializes the layout object graph to a XAML string.
                            // It runs for every match, including a second layout for an id already
                            // in the dictionary, whose string is then not stored.
                            string Xaml = XamlWriter.Save(objExt);
                            // Added once per matching layout, not once per paragraph. With two
                            // layouts for P1, lstPhaVO holds P1 twice while dicPhXaml holds one
                            // entry, the first layout's XAML.
                            lstPhaVO.Add(objVO);
                            // Without this test Dictionary.Add would throw ArgumentException on
                            // the second layout with the same paragraph id.
                            if (!dicPhXaml.ContainsKey(objVO.m_strParagraphID))
                            {
                                dicPhXaml.Add(objVO.m_strParagraphID, Xaml);
                            }
                        }
                    }
                }
                //变量一致性段落的实体集合，保存到服务器
                if (lstPhaVO.Count > 0)
                {
                    // Hands off to m_lngSaveParagraphInfo, which supplies the empty-id check and
                    // the catch-and-log handling. The register id is taken from the case VO's
                    // m_strRegsterID field, not from a parameter.
                    lngRes = this.m_lngSaveParagraphInfo(p_objCaseInfo.m_strRegsterID, lstPhaVO.ToArray(), dicPhXaml);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Forwards a register id and two text values to the service's m_lngSaveOrderInfo through
        /// the run-mode modify interface. The two text values are not checked, so null or empty
        /// strings are sent as given.
        /// </summary>
        public long m_lngSaveOrderInfo(string p_strRegisterId, string p_strMainDescpt, string p_strXinBingHis)//2016-06-15更改
        {
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify m_objInfClsCaseEditorSvc = null;
            try
            {
                // Read inside the try, so a null global hjalriria object is caught and logged
                // rather than thrown, and the same value is then both tested and sent.
                string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                // Both the register id and the current hjalriria id must be non-empty. Otherwise no
                // call is made and 0 is returned.
                if (!String.IsNullOrEmpty(p_strRegisterId) && !String.IsNullOrEmpty(strHjalririaID))
                {
                    m_objInfClsCaseEditorSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                    // The hjalriria id is the last argument here, unlike most calls in this class.
                    lngRes = m_objInfClsCaseEditorSvc.m_lngSaveOrderInfo(p_strRegisterId, p_strMainDescpt, p_strXinBingHis, strHjalririaID);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsCaseEditorSvc != null)
                {
                    m_objInfClsCaseEditorSvc = null;
                }
            }
            return lngRes;
        }

        #region 模块ICARE00008097：医生常规使用医生站保存功能，不再使用编辑器内部的保存

        /// <summary>
        /// 拿到需要申请的类型
        /// </summary>
        public long m_lngGetCrossDeptType(out DataTable p_StrCorssDeptType)
        {
            // Reads the cross-department application types into a DataTable. There is no try/catch
            // in this method, so a factory or service exception reaches the caller instead of
            // being logged.
            long lngRes = 0;
            p_StrCorssDeptType = null;
            // The proxy is created straight into a local with no finally; the reference simply
            // goes out of scope when the method returns or throws.
            Inf_clsTimeLimitSvc_Modify objClsCrossDeptApply = clsServiceProxyFactory.Create<Inf_clsTimeLimitSvc_Modify>();
            lngRes = objClsCrossDeptApply.m_lngGetCrossDeptType(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_StrCorssDeptType);
            return lngRes;
        }

        /// <summary>
        /// 增加跨科申请
        /// </summary>
        public long m_lngInsertCrossDeptApply(clsCrossDeptApply p_objApplyInfo)
        {
            // Adds a cross-department application. The applicant id sent is the logged-in employee
            // from clsGlobalValueTool, passed as its own argument next to p_objApplyInfo.
            long lngRes = 0;
            Inf_clsTimeLimitSvc_Modify m_objInfClsCaseEditorSvc = null;
            try
            {
                m_objInfClsCaseEditorSvc = clsServiceProxyFactory.Create<Inf_clsTimeLimitSvc_Modify>();
                lngRes = m_objInfClsCaseEditorSvc.m_lngAddCrossDeptApply(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR,
                    p_objApplyInfo);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                // The log names Inf_clsRunModeEditorSvc_Motify although the proxy here is
                // Inf_clsTimeLimitSvc_Modify, so failures of this call appear under the run-mode
                // name in the log.
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsCaseEditorSvc != null)
                {
                    m_objInfClsCaseEditorSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="lstStatus">状态，参照List</param>
        /// <param name="p_dt">返回</param>
        public long m_lngGetCrossDeptApplyList(List<string> lstStatus, int iDays, out DataTable p_dt)
        {
            // No try/catch here, so failures propagate to the caller. p_dt is set to null only to
            // meet the out-parameter rule; the service call replaces it when it completes.
            long lngRes = 0;
            p_dt = null;
            Inf_clsTimeLimitSvc_Modify m_obj = clsServiceProxyFactory.Create<Inf_clsTimeLimitSvc_Modify>();
            // lstStatus and iDays are forwarded unchanged. The employee and hjalriria come from
            // global state, so the list covers only the logged-in employee's applications.
            lngRes = m_obj.m_lngGetCrossDeptApplyList(lstStatus, iDays, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dt);


            return lngRes;
        }

        /// <summary>
        /// 取消申请
        /// </summary>
        public long m_lngCancelCrossDeptApply(string strRID)
        {
            // Cancels an application by its record id through the service's update method. strRID
            // is forwarded unchecked, and errors propagate because there is no catch.
            long lngRes = 0;
            Inf_clsTimeLimitSvc_Modify m_obj = clsServiceProxyFactory.Create<Inf_clsTimeLimitSvc_Modify>();
            lngRes = m_obj.m_lngUpdateCrossDeptApply(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strRID);
            return lngRes;
        }
        /// <summary>
        /// 得到科室的申请数量
        /// </summary>
        public long m_lngGetCrossDeptApplyCount(clsCrossDeptApply objApply, out DataTable p_dt)
        {
            // Returns application counts for the criteria held in objApply as a DataTable. As with
            // the other cross-department methods, nothing is logged and exceptions reach the
            // caller.
            long lngRes = 0;
            p_dt = null;
            Inf_clsTimeLimitSvc_Modify m_obj = clsServiceProxyFactory.Create<Inf_clsTimeLimitSvc_Modify>();
            lngRes = m_obj.m_lngGetCrossDeptApplyCount(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objApply, out p_dt);
            return lngRes;
        }

        #endregion

        /// <summary>
        /// 保存当前已修改过的段落信息
        /// </summary>
        /// <param name="p_strRegisterId">挂号ID</param>
        /// <param name="p_objArrParagraph">当前所有已修改的段落集</param>
        /// <param name="dicParagraph">段落ID与Xaml集</param>
        public long m_lngSaveParagraphInfo(string p_strRegisterId, clsParagraphVO[] p_objArrParagraph, Dictionary<string, string> dicParagraph)
        {
            // Also the save path used by m_lngSaveCaseInfo. The 0 returned when an id is empty
            // equals the 0 returned on a caught failure, so a skipped save and a failed save look
            // the same by code.
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify m_objInfClsCaseEditorSvc = null;
            try
            {
                // Read once before the guard so that the value tested for emptiness is the same
                // one sent as the last service argument.
                string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;

                // No call is made, and 0 is returned, when the register id or the current hjalriria
                // id is empty.
                if (!String.IsNullOrEmpty(p_strRegisterId) && !String.IsNullOrEmpty(strHjalririaID))
                {
                    m_objInfClsCaseEditorSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                    // dicParagraph maps paragraph id to its XAML. The hjalriria id is passed last.
                    lngRes = m_objInfClsCaseEditorSvc.m_lngSaveParagraphInfo(p_strRegisterId, p_objArrParagraph, dicParagraph, strHjalririaID);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsCaseEditorSvc != null)
                {
                    m_objInfClsCaseEditorSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 拿到所有段落属性信息，供检查的下拉选择
        /// </summary>
        public long m_lngGetTextBlockList(out clsTextBlockVO[] p_ArrTextBlock)
        {
            // Loads the full text-block list for the current hjalriria.
            // m_lngGetTextSimbleBlockList below calls a different method on the same interface and
            // returns the same VO type.
            long lngRes = 0;
            p_ArrTextBlock = null;
            Inf_clsTextBlockListSvc m_objInfClsTextBlockListSvc = null;
            try
            {
                m_objInfClsTextBlockListSvc = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc>();
                lngRes = m_objInfClsTextBlockListSvc.m_lngGetTextBlockList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrTextBlock);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsTextBlockListSvc != null)
                {
                    m_objInfClsTextBlockListSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 拿到所有段落属性简单信息，供检查诊断的下拉选
        /// </summary>
        public long m_lngGetTextSimbleBlockList(out clsTextBlockVO[] p_ArrTextBlock)
        {
            // Same interface and out type as m_lngGetTextBlockList; only the service method
            // differs, so which fields of each clsTextBlockVO are filled depends on that method.
            long lngRes = 0;
            p_ArrTextBlock = null;
            Inf_clsTextBlockListSvc m_objInfClsTextBlockListSvc = null;
            try
            {
                m_objInfClsTextBlockListSvc = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc>();
                lngRes = m_objInfClsTextBlockListSvc.m_lngGetSimbleTextBlockList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrTextBlock);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsTextBlockListSvc != null)
                {
                    m_objInfClsTextBlockListSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病历模板编号获取模板特性信息
        /// </summary>
        /// <param name="p_strCaseTemplateId">病历模板编号</param>
        public long m_lngGetCaseTemplateById(string p_strCaseTemplateId, out clsCaseTemplateVO p_objCaseTempVO)
        {
            // Code-returning form of the template lookup: the template comes back through
            // p_objCaseTempVO and the service code is kept rather than discarded.
            long lngRes = 0;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            p_objCaseTempVO = null;
            try
            {
                // A null or empty id returns 0 with a null template and no service call, the same
                // code a caught failure produces.
                if (!String.IsNullOrEmpty(p_strCaseTemplateId))
                {
                    m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                    lngRes = m_objInfClsRunModeSvc.m_lngGetCaseTemplateById(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId
                        , out p_objCaseTempVO);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病历模板编号及挂号编号得到病历实例信息
        /// </summary>
        /// <param name="p_strCaseTemplateId">病历模板编号</param>
        /// <param name="p_strRegisterId">挂号编号</param>
        /// <param name="p_objCaseInfoVo">病历实例信息（JSON对象）</param>
        public long m_objGetCaseInfoById(string p_strCaseTemplateId, string p_strRegisterId, DateTime? p_dtCreateTime, out clsCaseInfoVO p_objCaseInfoVo)
        {
            // Despite the m_obj prefix this returns a code. The service result is returned from
            // inside the try, and -1 is reached only when the template id is empty or an exception
            // was caught.
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            p_objCaseInfoVo = null;
            try
            {
                // Only the template id is tested. p_strRegisterId and the nullable p_dtCreateTime
                // are forwarded as given, null included.
                if (!String.IsNullOrEmpty(p_strCaseTemplateId))
                {
                    m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                    // Returning from inside the try still runs the finally before control leaves,
                    // so the proxy reference is cleared on the success path too.
                    return m_objInfClsRunModeSvc.m_lngGetCaseInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId, p_strRegisterId, p_dtCreateTime
                        , out p_objCaseInfoVo);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return -1;
        }

        /// <summary>
        /// 根据病历序列号、挂号编号得到病历实例信息
        /// </summary>
        /// <param name="p_strCaseSeqId">病历序列号</param>
        /// <param name="p_strRegisterId">挂号编号</param>
        /// <param name="p_objCaseInfoVo">病历实例信息（JSON对象）</param>
        public long m_objGetCaseInfoByCaseSeqId(string p_strCaseSeqId, string p_strRegisterId, out clsCaseInfoVO p_objCaseInfoVo)
        {
            // Looks up one case by its sequence id under the global hjalriria. -1 means an empty
            // sequence id or a caught failure; any other value is the service's own code.
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            p_objCaseInfoVo = null;
            try
            {
                // p_strRegisterId is not checked, so an empty or null register id still reaches
                // the service along with a valid sequence id.
                if (!String.IsNullOrEmpty(p_strCaseSeqId))
                {
                    m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                    return m_objInfClsRunModeSvc.m_lngGetCaseInfoByCaseSeqID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                        p_strCaseSeqId, p_strRegisterId, out p_objCaseInfoVo);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return -1;
        }

        /// <summary>
        /// 根据病历CDR序列号、挂号编号医疗机构ID 得到病历实例信息
        /// </summary>
        /// <param name="p_strCaseSeqId">病历CDR序列号</param>
        /// <param name="p_strRegisterId">挂号编号</param>
        /// <param name="p_strHjalririaId">医疗机构ID</param>
        /// <param name="p_objCaseInfoVo">病历实例信息（JSON对象）</param>
        public long m_objGetCaseInfoByCaseSeqIdByCDR(string p_strCaseSeqId, string p_strRegisterId, string p_strHjalririaId, out clsCaseInfoVO p_objCaseInfoVo)
        {
            // Returns -1 with a null case when the sequence id is empty or the call throws; other
            // values come straight from the service.
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            p_objCaseInfoVo = null;
            try
            {
                // Only the sequence id is tested. An empty p_strHjalririaId still reaches the
                // service.
                if (!String.IsNullOrEmpty(p_strCaseSeqId))
                {
                    m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                    // The hjalriria id comes from the caller instead of the global hjalriria. This
                    // lets a case from another institution be read through the same service
                    // method.
                    return m_objInfClsRunModeSvc.m_lngGetCaseInfoByCaseSeqID(p_strHjalririaId,
                        p_strCaseSeqId, p_strRegisterId, out p_objCaseInfoVo);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return -1;
        }

        /// <summary>
        /// 根据病历模板编号及挂号编号得到病历实例信息（无病历内容）
        /// </summary>
        /// <param name="p_strCaseTemplateId">病历模板编号</param>
        /// <param name="p_strRegisterId">挂号编号</param>
        /// <param name="p_objCaseInfoArr">病历实例信息（JSON对象）</param>
        public long m_lngGetCaseInfoListWithoutXaml(string p_strCaseTemplateId, string p_strRegisterId, out clsCaseInfoVO[] p_objCaseInfoArr)
        {
            // Returns every case instance for the template and registration, without the XAML
            // body, as an array. -1 with a null array marks an empty template id or a caught
            // failure.
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            p_objCaseInfoArr = null;
            try
            {
                if (!String.IsNullOrEmpty(p_strCaseTemplateId))
                {
                    m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                    return m_objInfClsRunModeSvc.m_lngGetCaseInfoListWithoutXaml(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId, p_strRegisterId
                        , out p_objCaseInfoArr);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return -1;
        }

        /// <summary>
        /// 将某文档调用为编辑态
        /// </summary>
        public long m_lngGetLockToEditTool(string m_strRegisterID, string m_strCaseSeqID, out DataTable obj_emrCaseData)
        {

            // Asks the modify interface to put a case into edit state and returns its data in a
            // DataTable. There is no empty-id guard: empty register or sequence ids still reach
            // the service.
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            obj_emrCaseData = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                return m_objInfClsRunModeSvc.m_lngGetLockToEditTool(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_strRegisterID, m_strCaseSeqID, out obj_emrCaseData);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                // The log names Inf_clsRunModeEditorSvc although the proxy is the _Motify
                // interface, so search for the read interface's name when tracing failures of this
                // call.
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return -1;
        }

        /// <summary>
        /// Writes a lock status and lock doctor for one case. m_lock_status is an int forwarded
        /// with no range check, so its meaning is set by the service; -1 is returned only through
        /// the catch.
        /// </summary>
        public long m_updateLockCase(string m_strRegisterID, string m_strCaseSeqID, int m_lock_status, string m_lock_doctor)
        {
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                // The m_-prefixed names are parameters, not fields. Argument order is hjalriria,
                // register id, sequence id, status, doctor.
                return m_objInfClsRunModeSvc.m_updateLockCase(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_strRegisterID, m_strCaseSeqID, m_lock_status, m_lock_doctor);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns a DataTable for the given employee id rather than a code; the service's return
        /// value is dropped.
        /// </summary>
        public DataTable m_lngGetLockDoctor(string str_empID_chr)
        {
            // This initial table is replaced by the out argument when the service call completes,
            // so the caller never receives this instance after a successful call.
            DataTable objGivenDoctor = new DataTable();
            // No try/catch here: a factory or service failure throws straight to the caller.
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
            m_objInfClsRunModeSvc.m_lngGetLockDoctor(str_empID_chr, out objGivenDoctor);
            return objGivenDoctor;
        }

        /// <summary>
        /// 根据病历模板编号和病历序列号得到段落条件信息
        /// </summary>
        /// <param name="p_strCaseTemplateId">病历模板编号</param>
        public Dictionary<string, clsBlockConditions_VO[]> m_objGetConditionsByCaseId(string p_strCaseTemplateId)
        {
            // Returns the block conditions as a dictionary from string keys to arrays of condition
            // VOs. null covers both an empty template id and a caught failure.
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            Dictionary<string, clsBlockConditions_VO[]> m_objTemplateConditions = null;
            try
            {
                if (!String.IsNullOrEmpty(p_strCaseTemplateId))
                {
                    m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                    // The dictionary from the service is returned as is, with no copying or
                    // filtering on this side.
                    m_objTemplateConditions = m_objInfClsRunModeSvc.m_objGetConditionsByCaseId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return m_objTemplateConditions;
        }

        /// <summary>
        /// 根据病历模板编号和病历序列号得到段落条件信息
        /// </summary>
        /// <param name="p_strCaseTemplateId">病历模板编号</param>
        /// <param name="p_strRegisterId">挂号ID</param>
        public Dictionary<string, clsBlockConditions_VO[]> m_objGetConditionsByCaseId(string p_strCaseTemplateId, string p_strRegisterId)
        {
            // Overload that adds the register id. When called with one argument, the overload
            // above is chosen instead, and that one does send the hjalriria id.
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            Dictionary<string, clsBlockConditions_VO[]> m_objTemplateConditions = null;
            try
            {
                if (!String.IsNullOrEmpty(p_strCaseTemplateId))
                {
                    m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                    // No hjalriria id is passed here. The service overload is chosen by its two
                    // string arguments, the template id and the register id.
                    m_objTemplateConditions = m_objInfClsRunModeSvc.m_objGetConditionsByCaseId(p_strCaseTemplateId,p_strRegisterId);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return m_objTemplateConditions;
        }

        /// <summary>
        /// 病历重新生成保存
        /// </summary>
        /// <param name="p_objCaseInfo">病历书写向服务器提交的数据</param>
        /// <returns>服务器返回的结果
        ///1000 - 操作成功；
        ///1001 - 操作失败，不唯一；
        ///1002 - 操作失败，已锁定
        /// </returns>
        public long m_lngRewriteCaseInfo(ref clsCaseInfoVO p_objCaseInfo)
        {
            // Regenerates and saves a case. p_objCaseInfo is passed by ref to the service, so the
            // caller's variable may be replaced by the object the service assigns. If the proxy
            // cannot be created, the caller keeps the original object.
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                // The summary's 1000, 1001 and 1002 are service values; the wrapper's own 0 means
                // the call did not complete.
                lngRes = m_objInfClsRunModeSvc.m_lngRewriteCaseInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_objCaseInfo);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 病历撤消,本质是修改病历状态为0
        /// </summary>
        /// <param name="strCaseSeqID">病历序列号</param>
        /// <returns>散发时间内</returns>
        public long m_lngCancleCase(string strCaseSeqID)
        {
            // Cancels a case by sequence id. The wrapper is named m_lngCancleCase while the
            // service method is m_lngCancelCase, so search for both spellings when tracing
            // callers.
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                lngRes = m_objInfClsRunModeSvc.m_lngCancelCase(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strCaseSeqID);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 得到诊断是否已经有效检查
        /// </summary>
        /// <param name="p_strRegsterID">挂号ID</param>
        /// <param name="p_strICD10Code">诊断编码</param>
        public long m_lngGetDiagnosisCheck(String p_strRegsterID, string p_strICD10Code, out clsDiagnosisGroupVO[] p_objDiagnosisGroupArr)
        {
            // Checks a diagnosis code against a registration and returns matching diagnosis
            // groups. p_strICD10Code is forwarded with no format or case normalisation.
            long lngRes = 0;
            p_objDiagnosisGroupArr = null;
            Inf_clsDiagnosisCheckSvc m_objInfClsDiagnosisCheckSvc = null;
            try
            {
                m_objInfClsDiagnosisCheckSvc = clsServiceProxyFactory.Create<Inf_clsDiagnosisCheckSvc>();
                lngRes = m_objInfClsDiagnosisCheckSvc.m_lngGetDiagnosisCheck(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegsterID, p_strICD10Code, out p_objDiagnosisGroupArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsDiagnosisCheckSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsDiagnosisCheckSvc != null)
                {
                    m_objInfClsDiagnosisCheckSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病历实例Id获取关联信息
        /// </summary>
        /// <param name="p_strCaseID">病历实例Id</param>
        public long m_lngGetCaseRelationByCaseID(string p_strCaseID, out clsCaseRelationVO[] p_ObjCaseRelationVOArr)
        {
            // Reads case relations for one case id. The catch logs Inf_clsDiagnosisCheckSvc, not
            // the relation interface actually used, so failures here appear under that name.
            long lngRes = 0;
            p_ObjCaseRelationVOArr = null;
            Inf_clsCaseRelationSvc m_objInfDoctorCaseRelationSvc = null;
            try
            {
                m_objInfDoctorCaseRelationSvc = clsServiceProxyFactory.Create<Inf_clsCaseRelationSvc>();
                lngRes = m_objInfDoctorCaseRelationSvc.m_lngGetCaseRelationByCaseID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseID,
                    out p_ObjCaseRelationVOArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsDiagnosisCheckSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfDoctorCaseRelationSvc != null)
                {
                    m_objInfDoctorCaseRelationSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取诊断与检验信息
        /// </summary>
        /// <param name="p_strCaseID">病历实例Id</param>
        /// <param name="p_strRegisterID">挂号ID</param>
        /// <param name="p_ObjCaseRelationVOArr">诊断与检验信息集</param>
        public long m_lngGetCaseRelationByCaseRID(string p_strCaseID, string p_strRegisterID, out clsCaseRelationVO[] p_ObjCaseRelationVOArr)
        {
            // Variant that adds the register id and calls the separate service method
            // m_lngGetCaseRelationByCaseRID; no filtering of the case-id results is done on this
            // side.
            long lngRes = 0;
            p_ObjCaseRelationVOArr = null;
            Inf_clsCaseRelationSvc m_objInfDoctorCaseRelationSvc = null;
            try
            {
                m_objInfDoctorCaseRelationSvc = clsServiceProxyFactory.Create<Inf_clsCaseRelationSvc>();
                lngRes = m_objInfDoctorCaseRelationSvc.m_lngGetCaseRelationByCaseRID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseID,
                    p_strRegisterID, out p_ObjCaseRelationVOArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsDiagnosisCheckSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfDoctorCaseRelationSvc != null)
                {
                    m_objInfDoctorCaseRelationSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 判断提交的病历段是否与医嘱存在关联关系
        /// </summary>
        /// <param name="p_strRegisterId">挂号ID</param>
        /// <param name="p_objOrderArr">医嘱信息</param>
        public long m_lngGetOrderByRegsterID(string p_strRegisterId, out clsOrder_VO[] p_objOrderArr)
        {
            // Lists orders for a registration through the run-mode read interface. The out array
            // is null when the proxy cannot be created.
            p_objOrderArr = null;
            long lngRes = 0;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeSvc.m_lngGetOrderByRegsterID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterId, out p_objOrderArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病历Id，获取病历及医嘱关联关系:展示关联关系
        /// </summary>
        /// <param name="p_strCaseID">病历实例Id</param>
        /// <param name="p_objCaseOrderRelArr">病历和医嘱关联关系</param>
        public long m_lngGetCaseOrderRelByCaseID(string p_strCaseID, out clsCaseOrderRelVO[] p_objCaseOrderRelArr)
        {
            // First of two overloads with this name. This one takes a case id and returns
            // clsCaseOrderRelVO[] from the case-order relation interface; the compiler picks
            // between the two by the out array's type.
            long lngRes = 0;
            p_objCaseOrderRelArr = null;
            Inf_clsCaseOrderRelSvc m_objInfClsCaseOrderRelSvc = null;
            try
            {
                m_objInfClsCaseOrderRelSvc = clsServiceProxyFactory.Create<Inf_clsCaseOrderRelSvc>();
                lngRes = m_objInfClsCaseOrderRelSvc.m_lngGetCaseOrderRelByCaseID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseID,
                    out p_objCaseOrderRelArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCaseOrderRelSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsCaseOrderRelSvc != null)
                {
                    m_objInfClsCaseOrderRelSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病历Id，获取病历及医嘱关联关系:准备数据同步日志
        /// </summary>
        /// <param name="p_strRegisterId">挂号ID</param>
        /// <param name="p_objCaseOrderRelArr">基础数据集</param>
        public long m_lngGetCaseOrderRelByCaseID(string p_strRegisterId, out clsCaseVsOrder[] p_objCaseOrderRelArr)
        {
            // This overload sends a register id, not a case id, to m_lngGetOrderByRegsterIDAll on
            // the run-mode read interface and returns clsCaseVsOrder[].
            long lngRes = 0;
            p_objCaseOrderRelArr = null;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeSvc.m_lngGetOrderByRegsterIDAll(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterId,
                    out p_objCaseOrderRelArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                // The log names Inf_clsCaseOrderRelSvc although this overload uses the run-mode
                // interface.
                objLogText.LogError("连接中间件Inf_clsCaseOrderRelSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 得到段落与块集合的父块关系
        /// </summary>
        public long m_lngGetBlockPrapContratGroup(out clsBlockPrapRelVO[] p_objBlockPrapRelArr)
        {
            // The out array is null until the service assigns it. For a narrower result, the Fix
            // overload below takes paragraph and block id lists.
            long lngRes = 0;
            p_objBlockPrapRelArr = null;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // Loads the relations for every paragraph and block of the hjalriria, with no
                // filter.
                lngRes = m_objInfClsRunModeSvc.m_lngGetBlockPrapContratGroup(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objBlockPrapRelArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 得到段落与块集合的父块关系(指定段落及块)
        /// </summary>
        public long m_lngGetBlockPrapContratGroupFix(out clsBlockPrapRelVO[] p_objBlockPrapRelArr, List<string> m_lstParIDs, List<string> m_lstBlockIDs)
        {
            // Filtered form of m_lngGetBlockPrapContratGroup. Here the out parameter comes first
            // in the signature, before the two id lists, and both lists are forwarded as given,
            // null included.
            long lngRes = 0;
            p_objBlockPrapRelArr = null;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeSvc.m_lngGetBlockPrapContratGroupFix(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objBlockPrapRelArr, m_lstParIDs, m_lstBlockIDs);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 得到块的父块关系
        /// </summary>
        public long m_lngGetBlockContratGroup(out clsTextBlockRelVO[] p_objTextBlockRelArr)
        {
            // The out array is null until the service assigns it, and stays null if the proxy
            // cannot be created.
            long lngRes = 0;
            p_objTextBlockRelArr = null;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // Loads every block relation for the hjalriria; the overload below narrows by block
                // ids.
                lngRes = m_objInfClsRunModeSvc.m_lngGetBlockContratGroup(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objTextBlockRelArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 得到块的父块关系（指定修订过的块，而不是所有块）
        /// </summary>
        public long m_lngGetBlockContratGroupFix(out clsTextBlockRelVO[] p_objTextBlockRelArr, List<string> m_lstBlockIDs)
        {
            // Restricts the block relation lookup to m_lstBlockIDs. A null or empty list is
            // forwarded, and its result is decided by the service.
            long lngRes = 0;
            p_objTextBlockRelArr = null;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeSvc.m_lngGetBlockContratGroupFix(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objTextBlockRelArr, m_lstBlockIDs);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取科室列表
        /// </summary>
        /// <param name="p_dtbResult">p_dtbResult科室列表</param>
        public long m_lngGetAllDept(out DataTable p_dtbResult)
        {
            // Starts as an empty table with no columns. The caller gets this table when the
            // service returns no rows, and when the exception happens before the sorted table is
            // built.
            p_dtbResult = new DataTable();
            // lngRes is never assigned, so the method returns 0 on every path; the outcome has to
            // be read from p_dtbResult.
            long lngRes = 0;
            try
            {
                DataTable dtData = null;
                Inf_clsRunModeEditorSvc m_objInfo = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // The service's code is ignored. The second argument is null and the third is a
                // fixed attribute code, so the result depends only on the global hjalriria and
                // these constants.
                m_objInfo.m_lngGetAllDeptInfoByAttributeid(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, "0000002", out dtData);   /*工勤科室的编码*/
                
                // A null or empty result leaves p_dtbResult empty and also skips the appended row
                // below, so the caller sees no rows at all.
                if (dtData!=null && dtData.Rows.Count > 0)
                {
                    // Rows with category_int 0 are kept whatever their inpatientoroutpatient_int
                    // value.
                    DataRow[] rowsClinic = dtData.Select("category_int = 0");
                    // Rows with category_int 1 are kept only when inpatientoroutpatient_int is 2
                    // or 3. Anything else is dropped, such as category 1 with value 1, or category
                    // 2.
                    DataRow[] rowsPhysExam = dtData.Select("category_int = 1 and (inpatientoroutpatient_int = 2 or inpatientoroutpatient_int = 3)");

                    // Clone copies the schema, including the columns the sort below uses, but no
                    // rows.
                    DataTable dtTem = dtData.Clone();
                    #region 科室列表按科室属性分类，然后按照特定顺序排列

                    if (rowsClinic != null && rowsClinic.Length > 0)
                    {
                        // BeginLoadData turns off notifications, index maintenance and constraints
                        // while rows are copied; EndLoadData turns them back on.
                        dtTem.BeginLoadData();

                        for (int i = 0; i < rowsClinic.Length; i++)
                        {
                            // LoadDataRow with fAcceptChanges true leaves each copied row in the
                            // Unchanged state rather than Added.
                            dtTem.LoadDataRow(rowsClinic[i].ItemArray, true);
                        }

                        dtTem.EndLoadData();
                    }

                    if (rowsPhysExam != null && rowsPhysExam.Length > 0)
                    {
                        dtTem.BeginLoadData();

                        for (int i = 0; i < rowsPhysExam.Length; i++)
                        {
                            dtTem.LoadDataRow(rowsPhysExam[i].ItemArray, true);
                        }

                        dtTem.EndLoadData();
                    }

                    DataView dvTem = new DataView(dtTem);
                    // Orders by category ascending, then inpatientoroutpatient_int descending.
                    // Example: rows (0,1), (1,2), (1,3) come out as (0,1), (1,3), (1,2).
                    dvTem.Sort = "category_int asc,inpatientoroutpatient_int desc";
                    // ToTable materialises the sorted view into a new table, replacing the empty
                    // initial one.
                    p_dtbResult = dvTem.ToTable();

                    //增加一个外院会诊记录
                    DataRow dr = p_dtbResult.NewRow();
                    // Only deptname_vchr is set; every other column of this row is DBNull. The row
                    // follows the sorted rows because it is added after ToTable.
                    dr["deptname_vchr"] = "外院会诊";
                    p_dtbResult.Rows.Add(dr);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // A failure here is reported with MessageBox.Show, not written to the text log.
                // p_dtbResult keeps whatever it held when the exception occurred.
                MessageBox.Show("查询科室信息出错，原因：" + Environment.NewLine + ex.Message);
            }
            return lngRes;
        }

        #region 上级医师开出修改病历申请

        /// <summary>
        /// 根据blockId取元素
        /// </summary>
        public long m_lngGetCaseElementsByBlockId(string p_strBlockId, out clsCaseElementItemVO[] p_objElementsArr)
        {
            // Reads the element items of one block. clsCaseElementItemVO resolves to the
            // Emr.EditorToolValueObject type through the using alias at the top of the file.
            p_objElementsArr = null;
            long lngRes = 0;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeSvc.m_lngGetCaseElementsByBlockId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strBlockId, out p_objElementsArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                // The log names Inf_clsTimeLimitSvc although the proxy is the run-mode read
                // interface.
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        #endregion

        /// <summary>
        /// 根据病历类型取病历模板列表
        /// </summary>
        public long m_lngGetCaseTemplateListByType(int p_intCaseType, out clsCaseTemplateVO[] p_ArrCase)
        {
            // Lists case templates of one type through the design-mode read interface.
            // p_intCaseType is forwarded with no range check.
            long lngRes = 0;
            p_ArrCase = null;
            Inf_clsDesignModeEditorSvc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsDesignModeEditorSvc>();
                lngRes = m_objSvc.m_lngGetCaseTemplateListByType(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_intCaseType, out p_ArrCase);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 得到挂号下的所有亚种病历实例集
        /// </summary>
        public long m_lngGetSubProduceCaseInfoList(string p_strRegisterId, out clsCaseInfoVO[] p_objCaseInfoArr)
        {
            // Returns the SubProduce case instances under one registration. The array is null when
            // the proxy cannot be created.
            long lngRes = 0;
            p_objCaseInfoArr = null;
            Inf_clsRunModeEditorSvc m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objSvc.m_lngGetSubProduceCaseInfoList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterId, out p_objCaseInfoArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 通过TimeLimitID取规则
        /// </summary>
        public long m_lngGetTimeLimitByID(string p_strTimeLimitID, out clsTimeLimitVO p_objTimeLimit)
        {
            // Reads a single time-limit rule by id. Its VO type is the one
            // m_lngGetTimeLimitStartDate takes, and it is null when the proxy cannot be created.
            long lngRes = 0;
            p_objTimeLimit = null;
            Inf_clsTimeLimitSvc m_objInfClsTimeLimitSvc = null;
            try
            {
                m_objInfClsTimeLimitSvc = clsServiceProxyFactory.Create<Inf_clsTimeLimitSvc>();
                lngRes = m_objInfClsTimeLimitSvc.m_lngGetTimeLimitByID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strTimeLimitID, out p_objTimeLimit);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsTimeLimitSvc != null)
                {
                    m_objInfClsTimeLimitSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取业务规则-检查
        /// </summary>
        /// <param name="p_strCaseId">病历ID</param>
        /// <param name="p_objVo">返回值</param>
        public long m_lngGetCheckRequiredByCaseID(string p_strCaseId, out clsCaseRequiredVO[] p_objVo)
        {
            // Reads required-relation rules for a case through Inf_clsCaseRelationSvc; the local's
            // name does not match the interface it holds.
            long lngRes = 0;
            p_objVo = null;
            Inf_clsCaseRelationSvc m_objInfClsTimeLimitSvc = null;
            try
            {
                m_objInfClsTimeLimitSvc = clsServiceProxyFactory.Create<Inf_clsCaseRelationSvc>();
                // The case id comes first and the hjalriria id second here, the reverse of most
                // calls.
                lngRes = m_objInfClsTimeLimitSvc.m_lngGetCaseRequiredRelation(p_strCaseId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objVo);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsTimeLimitSvc != null)
                {
                    m_objInfClsTimeLimitSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取到限制开始时间
        /// </summary>
        public long m_lngGetTimeLimitStartDate(string p_strRegisterId, clsTimeLimitVO p_objTimeLimit, out DateTime p_dtmStartDate)
        {
            // Has the service work out the start date for a time-limit rule and a registration.
            // DateTime.MinValue is what remains when the call does not complete, so callers can
            // test for it.
            long lngRes = 0;
            p_dtmStartDate = DateTime.MinValue;
            Inf_clsRunModeEditorSvc m_objInfClsTimeLimitSvc = null;
            try
            {
                m_objInfClsTimeLimitSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // Takes the whole rule VO, such as the one m_lngGetTimeLimitByID returns, and
                // forwards it as given, null included.
                lngRes = m_objInfClsTimeLimitSvc.m_lngGetTimeLimitStartDate(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterId, p_objTimeLimit, out p_dtmStartDate);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsTimeLimitSvc != null)
                {
                    m_objInfClsTimeLimitSvc = null;
                }
            }
            return lngRes;
        }

        #region 病历解锁功能

        /// <summary>
        /// 根据病历Id，挂号ID取病历锁信息
        /// </summary>
        /// <param name="p_strCaseID"></param>
        /// <param name="p_strRegsterID"></param>
        /// <param name="p_objLock"></param>
        public long m_lngGetUnEmrLockByID(string p_strCaseID, string p_strRegsterID, DateTime p_dtmRecordDate, out clsEmrLock_VO p_objLock)
        {
            // Reads the lock record for a case, a registration and a record date. p_dtmRecordDate
            // is a non-nullable DateTime, so every caller must supply a date.
            long lngRes = 0;
            p_objLock = null;
            Inf_clsEmrLockSvc m_objInfClsTimeLimitSvc = null;
            try
            {
                m_objInfClsTimeLimitSvc = clsServiceProxyFactory.Create<Inf_clsEmrLockSvc>();
                lngRes = m_objInfClsTimeLimitSvc.m_lngGetUnEmrLockByID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseID, p_strRegsterID, p_dtmRecordDate, out p_objLock);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsEmrLockSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsTimeLimitSvc != null)
                {
                    m_objInfClsTimeLimitSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 新增申请解锁病历申请
        /// 2012-6-25
        /// </summary>
        /// <param name="p_objUnLockApply">待添加的病历申请信息</param>
        public long m_lngAddEmrUnLockCaseApply(clsEmrLockApplyVO p_objUnLockApply)
        {
            // Submits an unlock application. The VO is forwarded whole and the service's code
            // returned; 0 means the call did not complete.
            long lngRes = 0;
            Inf_clsEmrLockSvc_Modify m_objInfClsTimeLimitSvc = null;
            try
            {
                m_objInfClsTimeLimitSvc = clsServiceProxyFactory.Create<Inf_clsEmrLockSvc_Modify>();
                lngRes = m_objInfClsTimeLimitSvc.m_lngAddEmrUnLockCaseApply(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objUnLockApply);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsEmrLockSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsTimeLimitSvc != null)
                {
                    m_objInfClsTimeLimitSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        /// <summary>
        /// Reads the remark text of a lock log entry by lock id. p_strRemark is string.Empty when
        /// the proxy cannot be created.
        /// </summary>
        public long m_lngGetLockCaseLogRemark(string p_strLockId, out string p_strRemark)
        {
            long lngRes = 0;
            Inf_clsEmrLockSvc m_objInfClsTimeLimitSvc = null;
            p_strRemark = string.Empty;
            try
            {
                m_objInfClsTimeLimitSvc = clsServiceProxyFactory.Create<Inf_clsEmrLockSvc>();
                lngRes = m_objInfClsTimeLimitSvc.m_lngGetLockCaseLogRemark(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strLockId, out p_strRemark);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsEmrLockSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsTimeLimitSvc != null)
                {
                    m_objInfClsTimeLimitSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 根据病历序列ID，挂号ID取病历锁
        /// </summary>
        /// <param name="p_strCaseSeqID"></param>
        /// <param name="p_strRegsterID"></param>
        /// <param name="p_objLock"></param>
        public long m_lngGetLockByID(string p_strCaseSeqID, string p_strRegsterID, out clsEmrLock_VO p_objLock)
        {
            // Reads the lock for one case. The list overload further down checks many sequence ids
            // in one call and returns strings instead of a VO.
            long lngRes = 0;
            p_objLock = null;
            Inf_clsEmrLockSvc m_objInfClsTimeLimitSvc = null;
            try
            {
                m_objInfClsTimeLimitSvc = clsServiceProxyFactory.Create<Inf_clsEmrLockSvc>();
                lngRes = m_objInfClsTimeLimitSvc.m_lngGetLockByID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseSeqID, p_strRegsterID, out p_objLock);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsEmrLockSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsTimeLimitSvc != null)
                {
                    m_objInfClsTimeLimitSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病历序列号、挂号ID得到病历锁申请
        /// </summary>
        /// <param name="p_strCaseSeqID">病历序列号</param>
        /// <param name="p_strRegsterID">挂号ID</param>
        /// <param name="p_objEmrLockApply">病历锁申请实体</param>
        public long m_lngGetUnLockApplyByID(string p_strCaseSeqID, string p_strRegsterID, out clsEmrLockApplyVO p_objEmrLockApply)
        {
            // Reads the unlock application for a case. m_lngAddEmrUnLockCaseApply writes records
            // of the same VO type.
            long lngRes = 0;
            p_objEmrLockApply = null;
            Inf_clsEmrLockSvc m_objInfClsTimeLimitSvc = null;
            try
            {
                m_objInfClsTimeLimitSvc = clsServiceProxyFactory.Create<Inf_clsEmrLockSvc>();
                lngRes = m_objInfClsTimeLimitSvc.m_lngGetUnLockApplyByID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseSeqID, p_strRegsterID, out p_objEmrLockApply);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsEmrLockSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsTimeLimitSvc != null)
                {
                    m_objInfClsTimeLimitSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病历序列号、挂号ID得到解锁病历临时表
        /// </summary>
        /// <param name="p_strCaseSeqID">病历序列号</param>
        /// <param name="p_strRegsterID">挂号ID</param>
        /// <param name="p_objUnlockTemp">解锁病历临时表实体</param>
        public long m_lngGetUnLockTempByID(string p_strCaseSeqID, string p_strRegsterID, out clsCaseUnlockTempVO p_objUnlockTemp)
        {
            // Reads the temporary unlock record for the case from the lock read interface. The out
            // VO stays null until the service sets it.
            long lngRes = 0;
            p_objUnlockTemp = null;
            Inf_clsEmrLockSvc m_objInfClsTimeLimitSvc = null;
            try
            {
                m_objInfClsTimeLimitSvc = clsServiceProxyFactory.Create<Inf_clsEmrLockSvc>();
                lngRes = m_objInfClsTimeLimitSvc.m_lngGetUnLockTempByID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseSeqID, p_strRegsterID, out p_objUnlockTemp);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsEmrLockSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsTimeLimitSvc != null)
                {
                    m_objInfClsTimeLimitSvc = null;
                }
            }
            return lngRes;
        }

        #region JALMEDOR00011887 院外会诊功能开发

        /// <summary>
        /// 被申请科室发送会诊
        /// </summary>
        /// <param name="p_objConsultation">会诊申请实体</param>
        /// <returns>发送成功:1000；vipICare会话过期:Error.vipNotBeenInit；UI与Caching签名不相等:Error.FromUIandCachingNotEqual</returns>
        public long m_lngSendConsultation(clsConsultationVO p_objConsultation)
        {
            // Calls the same service method as m_lngInsertConsultation below. The two wrappers
            // differ only in the initial result, 0 here and -1 there, and in the logged interface
            // name.
            long lngRes = 0;
            Inf_clsConsultationSvc_Modify m_objInfClsConsultationSvc = null;
            try
            {
                
                m_objInfClsConsultationSvc = clsServiceProxyFactory.Create<Inf_clsConsultationSvc_Modify>();
                // The summary's 1000 and Error values are service results; this wrapper adds 0 for
                // a call that did not complete.
                lngRes = m_objInfClsConsultationSvc.m_lngInsertConsultation(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objConsultation);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsConsultationSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsConsultationSvc != null)
                {
                    m_objInfClsConsultationSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 会诊病例签发
        /// </summary>
        /// <param name="p_objConsultation">会诊详细信息实体</param>
        public long m_lngInsertConsultation(clsConsultationVO p_objConsultation)
        {
            // Starts at -1, so a failed call here reads as -1 rather than 0.
            long lngRes = -1;
            Inf_clsConsultationSvc_Modify m_objInfClsConsultationSvc = null;
            try
            {
                m_objInfClsConsultationSvc = clsServiceProxyFactory.Create<Inf_clsConsultationSvc_Modify>();
                lngRes = m_objInfClsConsultationSvc.m_lngInsertConsultation(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objConsultation);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsConsultationSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsConsultationSvc != null)
                {
                    m_objInfClsConsultationSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 会诊病例签发后转诊
        /// </summary>
        /// <param name="p_objConsultation">会诊病例签发后转诊实体</param>
        public long m_lngUpdRealConsultation(clsConsultationVO p_objConsultation)
        {
            // Updates a consultation through m_lngUpdRealConsultation. -1 is returned when the
            // call does not complete.
            long lngRes = -1;
            Inf_clsConsultationSvc_Modify m_objInfClsConsultationSvc = null;
            try
            {
                m_objInfClsConsultationSvc = clsServiceProxyFactory.Create<Inf_clsConsultationSvc_Modify>();
                lngRes = m_objInfClsConsultationSvc.m_lngUpdRealConsultation(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objConsultation);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsConsultationSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsConsultationSvc != null)
                {
                    m_objInfClsConsultationSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 判断指定病历是否创建
        /// </summary>
        /// <param name="p_strCaseTemplateId">病历模板ID</param>
        /// <param name="p_strRegisterId">挂号ID</param>
        /// <returns>true-创建，false-没有 创建</returns>
        public bool m_blnIsCaseInfo(string p_strCaseTemplateId, string p_strRegisterId)
        {
            // false is both the answer "not created" and the result of a failed call, so a
            // connection error looks the same as a missing case.
            bool blnRes = false;
            Inf_clsConsultationSvc m_objInfClsConsultationSvc = null;
            try
            {
                m_objInfClsConsultationSvc = clsServiceProxyFactory.Create<Inf_clsConsultationSvc>();
                blnRes = m_objInfClsConsultationSvc.m_blnIsCaseInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId, p_strRegisterId);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsConsultationSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsConsultationSvc != null)
                {
                    m_objInfClsConsultationSvc = null;
                }
            }
            return blnRes;
        }
        #endregion

        /// <summary>
        /// 查询指定科室门诊病人归档情况
        /// </summary>
        /// <param name="p_strRegisterID">挂号ID</param>
        public long m_lngGetSepcifyDeptArchivingOutPatient(string p_strRegisterID)
        {
            // Queries the archiving read interface for one registration. There is no out data, so
            // the code carries the whole answer.
            long lngRes = 0;
            Inf_clsCaseArchivingSvc m_objInfClsConsultationSvc = null;
            try
            {
                m_objInfClsConsultationSvc = clsServiceProxyFactory.Create<Inf_clsCaseArchivingSvc>();
                lngRes = m_objInfClsConsultationSvc.m_lngGetSepcifyDeptArchivingOutPatient(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCaseArchivingSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsConsultationSvc != null)
                {
                    m_objInfClsConsultationSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// Returns a patient VO for a registration instead of a code. The service's code is stored
        /// in lngRes but never returned or inspected.
        /// </summary>
        public clsEmrPatient_VO m_objGetEmrPatientInfo(string p_strRegisterID)
        {
            long lngRes = 0;

            Inf_clsHjalririaManagerSvc m_objInfClsHospSvc = null;
            clsEmrPatient_VO obj_EmrPatient_VO = null;
            try
            {
                m_objInfClsHospSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
                // objPrincipal is passed as the second argument, between the hjalriria id and the
                // register id.
                lngRes = m_objInfClsHospSvc.m_lngGetPatientInfoDetailBl(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, out obj_EmrPatient_VO);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHjalririaManagerSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsHospSvc != null)
                {
                    m_objInfClsHospSvc = null;
                }
            }
            return obj_EmrPatient_VO;
        }

        /// <summary>
        /// 判断指定病历是否拥有读权限
        /// </summary>
        /// <param name="p_strNodeId">病历ID</param>
        /// <param name="p_intNodeType">病历类型</param>
        /// <param name="p_strEmpId">用户ID</param>
        /// <returns>是，具有读取权限；否，不具备读取权限。</returns>
        public bool m_blnCheckReadPermission(string p_strNodeId, int p_intNodeType, string p_strEmpId, string p_strCaseTemplateID = null)
        {
            // Returns the service's verdict. A failed call yields false, so read access is refused
            // when the service cannot be reached.
            bool blnRes = false;
            Inf_clsCasePermissionSvc m_objInfClsPermissionSvc = null;
            try
            {
                m_objInfClsPermissionSvc = clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // p_strCaseTemplateID defaults to null and is forwarded even then.
                blnRes = m_objInfClsPermissionSvc.m_blnCheckReadPermission(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    p_strNodeId, p_intNodeType, p_strEmpId, p_strCaseTemplateID);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsPermissionSvc != null)
                {
                    m_objInfClsPermissionSvc = null;
                }
            }
            return blnRes;
        }

        /// <summary>
        /// 判断指定病历是否拥有写入权限
        /// </summary>
        /// <param name="p_strNodeId">病历ID</param>
        /// <param name="p_intNodeType">病历类型</param>
        /// <param name="p_strEmpId">用户ID</param>
        /// <returns>是，具有修改权限；否，不具备修改权限。</returns>
        public bool m_blnCheckWritePermission(string p_strNodeId, int p_intNodeType, string p_strEmpId, string p_strCaseTemplateID = null)
        {
            // Same pattern as m_blnCheckReadPermission for write access; a failed call also yields
            // false.
            bool blnRes = false;
            Inf_clsCasePermissionSvc m_objInfClsPermissionSvc = null;
            try
            {
                m_objInfClsPermissionSvc = clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                blnRes = m_objInfClsPermissionSvc.m_blnCheckWritePermission(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    p_strNodeId, p_intNodeType, p_strEmpId, p_strCaseTemplateID);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsPermissionSvc != null)
                {
                    m_objInfClsPermissionSvc = null;
                }
            }
            return blnRes;
        }

        /// <summary>
        /// 判断指定目录是否拥有添加子节点的权限
        /// </summary>
        /// <param name="p_strNodeId">病历目录的ID</param>
        /// <param name="p_strEmpId">用户ID</param>
        /// <returns>是，可以添加子节点；否，不可以添加子节点。</returns>
        public bool m_blnCheckAddPermissionOfParent(string p_strNodeId, string p_strEmpId)
        {
            // Tests whether a directory node may get child nodes. It takes no node type or
            // template id, unlike the read, write and delete checks.
            bool blnRes = false;
            Inf_clsCasePermissionSvc m_objInfClsPermissionSvc = null;
            try
            {
                m_objInfClsPermissionSvc = clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                blnRes = m_objInfClsPermissionSvc.m_blnCheckAddPermissionOfParent(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strNodeId, p_strEmpId);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsPermissionSvc != null)
                {
                    m_objInfClsPermissionSvc = null;
                }
            }
            return blnRes;

        }

        /// <summary>
        /// 判断指定病历是否拥有删除权限
        /// </summary>
        /// <param name="p_strNodeId">病历ID</param>
        /// <param name="p_intNodeType">病历类型</param>
        /// <param name="p_strEmpId">用户ID</param>
        /// <returns>是，具有删除权限；否，不具备删除权限。</returns>
        public bool m_blnCheckDeletePermission(string p_strNodeId, int p_intNodeType, string p_strEmpId, string p_strCaseTemplateID = null)
        {
            // Delete check with the same arguments as the read and write checks. The initial false
            // means a failed call denies deletion.
            bool blnRes = false;
            Inf_clsCasePermissionSvc m_objInfClsPermissionSvc = null;
            try
            {
                m_objInfClsPermissionSvc = clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                blnRes = m_objInfClsPermissionSvc.m_blnCheckDeletePermission(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                   p_strNodeId, p_intNodeType, p_strEmpId, p_strCaseTemplateID);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsPermissionSvc != null)
                {
                    m_objInfClsPermissionSvc = null;
                }
            }
            return blnRes;
        }

        /// <summary>
        /// 判断指定病历是否拥有写入权限
        /// </summary>
        /// <param name="p_strNodeId">病历ID</param>
        /// <param name="p_strEmpId">用户ID</param>
        /// <returns>是，具有整体写入权限；否，其中某一部分病历不具备修改权限。</returns>
        public bool m_blnCheckPrivacyPermission(string p_strNodeId, string p_strEmpId, string p_strCaseTemplateID)
        {
            // Here p_strCaseTemplateID has no default, so callers must pass it explicitly, even as
            // null.
            bool blnRes = false;
            Inf_clsCasePermissionSvc m_objInfClsPermissionSvc = null;
            try
            {
                m_objInfClsPermissionSvc = clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                blnRes = m_objInfClsPermissionSvc.m_blnCheckPrivacyPermission(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    p_strNodeId, p_strEmpId, p_strCaseTemplateID);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsPermissionSvc != null)
                {
                    m_objInfClsPermissionSvc = null;
                }
            }
            return blnRes;
        }

        /// <summary>
        /// 根据病历Id，取段落及块的权限信息
        /// </summary>
        /// <param name="p_objCasePermission">病历权限</param>
        /// <param name="p_objParagPerArr">段落权限</param>
        /// <param name="p_objBlockPerArr">块权限</param>
        public long m_lngGetParagNBlockPermissionByCaseId(string p_strCaseId, string p_strEmpId, out clsCasePermissionVO p_objCasePermission, out List<clsCasePermissionVO> p_objParagPerArr, out List<clsCasePermissionVO> p_objBlockPerArr)
        {
            // Starts at -1, so a call that does not complete returns -1 with all three out values
            // null.
            long lngRes = -1;
            p_objParagPerArr = null;
            p_objBlockPerArr = null;
            p_objCasePermission = null;
            Inf_clsCasePermissionSvc m_objInfClsPermissionSvc = null;
            try
            {
                m_objInfClsPermissionSvc = clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // The second service argument is passed as null, and the case and employee ids
                // follow it.
                lngRes = m_objInfClsPermissionSvc.m_lngGetParagNBlockPermissionByCaseId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strCaseId,
                    p_strEmpId, out p_objCasePermission, out p_objParagPerArr, out p_objBlockPerArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsPermissionSvc != null)
                {
                    m_objInfClsPermissionSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取大块权限
        /// </summary>
        /// <param name="p_objParStructArr">大块权限</param>
        public long m_lngGetParStruct(out clsCaseParStructVO[] p_objParStructArr)
        {
            // Loads paragraph-level structure records for the whole hjalriria. m_lngGetBlockStruct
            // below does the same at block level on the same interface.
            long lngRes = 0;
            p_objParStructArr = null;
            Inf_clsCaseStructSvc m_objInfClsPermissionSvc = null;
            try
            {
                m_objInfClsPermissionSvc = clsServiceProxyFactory.Create<Inf_clsCaseStructSvc>();
                lngRes = m_objInfClsPermissionSvc.m_lngGetParStruct(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objParStructArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCaseStructSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsPermissionSvc != null)
                {
                    m_objInfClsPermissionSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取块权限
        /// </summary>
        /// <param name="p_objBlockStructArr">块权限</param>
        public long m_lngGetBlockStruct(out clsBlockStructVO[] p_objBlockStructArr)
        {
            // Block-level counterpart of m_lngGetParStruct. The array is null until the service
            // sets it.
            long lngRes = 0;
            p_objBlockStructArr = null;
            Inf_clsCaseStructSvc m_objInfClsPermissionSvc = null;
            try
            {
                m_objInfClsPermissionSvc = clsServiceProxyFactory.Create<Inf_clsCaseStructSvc>();
                lngRes = m_objInfClsPermissionSvc.m_lngGetBlockStruct(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objBlockStructArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCaseStructSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsPermissionSvc != null)
                {
                    m_objInfClsPermissionSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 签名：会诊，日常病程
        /// </summary>
        /// <returns>成功，返回1000;</returns>
        public long m_lngSign(string p_strCaseId, string p_strRegisterid, string p_strEmpId, DateTime p_datCreateTime, int p_intSignType, string p_strTechnicalLevel)
        {
            // Signs a case for one employee at p_datCreateTime. p_intSignType and
            // p_strTechnicalLevel are forwarded as given; 1000 is the service's success value and
            // 0 a call that did not complete.
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                lngRes = m_objInfClsRunModeSvc.m_lngSign(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                     p_strCaseId, p_strRegisterid, p_strEmpId, p_datCreateTime, p_intSignType, p_strTechnicalLevel);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取消签名
        /// </summary>
        public long m_lngCancelSign(string p_strCaseId, string p_strRegisterid, string p_strEmpId)
        {
            // Removes a signature for the given case, registration and employee. No sign type is
            // sent, so what gets cancelled is chosen by the service from these ids.
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                lngRes = m_objInfClsRunModeSvc.m_lngCancelSign(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    p_strCaseId, p_strRegisterid, p_strEmpId);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 查询病程的时间
        /// </summary>
        /// <param name="strRegisterID">挂号ID</param>
        /// <param name="dtParagraphInfo">返回结果</param>
        public long m_lngPatientInfo(String strRegisterID, ref DataTable dtParagraphInfo)
        {
            // dtParagraphInfo is a ref parameter but is passed to the service as out, so a
            // completed call replaces the caller's table. If the proxy cannot be created, the
            // caller's table is left as it was.
            long lngRes = 0;

            Inf_clsRunModeEditorSvc m_objInfClsTimeLimitSvc = null;
            try
            {
                m_objInfClsTimeLimitSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();

                // Register id first and hjalriria id second here, the reverse of most calls in
                // this class.
                lngRes = m_objInfClsTimeLimitSvc.m_lngGetPatientInfo(strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtParagraphInfo);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsTimeLimitSvc != null)
                {
                    m_objInfClsTimeLimitSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// D-判断是否是组
        /// </summary>
        public bool m_blnCheckGroup(string p_strCreatDoctorID, string p_strEmpID)
        {
            // Passes the creating doctor id and an employee id to the service's group check. false
            // is returned when the call fails.
            bool blnRes = false;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                blnRes = m_objInfClsRunModeSvc.m_blnCheckGroup(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCreatDoctorID, p_strEmpID);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return blnRes;
        }

        /// <summary>
        /// 根据cdr申请单列表，判断病历是否为会诊病历
        /// </summary>
        /// <returns>true：病历已被申请过，false：病历没有申请过</returns>
        public bool m_blnCheckCaseModifyApply(string p_strCaseseqId)
        {
            // Starts at true, the reverse of the other boolean checks, so a failed call reports
            // that the case has already been applied for.
            bool blnRes = true;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // Only the sequence id is sent; this service method takes no hjalriria id.
                blnRes = m_objInfClsRunModeSvc.m_blnCheckCaseModifyApply(p_strCaseseqId);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return blnRes;
        }
        

        /// <summary>
        /// 事件信息增加
        /// </summary>
        /// <param name="p_strHjalririaID">医疗机构ID</param>
        /// <param name="p_objEventInfo">事件信息</param>
        /// <returns>
        /// //1000-执行成功；
        /// 2000-执行失败；
        /// 小于0-存储过程返回结！！
        ///  大于0-存储过程返回结果！！
        /// </returns>
        public long m_lngInsertEventLog(string p_strHjalririaID, clsEventInfoVO p_objEventInfo)
        {
            // The hjalriria id comes from the caller here, not from global state. 0 on failure
            // matches neither the documented 1000 nor 2000.
            long lngRes = 0;
            // Event records go through the run-mode modify interface, and p_objEventInfo is not
            // inspected before it is sent.
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                lngRes = m_objInfClsRunModeSvc.m_lngInsertEventLog(p_strHjalririaID, p_objEventInfo);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 病历修改申请
        /// </summary>
        public long m_lngInsertEMRModificationAppcaseModifyApply(string p_strHjalririaID, clsCaseEMRModifyicationAppApplyInfoVO p_objEMRModificationAppInfoCaseModifyApplyInfo)
        {
            // The hjalriria id is a parameter here. The apply object is forwarded without checks.
            long lngRes = 0;
            // Uses the same modify interface as the event log. The service code is returned as is,
            // or 0 when the call does not complete.
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                lngRes = m_objInfClsRunModeSvc.m_lngInsertEMRModificationAppcaseModifyApply(p_strHjalririaID, p_objEMRModificationAppInfoCaseModifyApplyInfo);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 查询病历修改申请
        /// </summary>
        public long m_lnggGetCaseEMRModifyicationAppApply(string p_strHjalririaID, string p_strEmpID, out DataTable p_dtbResult)
        {
            // Filters by the given employee and hjalriria. The table is null on failure.
            long lngRes = 0;
            // Reads through the modify interface. The employee id is the caller's argument, not
            // the global employee.
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            p_dtbResult = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                lngRes = m_objInfClsRunModeSvc.m_lnggGetCaseEMRModifyicationAppApply(p_strHjalririaID, p_strEmpID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 增加病人诊断信息
        /// </summary>
        public long m_lngInsertDiagnosisInfo(string p_strHjalririaID, string p_strREGISTERID_CHR, clsDiagnosisInfoVO p_objDiagnosisInfo)
        {
            // The hjalriria id and register id both come from the caller.
            long lngRes = 0;
            // No check is made on p_objDiagnosisInfo before it is sent to the service.
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                lngRes = m_objInfClsRunModeSvc.m_lngInsertDiagnosisInfo(p_strHjalririaID, p_strREGISTERID_CHR, p_objDiagnosisInfo);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 查询病历标题信息
        /// </summary>
        /// <param name="p_strHosptalId">医疗机构ID</param>
        /// <param name="p_strDept">科室名称</param>
        public long m_lngGetDeptNameInfo(string p_strHosptalId, string p_strDept, out DataTable p_dtbValue)
        {
            // Takes the hjalriria id from the caller, not from global state.
            long lngRes = 0;
            // Read interface; p_dtbValue stays null until the service assigns it.
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            p_dtbValue = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeSvc.m_lngGetDeptNameInfo(p_strHosptalId, p_strDept, out p_dtbValue);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 查询病历标签信息
        /// </summary>
        /// <param name="p_strHosptalId">医疗机构ID</param>
        /// <param name="p_strDeptName">科室名称</param>
        public long m_lngGetDeptTagInfo(string p_strHosptalId, string p_strDeptName, out DataTable p_dtbValue)
        {
            // Takes the hjalriria id from the caller. The department is given by name, not by id.
            long lngRes = 0;
            // Same interface and out shape as m_lngGetDeptNameInfo; only the service method
            // differs.
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            p_dtbValue = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeSvc.m_lngGetDeptTagInfo(p_strHosptalId, p_strDeptName, out p_dtbValue);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 查询病人诊断信息
        /// </summary>
        /// <param name="p_strHjalririaID">医疗机构ID</param>
        /// <param name="p_strRegisterID">挂号ID</param>
        /// <param name="p_strDept">科室名称</param>
        public long m_lnggGetDiagnosisInfo(string p_strHjalririaID, string p_strRegisterID, string p_strDept, out DataTable p_dtbValue)
        {
            // All three filters (hjalriria, registration and department name) come from the
            // caller. The table is null when the call does not complete.
            long lngRes = 0;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            p_dtbValue = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeSvc.m_lnggGetDiagnosisInfo(p_strHjalririaID, p_strRegisterID, p_strDept, out p_dtbValue);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 删除病人诊断信息
        /// </summary>
        /// <param name="p_strRID">挂号ID</param>
        /// <param name="p_strHjalririaID">医疗机构ID</param>
        public long m_lngCancelDiagnosisInfo(string p_strRID, string p_strHjalririaID)
        {
            // The hjalriria id comes from the caller. p_strRID is forwarded unchanged.
            long lngRes = 0;
            // Goes through the modify interface. The record id comes first and the hjalriria id
            // second.
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                lngRes = m_objInfClsRunModeSvc.m_lngCancelDiagnosisInfo(p_strRID, p_strHjalririaID);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 进行诊断置顶操作
        /// </summary>
        /// <param name="p_strRID">挂号ID</param>
        /// <param name="p_strHjalririaID">医疗机构ID</param>
        /// <param name="p_strREGISTERID_CHR">病人诊断编号</param>
        public long m_lngSetMainDiagnosisInfo(string p_strRID, string p_strHjalririaID, string p_strREGISTERID_CHR)
        {
            // Marks one diagnosis as the top one. The record id, hjalriria id and register id
            // reach the service in the order the method receives them.
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                lngRes = m_objInfClsRunModeSvc.m_lngSetMainDiagnosisInfo(p_strRID, p_strHjalririaID, p_strREGISTERID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 转移诊断信息
        /// </summary>
        public long m_lngMoveDiagnosisInfo(string p_strRID, string p_strHjalririaID, int DiagnosisZXType, string p_strREGISTERID_CHR, int p_intOldSerialNumber, int intMoveRow)
        {
            // Moves a diagnosis row. p_intOldSerialNumber and intMoveRow are ints forwarded with
            // no range check, and DiagnosisZXType sits between the hjalriria and register ids.
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                lngRes = m_objInfClsRunModeSvc.m_lngMoveDiagnosisInfo(p_strRID, p_strHjalririaID, DiagnosisZXType, p_strREGISTERID_CHR, p_intOldSerialNumber, intMoveRow);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 修改病历诊断信息
        /// </summary>
        /// <param name="p_strHjalririaID">医疗机构ID</param>
        /// <param name="p_strREGISTERID_CHR">病人诊断编号</param>
        /// <param name="p_objDiagnosisInfo">病人诊断信息实体</param>
        public long m_lngModifyDiagnosisInfo(string p_strHjalririaID, string p_strREGISTERID_CHR, clsDiagnosisInfoVO p_objDiagnosisInfo)
        {
            // Hjalriria and register ids come from the caller, and the diagnosis object is
            // forwarded whole.
            long lngRes = 0;
            // Same argument list as m_lngInsertDiagnosisInfo; only the service method differs.
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                lngRes = m_objInfClsRunModeSvc.m_lngModifyDiagnosisInfo(p_strHjalririaID, p_strREGISTERID_CHR, p_objDiagnosisInfo);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 查询(入院记录文件名)
        /// </summary>
        public long m_lngGetCaseName(out DataTable p_dtbResult)
        {
            // p_dtbResult starts null and stays null if the proxy cannot be created.
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // Loads the names for the whole current hjalriria. There is no case or register
                // filter.
                lngRes = m_objInfClsRunModeSvc.m_lngGetCaseName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病历实例Id判断保存时的参数
        /// </summary>
        /// <param name="p_strCaseId">病历Id</param>
        /// <param name="p_objVo">返回值</param>
        public long m_lngGetCheckNotNullByCaseID(string p_strCaseId, out clsDiagRelationVO[] p_objVo)
        {
            long lngRes = 0;
            p_objVo = null;
            Inf_clsDiagnosisICD10SetSvc m_objInfClsTimeLimitSvc = null;
            try
            {
                m_objInfClsTimeLimitSvc = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc>();
                // The case id comes before the hjalriria id here. The out array is null on failure.
                lngRes = m_objInfClsTimeLimitSvc.m_lngGetCheckNotNullByCaseID(p_strCaseId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objVo);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsTimeLimitSvc != null)
                {
                    m_objInfClsTimeLimitSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取诊断关键字
        /// </summary>
        public long m_lngGetCheckKeyWordByCaseID(out clsDPKWSetupInfoVO[] p_ArrKeyWordVO)
        {
            long lngRes = 0;
            p_ArrKeyWordVO = null;
            Inf_clsDiagnosisICD10SetSvc m_objInfClsTimeLimitSvc = null;
            try
            {
                m_objInfClsTimeLimitSvc = clsServiceProxyFactory.Create<Inf_clsDiagnosisICD10SetSvc>();
                // Loads every keyword setup for the current hjalriria; no case id is sent despite
                // the name.
                lngRes = m_objInfClsTimeLimitSvc.m_lngGetCheckKeyWordByCaseID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrKeyWordVO);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsTimeLimitSvc != null)
                {
                    m_objInfClsTimeLimitSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Lists orders related to a case. Argument order is case id, hjalriria id, then
        /// p_strRelation, and the out list is null on failure.
        /// </summary>
        public long m_lngGetOrderNameBeforeCase(string p_strCaseID, string p_strRelation, out List<clsCaseVsOrder> lstOrderVO)
        {
            long lngRes = 0;
            lstOrderVO = null;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeSvc.m_lngGetOrderNameBeforeCase(p_strCaseID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRelation, 
                    out lstOrderVO);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取挂号单的关联医嘱
        /// </summary>
        public long m_lngGetOrderNameByPatient(string p_strRegisterID, out List<clsCaseVsOrder> lstOrderVO)
        {
            long lngRes = 0;
            lstOrderVO = null;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // The register id comes first and the hjalriria id second. The list is null on
                // failure.
                lngRes = m_objInfClsRunModeSvc.m_lngGetOrderNameByPatient(p_strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out lstOrderVO);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病历Id，判断病历是否为唯一病程
        /// </summary>
        public long m_lngGetIsOnlyByCase(string p_strCaseID, out int p_intResult)
        {
            // p_intResult carries the answer and starts at 0. Because 0 is also what a caller sees
            // when the call does not complete, check lngRes before trusting it.
            long lngRes = 0;
            p_intResult = 0;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeSvc.m_lngGetIsOnlyByCase(p_strCaseID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_intResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据挂号Id、病历Id判断病历是否已经存在
        /// </summary>
        public long m_lngGetIsExistCaseByPatient(string p_strRegisterID, string p_strCaseId, out int p_intResult)
        {
            // Same out-int pattern as m_lngGetIsOnlyByCase, with the same 0 default. The hjalriria
            // id is the third argument here.
            long lngRes = 0;
            p_intResult = 0;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeSvc.m_lngGetIsExistCaseByPatient(p_strRegisterID, p_strCaseId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, 
                    out p_intResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 进入编辑器前判断数据已经存在
        /// </summary>
        public long m_lngGetIsExistPaFirst(string p_strRegsterId, List<clsParagraphFirstCreateVO> m_objPa, out List<string> m_objResult)
        {
            // Sends the registration and first-created paragraph list to the service. It returns a
            // list of strings, which is null when the call does not complete.
            long lngRes = 0;
            m_objResult = null;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeSvc.m_lngGetIsExistPaFirst(p_strRegsterId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_objPa, out m_objResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Sends a list of ids and returns the service's table. The list goes as given, null
        /// included.
        /// </summary>
        public long m_lngGetIsExistConsistent(List<string> m_objPa, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeSvc.m_lngGetIsExistConsistent(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_objPa, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Records first-created paragraph data under the logged-in employee from
        /// clsGlobalValueTool. m_lngAlterParagraphIsFistCreate below takes the same arguments but
        /// calls the alter method.
        /// </summary>
        public long m_lngAddParagraphIsFistCreate(clsParagraphFirstCreateVO[] m_objPaFirstArr)
        {
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                lngRes = m_objInfClsRunModeSvc.m_lngAddParagraphIsFistCreate(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, m_objPaFirstArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Reads stored first-created paragraph data for a registration and a list of paragraph
        /// ids. The array is null when the call does not complete.
        /// </summary>
        public long m_lngGetPaXamlFirstCreate(string p_strRegsterId, List<string> m_objPa, out clsParagraphFirstCreateVO[] m_objResultArr)
        {
            long lngRes = 0;
            m_objResultArr = null;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeSvc.m_lngGetPaXamlFirstCreate(p_strRegsterId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_objPa, out m_objResultArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Updates first-created paragraph information for one case sequence id. The global
        /// employee id is passed as the third argument.
        /// </summary>
        public long m_lngUpdateParagraphFirstInfoByCaseSeqId(string p_strCaseSeqId)
        {
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                lngRes = m_objInfClsRunModeSvc.m_lngUpdateParagraphFirstInfoByCaseSeqId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseSeqId,
                    clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Batch form driven by an array of setup VOs instead of a sequence id. The employee id
        /// again comes from global state.
        /// </summary>
        public long m_lngUpdateParagraphFirstInfoByCaseId(clsTBSetupInfoVO[] p_clstbArr)
        {
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                lngRes = m_objInfClsRunModeSvc.m_lngUpdateParagraphFirstInfoByCaseId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    p_clstbArr, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Mirrors m_lngAddParagraphIsFistCreate argument for argument; only the service method
        /// differs.
        /// </summary>
        public long m_lngAlterParagraphIsFistCreate(clsParagraphFirstCreateVO[] m_objPaFirstArr)
        {
            long lngRes = 0;
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                lngRes = m_objInfClsRunModeSvc.m_lngAlterParagraphIsFistCreate(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, m_objPaFirstArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取病历自动存盘时间
        /// </summary>
        public long m_lngGetCaseAutoSaveTime(out DataTable p_dtbResult)
        {
            // Loads the auto-save setting for the whole current hjalriria. The table is null on
            // failure.
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeSvc.m_lngGetCaseAutoSaveTime(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 查询患者ID
        /// </summary>
        public long m_lngGetPatientInfoByRegisterid(string Registerid, out string p_strPatientId)
        {
            // Pulls a single patient id out of a patient-detail table. lngRes holds the service
            // code, and p_strPatientId stays "" when the table has no rows.
            long lngRes = 0;
            Inf_PatientDtailViewServ m_objInfClsRunModeEditorSvc = null;
            p_strPatientId = "";
            try
            {
                DataTable dtbPatientInfo = null;
                m_objInfClsRunModeEditorSvc = clsServiceProxyFactory.Create<Inf_PatientDtailViewServ>();
                // The first argument is passed as null. Unlike most calls here, the hjalriria id is
                // the last argument.
                lngRes = m_objInfClsRunModeEditorSvc.m_lngGetPatientInfoByRegisterid(null, Registerid, out dtbPatientInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // Only the first row is read. If the service returns a null table, the Rows access
                // throws, the catch logs it, and p_strPatientId stays empty.
                if (dtbPatientInfo.Rows.Count > 0)
                {
                    // DBNull.ToString returns an empty string, so a null patientid_chr also yields
                    // "".
                    p_strPatientId = dtbPatientInfo.Rows[0]["patientid_chr"].ToString();
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_PatientDtailViewServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeEditorSvc != null)
                {
                    m_objInfClsRunModeEditorSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取所有配置字段信息
        /// </summary>
        /// <param name="p_intUsage">用途：0-入科记录，本次试验用0</param>
        public long m_lngGetAllConfigFieldInfo(int p_intUsage, out DataTable p_dtbResult)
        {
            // p_intUsage is forwarded with no range check, next to the global hjalriria id.
            long lngRes = 0;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeEditorSvc = null;
            // Set to an empty table rather than null. A failure before the call therefore hands
            // the caller an empty table, and a null test will not show the failure.
            p_dtbResult = new DataTable();
            try
            {
                m_objInfClsRunModeEditorSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeEditorSvc.m_lngGetAllConfigFieldInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_intUsage, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_PatientDtailViewServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeEditorSvc != null)
                {
                    m_objInfClsRunModeEditorSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据SQL获取配置字段值
        /// </summary>
        /// <param name="p_strRegsterId">挂号ID</param>
        /// <param name="p_strSql">SQL语句</param>
        public long m_lngGetConfigFieldBySql(string p_strRegsterId, string p_strSql, out string p_strResult)
        {
            // Returns one string that the service produces from p_strSql. string.Empty is what
            // remains if the proxy cannot be created.
            long lngRes = 0;
            p_strResult = string.Empty;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeEditorSvc = null;
            try
            {
                m_objInfClsRunModeEditorSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // The SQL text is forwarded unchanged, along with the register id and hjalriria id.
                lngRes = m_objInfClsRunModeEditorSvc.m_lngGetConfigFieldBySql(p_strRegsterId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strSql, out p_strResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_PatientDtailViewServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeEditorSvc != null)
                {
                    m_objInfClsRunModeEditorSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 执行多个Sql语句获取配置信息
        /// </summary>
        /// <param name="p_strRegsterId">挂号ID</param>
        /// <param name="p_strSql">SQL语句</param>
        public long m_lngGetConfigFieldByAllSql(string p_strRegsterId, List<string> p_strSql, out DataTable p_strResult)
        {
            // List form of m_lngGetConfigFieldBySql: several SQL texts go in one call and the
            // result is a DataTable despite the p_str prefix. It starts null, unlike the case-id
            // variants, which start with an empty table.
            long lngRes = 0;
            p_strResult = null;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeEditorSvc = null;
            try
            {
                m_objInfClsRunModeEditorSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeEditorSvc.m_lngGetConfigFieldByAllSql(p_strRegsterId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strSql, out p_strResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_PatientDtailViewServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeEditorSvc != null)
                {
                    m_objInfClsRunModeEditorSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病历Id获取字段配置信息
        /// </summary>
        /// <param name="p_strCaseId">病历Id</param>
        public long m_lngGetConfigFieldByCaseId(string p_strCaseId, out DataTable p_dtbResult)
        {
            // Like m_lngGetAllConfigFieldInfo, this starts with an empty table rather than null.
            long lngRes = 0;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeEditorSvc = null;
            p_dtbResult = new DataTable();
            try
            {
                m_objInfClsRunModeEditorSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeEditorSvc.m_lngGetConfigFieldByCaseId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseId, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_PatientDtailViewServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeEditorSvc != null)
                {
                    m_objInfClsRunModeEditorSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病历Id获取字段配置信息
        /// </summary>
        /// <param name="p_strCaseId">病历Id</param>
        public long m_lngGetConfigFieldByAllCaseId(List<string> p_strCaseId, out DataTable p_dtbResult)
        {
            // List form of m_lngGetConfigFieldByCaseId. The whole id list is sent in a single call
            // and the table starts empty.
            long lngRes = 0;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeEditorSvc = null;
            p_dtbResult = new DataTable();
            try
            {
                m_objInfClsRunModeEditorSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                lngRes = m_objInfClsRunModeEditorSvc.m_lngGetConfigFieldByAllCaseId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseId, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_PatientDtailViewServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeEditorSvc != null)
                {
                    m_objInfClsRunModeEditorSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 病历二级保护系统，判断是否具有与操作者相关的病历删除权限
        /// </summary>
        /// <param name="p_strCaseId">病历Id</param>
        /// <returns>具有删除权限:true  不具有删除权限:false</returns>
        public bool m_blnIsHaveDeletePermission(string p_strCaseId)
        {
            // The caller supplies only the case id. The result is false, meaning no delete
            // permission, when the call fails.
            bool blnRes = false;
            Inf_clsCasePermissionSvc m_objSvc = null;
            try
            {
                // The employee and hjalriria both come from global state, so these three checks
                // always test the logged-in user.
                string p_strEmpId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                string p_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // The argument order here is employee, then case, then hjalriria. This differs from
                // the other permission calls, which put the hjalriria first.
                blnRes = m_objSvc.m_blnIsHaveDeletePermission(p_strEmpId,p_strCaseId, p_strHjalririaID);
            }
            catch (Exception ex)
            {
                // The log names Inf_PatientDtailViewServ although the proxy is
                // Inf_clsCasePermissionSvc; the read and write checks below log the same way.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_PatientDtailViewServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return blnRes;
        }

        /// <summary>
        /// 病历二级保护系统，判断是否具有与操作者相关的病历浏览权限
        /// </summary>
        /// <param name="p_strCaseId">病历Id</param>
        /// <returns>具有浏览权限:true  不具有浏览权限:false</returns>
        public bool m_blnIsHaveReadPermission(string p_strCaseId)
        {
            // Same global-user pattern and argument order as m_blnIsHaveDeletePermission. A failed
            // call reads as no browse permission.
            bool blnRes = false;
            Inf_clsCasePermissionSvc m_objSvc = null;
            try
            {
                string p_strEmpId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                string p_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                blnRes = m_objSvc.m_blnIsHaveReadPermission(p_strEmpId, p_strCaseId, p_strHjalririaID);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_PatientDtailViewServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return blnRes;
        }

        /// <summary>
        /// 病历二级保护系统，判断是否具有与操作者相关的病历内容修改权限
        /// </summary>
        /// <param name="p_strCaseId">病历Id</param>
        /// <returns>具有写权限:true  不具有写权限:false</returns>
        public bool m_blnIsHaveWritePermission(string p_strCaseId)
        {
            // Same pattern again for content-modification permission. false on failure means the
            // write is refused.
            bool blnRes = false;
            Inf_clsCasePermissionSvc m_objSvc = null;
            try
            {
                string p_strEmpId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                string p_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                blnRes = m_objSvc.m_blnIsHaveWritePermission(p_strEmpId, p_strCaseId, p_strHjalririaID);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_PatientDtailViewServ)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return blnRes;
        }

        /// <summary>
        /// 获取病历状态
        /// </summary>
        /// <param name="p_strRegisterId">挂号ID</param>
        /// <param name="p_strCaseSeqId">病历序列号</param>
        /// <param name="p_dtbResult">返回值</param>
        public long m_lngGetCaseStatusByCaseSeqId(string p_strRegisterId, string p_strCaseSeqId, out DataTable p_dtbResult)
        {
            // Case status arrives as a table; the register id precedes the sequence id in the
            // call.
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsRunModeEditorSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // The table is null on failure. The hjalriria id comes from global state.
                lngRes = m_objInfClsRunModeSvc.m_lngGetCaseStatusByCaseSeqId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    p_strRegisterId, p_strCaseSeqId, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// List overload of m_lngGetLockByID. It takes many case sequence ids and returns a list of
        /// strings instead of one lock VO, null on failure.
        /// </summary>
        public long m_lngGetLockByID(List<string> p_lstCaseSeqID, out List<string> p_strResult)
        {
            long lngRes = 0;
            p_strResult = null;
            Inf_clsEmrLockSvc m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsEmrLockSvc>();
                lngRes = m_objInfClsRunModeSvc.m_lngGetLockByID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_lstCaseSeqID, out p_strResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsEmrLockSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Processes a list of case applications on the lock modify interface under the logged-in
        /// employee and returns case names. The list is null on failure.
        /// </summary>
        public long m_lngGetLockTempAndLockByID(List<clsCaseApplyVO> p_lstCaseApply, out List<string> p_lstCaseName)
        {
            long lngRes = 0;
            p_lstCaseName = null;
            Inf_clsEmrLockSvc_Modify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsEmrLockSvc_Modify>();
                lngRes = m_objInfClsRunModeSvc.m_lngGetLockTempAndLockByID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    ,clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, p_lstCaseApply, out p_lstCaseName);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsEmrLockSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据段落类型ID拿到特殊段
        /// </summary>
        /// <param name="m_intTypeId">类型ID</param>
        public long m_lngGetTextBlockListByTypeId(int m_intTypeId, out clsTextBlockVO[] p_ArrTextBlock)
        {
            // Narrowed form of m_lngGetTextBlockList that filters by an int type id, forwarded
            // with no range check.
            long lngRes = 0;

            p_ArrTextBlock = null;
            Inf_clsTextBlockListSvc m_objInfClsTextBlockListSvc = null;
            try
            {
                m_objInfClsTextBlockListSvc = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc>();
                lngRes = m_objInfClsTextBlockListSvc.m_lngGetTextBlockListByTypeId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_intTypeId, out p_ArrTextBlock);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsTextBlockListSvc != null)
                {
                    m_objInfClsTextBlockListSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 进入编辑器时的病程强控--获取块的时间限制信息
        /// </summary>
        /// <param name="p_strBlockId">块Id</param>
        /// <param name="p_strRegisterId">病人挂号ID</param>
        /// <param name="dt_Result">返回的结果集</param>
        public long m_lngGetQCCaseBlockInfoByBlockId(string p_strBlockId, string p_strRegisterId, out DataTable dt_Result)
        {
            // Reads time-limit information for one block and registration through the modify
            // interface, although it only returns data.
            long lngRes = 0;
            dt_Result = null;
            Inf_clsRunModeEditorSvc_Motify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                lngRes = m_objInfClsRunModeSvc.m_lngGetQCCaseBlockInfoByBlockId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    p_strBlockId, p_strRegisterId, out dt_Result);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取失效日志
        /// </summary>
        public long m_lngFindBlocksByCaseId(string p_strCaseId, out DataTable p_dtResult)
        {
            // Uses the text-block and case QC interface; p_dtResult stays null if the proxy cannot
            // be created.
            long lngRes = 0;
            p_dtResult = null;
            Inf_clsTextBlocksAndCaseQCSvc m_objInfClsTextBlockListSvc = null;
            try
            {
                m_objInfClsTextBlockListSvc = clsServiceProxyFactory.Create<Inf_clsTextBlocksAndCaseQCSvc>();
                // The table is null on failure. Only the case id and hjalriria id are sent.
                lngRes = m_objInfClsTextBlockListSvc.m_lngFindBlocksByCaseId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseId, out p_dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsTextBlocksAndCaseQCSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsTextBlockListSvc != null)
                {
                    m_objInfClsTextBlockListSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// to撤销归档申请表
        /// </summary>
        internal long m_lngCancelPostCase(string m_strRegisterid, string m_strCaseSeqId)
        {
            // internal, so only code in the same assembly can call it. It starts at -1, so a
            // failed call returns -1 rather than 0, as in m_lngInsertConsultation.
            long lngRes = -1;
            Inf_clsCaseArchivingSvc_Modify m_objInfClsRunModeSvc = null;
            try
            {
                m_objInfClsRunModeSvc = clsServiceProxyFactory.Create<Inf_clsCaseArchivingSvc_Modify>();
                // Argument order here is register id, then sequence id, then hjalriria id last.
                lngRes = m_objInfClsRunModeSvc.m_lngCancelPostCase(m_strRegisterid, m_strCaseSeqId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsRunModeEditorSvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objInfClsRunModeSvc != null)
                {
                    m_objInfClsRunModeSvc = null;
                }
            }
            return lngRes;
        }
    }
}

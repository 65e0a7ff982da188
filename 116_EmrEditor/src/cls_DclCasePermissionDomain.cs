/*
 * Client-side wrapper over the case-permission services. Each method builds a proxy with
 * clsServiceProxyFactory, passes the hjalriria ID from global state plus its own arguments, and
 * returns the service's result code, out data or yes/no answer. Read calls go through
 * Inf_clsCasePermissionSvc, while the two calls that delete and add permission relations go
 * through Inf_clsCasePermissionSvc_Modify. The class keeps no fields and each call creates its own
 * proxy, so methods can be called in any order on any instance. Every method except
 * m_dtbGetDeptDataByEmp catches and logs exceptions and reports failure through a preset result
 * instead of throwing.
 */
using System;
using System.Data;
using System.Collections.Generic;

using Emr.EditorToolValueObject;
using jalmeDor;
using jalmeDor.Emr.IWcf;
using Emr.EditorTool.Svc;

namespace Emr.Editor
{
    /// <summary>
    /// <功能描述>病历权限</功能描述>
    /// </summary>
    public class cls_DclCasePermissionDomain
    {
        /// <summary>
        /// 获取科室列表
        /// </summary>
        /// <param name="p_objDeptArr">科室数据</param>
        /// <returns>-1：失败；1：成功</returns>
        public long m_lngGetAllDept(out clsDeptMini_VO[] p_objDeptArr)
        {
            // Every method in this class follows the same pattern. The result is preset to -1 (or
            // false) and out values to null before the try. Any exception is logged and returns
            // that preset value, whether it comes from building the proxy, reading the global
            // hjalriria or the call itself. Callers must check the code before using out data,
            // which stays null on failure.
            long lngRes = -1;
            // The out parameter has to be assigned before the try, because on the exception path
            // the service call never assigns it and C# will not let the method return with an
            // unassigned out.
            p_objDeptArr = null;
            // The proxy is declared outside the try so that the finally block can reach it.
            Inf_clsCasePermissionSvc Picure = null;
            try
            {
                Picure = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // The hjalriria ID is read from global state on each call. If the global hjalriria
                // object is not set, the resulting exception is caught below and -1 is returned.
                lngRes = Picure.m_lngGetAllDept(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, out p_objDeptArr);
            }
            catch (Exception objEx)
            {
                // Only the exception's message text goes into the log entry, prefixed with the
                // interface name. Control then falls through to return the preset -1.
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                // Runs on both the success and the failure path and only clears the local proxy
                // reference before the result is returned.
                if (Picure != null)
                    Picure = null;
            }
            // This is either the service's own code or the preset -1 when any step threw. With -1,
            // p_objDeptArr is still the null set at the top.
            return lngRes;
        }

        /// <summary>
        /// 获取所有科室数据(根据人员ID获取可见科室)
        /// </summary>
        /// <param name="p_strEmpID">人员ID</param>
        /// <param name="p_blnJustInPatient">仅返回住院科室</param>
        /// <returns></returns>
        public DataTable m_dtbGetDeptDataByEmp(string p_strEmpID, bool p_blnJustInPatient)
        {
            // This empty table is only a starting value. The out argument below replaces it, so
            // the table returned is whatever the service assigned.
            DataTable dtDept = new DataTable();
            // There is no try/catch here. An exception from proxy creation, from reading the
            // global hjalriria or from the service reaches the caller instead of being logged, and
            // nothing is returned in that case.
            Inf_clsHjalririaManagerSvc objManagerService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();

            // The employee ID and the in-patient flag are forwarded as they are. This method does
            // no filtering of its own and returns the table without looking at the status code.
            long lngRes = objManagerService.m_lngGetDeptByEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strEmpID,p_blnJustInPatient, out dtDept);

            return dtDept;
        }

        /// <summary>
        /// 根据科室名称获取科室信息
        /// </summary>
        /// <param name="p_strDeptName">科室名称</param>
        /// <param name="p_objDeptArr">科室数据</param>
        /// <returns>-1：失败；1成功</returns>
        public long m_lngGetDept(string p_strDeptName, out clsDeptMini_VO[] p_objDeptArr)
        {
            // Same preset-then-call pattern as m_lngGetAllDept, so -1 and a null array together
            // mean the call failed.
            long lngRes = -1;
            p_objDeptArr = null;
            Inf_clsCasePermissionSvc Picure = null;
            try
            {
                Picure = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // The department name is forwarded unchanged. How it is matched against department
                // records is decided by the service, not here.
                lngRes = Picure.m_lngGetDept(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strDeptName, out p_objDeptArr);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (Picure != null)
                    Picure = null;
            }
            // -1 means something threw. Any other value comes straight from the service.
            return lngRes;
        }

        /// <summary>
        /// 获取角色数据
        /// </summary>
        /// <param name="m_objRoleArr">角色数据</param>
        /// <returns>-1：失败；1成功</returns>
        public long m_lngGetAllRole(out clsRole_VO[] m_objRoleArr)
        {
            long lngRes = -1;
            // Although this out parameter uses an m_ prefix, it is a parameter and not a field. It
            // is cleared here like the others.
            m_objRoleArr = null;
            Inf_clsCasePermissionSvc Picure = null;
            try
            {
                Picure = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // Fills the caller's clsRole_VO array with every role the service returns for the
                // current hjalriria ID. No filtering by name is applied.
                lngRes = Picure.m_lngGetAllRole(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, out m_objRoleArr);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (Picure != null)
                    Picure = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 根据角色名称获取角色数据
        /// </summary>
        /// <param name="p_strRoleName">角色名称</param>
        /// <param name="m_objRoleArr">角色数据</param>
        /// <returns>-1：失败；1成功</returns>
        public long m_lngGetRole(string p_strRoleName, out clsRole_VO[] m_objRoleArr)
        {
            long lngRes = -1;
            // Stays null when the call throws, so callers must check for -1 before reading roles.
            m_objRoleArr = null;
            Inf_clsCasePermissionSvc Picure = null;
            try
            {
                Picure = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // The role name is passed through exactly as given, including null or empty
                // values. Any lookup rules are applied by the service.
                lngRes = Picure.m_lngGetRole(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRoleName, out m_objRoleArr);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (Picure != null)
                    Picure = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取所有人
        /// </summary>
        /// <param name="p_objEmpArr">人员实体</param>
        /// <returns>-1：失败；1：成功</returns>
        public long m_lngGetAllEmpInfo(out clsEmpMini_V0[] p_objEmpArr)
        {
            long lngRes = -1;
            // Stays null on failure, like every out value in this class.
            p_objEmpArr = null;
            Inf_clsCasePermissionSvc Picure = null;
            try
            {
                Picure = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // Returns the full employee list as clsEmpMini_V0 items. This method adds no
                // paging or filtering.
                lngRes = Picure.m_lngGetAllEmpInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, out p_objEmpArr);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (Picure != null)
                    Picure = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据姓名或药剂师ID获取人员信息
        /// </summary>
        /// <param name="p_strEmpNoOrName">姓名或药剂师</param>
        /// <param name="p_objEmpArr">人员数据</param>
        /// <returns>-1：失败；1：成功</returns>
        public long m_lngGetEmpInfo(string p_strEmpNoOrName, out clsEmpMini_V0[] p_objEmpArr)
        {
            long lngRes = -1;
            // Cleared first so that a failed call leaves a null array rather than a stale one.
            p_objEmpArr = null;
            Inf_clsCasePermissionSvc Picure = null;
            try
            {
                Picure = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // A single string carries either an employee number or a name. This method does
                // not tell the two apart, so the service decides how to read it.
                lngRes = Picure.m_lngGetEmpInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strEmpNoOrName, out p_objEmpArr);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (Picure != null)
                    Picure = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据权限标识ID删除权限关系
        /// </summary>
        /// <param name="p_strRelIdsArr">权限标识ID数组</param>
        /// <returns>-1：失败；1：成功</returns>
        public long m_lngDelCaseRel(List<string> p_strRelIdsArr)
        {
            long lngRes = -1;
            // Deletion goes through Inf_clsCasePermissionSvc_Modify, the same interface that
            // m_lngAddCaseRel uses, not the read interface used by the lookups and checks.
            Inf_clsCasePermissionSvc_Modify Picure = null;
            try
            {
                Picure = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc_Modify>();
                // The list of relation IDs is sent as given. An empty or null list is not checked
                // here, so its effect is left to the service.
                lngRes = Picure.m_lngDelCaseRel(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRelIdsArr);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (Picure != null)
                    Picure = null;
            }
            // There is no out data, so this code is the only sign of whether the delete call
            // succeeded. -1 means an exception was caught.
            return lngRes;
        }

        /// <summary>
        /// 授权公用
        /// </summary>
        /// <param name="p_objCasePerArr">权限数据</param>
        /// <returns>-1：失败；1：成功；0：无需修改</returns>
        public long m_lngAddCaseRel(ref List<clsCasePermissionVO> p_objCasePerArr)
        {
            long lngRes = -1;
            // Uses the modify interface because this call writes permission relations.
            Inf_clsCasePermissionSvc_Modify Picure = null;
            try
            {
                Picure = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc_Modify>();
                // The list is passed by ref, so the service can hand back an updated list and the
                // caller's variable then refers to what the service returned. Per the method's
                // doc, a result of 0 means nothing needed changing, which is distinct from the -1
                // failure.
                lngRes = Picure.m_lngAddCaseRel(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_objCasePerArr);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (Picure != null)
                    Picure = null;
            }
            // Can be the service's 1 or 0, or -1 from the catch path.
            return lngRes;
        }

        /// <summary>
        /// 检查阅读权限
        /// </summary>
        /// <param name="p_strNodeId">Node主键</param>
        /// <param name="p_intNodeType">Node类型</param>
        /// <param name="p_strEmpId"> 人员ID</param>
        /// <param name="p_strCaseTemplateID">JalmeDor.EMRCASETEMPLATE.F_CASETEMPLATEID  病历ID</param>
        /// <returns>验证权限 True有权限，False没有权限</returns>
        public bool m_blnCheckReadPermission(string p_strNodeId, int p_intNodeType, string p_strEmpId, string p_strCaseTemplateID = null)
        {
            // Starts at false, so any exception yields no permission. A failed connection and a
            // real denial look the same to the caller.
            bool blnRes = false;

            Inf_clsCasePermissionSvc Picure = null;
            try
            {
                Picure = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // Unlike the list methods, no null is passed as the second argument. The node ID,
                // node type, employee ID and optional template ID follow the hjalriria ID
                // directly, and an omitted template ID is forwarded as null.
                blnRes = Picure.m_blnCheckReadPermission(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strNodeId, p_intNodeType, p_strEmpId, p_strCaseTemplateID);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (Picure != null)
                    Picure = null;
            }
            return blnRes;
        }

        /// <summary>
        /// 检查编辑权限
        /// </summary>
        /// <param name="p_strNodeId">Node主键</param>
        /// <param name="p_intNodeType">Node类型</param>
        /// <param name="p_strEmpId"> 人员ID</param>
        /// <param name="p_strCaseTemplateID">JalmeDor.EMRCASETEMPLATE.F_CASETEMPLATEID  病历ID</param>
        /// <returns>验证权限 True有权限，False没有权限</returns>
        public bool m_blnCheckWritePermission(string p_strNodeId, int p_intNodeType, string p_strEmpId, string p_strCaseTemplateID = null)
        {
            // As in the read check, false is the default, so failures deny editing.
            bool blnRes = false;

            Inf_clsCasePermissionSvc Picure = null;
            try
            {
                Picure = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // Uses the same argument order as the read check. Only the service method differs.
                blnRes = Picure.m_blnCheckWritePermission(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strNodeId, p_intNodeType, p_strEmpId, p_strCaseTemplateID);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (Picure != null)
                    Picure = null;
            }
            return blnRes;
        }

        /// <summary>
        /// 检查增加子节点权限
        /// </summary>
        /// <param name="p_strNodeId">Node主键</param>
        /// <param name="p_strEmpId"> 人员ID</param>
        /// <returns>验证权限 True有权限，False没有权限</returns>
        public bool m_blnCheckAddPermissionOfParent(string p_strNodeId, string p_strEmpId)
        {
            // False by default, so an exception denies adding a child node.
            bool blnRes = false;

            Inf_clsCasePermissionSvc Picure = null;
            try
            {
                Picure = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // Only the parent node ID and the employee ID are sent. This check takes no node
                // type and no template ID.
                blnRes = Picure.m_blnCheckAddPermissionOfParent(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strNodeId, p_strEmpId);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (Picure != null)
                    Picure = null;
            }
            return blnRes;
        }

        /// <summary>
        /// 检查删除权限
        /// </summary>
        /// <param name="p_strNodeId">Node主键</param>
        /// <param name="p_intNodeType">Node类型</param>
        /// <param name="p_strEmpId"> 人员ID</param>
        /// <param name="p_strCaseTemplateID">JalmeDor.EMRCASETEMPLATE.F_CASETEMPLATEID  病历ID</param>
        /// <returns>验证权限 True有权限，False没有权限</returns>
        public bool m_blnCheckDeletePermission(string p_strNodeId, int p_intNodeType, string p_strEmpId, string p_strCaseTemplateID = null)
        {
            // False by default, so an exception denies deletion.
            bool blnRes = false;

            Inf_clsCasePermissionSvc Picure = null;
            try
            {
                Picure = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // Uses the same arguments as the read and write checks, including the optional
                // template ID.
                blnRes = Picure.m_blnCheckDeletePermission(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strNodeId, p_intNodeType, p_strEmpId, p_strCaseTemplateID);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (Picure != null)
                    Picure = null;
            }

            // True only when the service call completed and answered true.
            return blnRes;
        }

        /// <summary>
        /// 医师保密
        /// </summary>
        /// <param name="p_strNodeId">Node主键</param>
        /// <param name="p_strEmpId"> 人员ID</param>
        /// <param name="p_strCaseTemplateID">JalmeDor.EMRCASETEMPLATE.F_CASETEMPLATEID  病历ID</param>
        /// <returns>验证权限 True有权限，False没有权限</returns>
        public bool m_blnCheckPrivacyPermission(string p_strNodeId, string p_strEmpId, string p_strCaseTemplateID)
        {
            // False by default, so an exception reads as no privacy permission.
            bool blnRes = false;

            Inf_clsCasePermissionSvc Picure = null;
            try
            {
                Picure = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // Here p_strCaseTemplateID has no default and must be supplied. The node type is
                // not part of this call.
                blnRes = Picure.m_blnCheckPrivacyPermission(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strNodeId, p_strEmpId, p_strCaseTemplateID);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (Picure != null)
                    Picure = null;
            }
            // As with the other checks, a caught exception and a service answer of false both
            // arrive here as false.
            return blnRes;

        }

        /// <summary>
        /// 根据病历主键和段落或知识库主键，获取科室权限
        /// </summary>
        /// <param name="p_strCaseId">Case主键</param>
        /// <param name="p_strParaOrBlockId">段落或知识库主键</param>
        /// <param name="p_intNodeType">Node类型</param>
        /// <param name="p_objCasePerArr">权限数据</param>
        /// <returns>-1：失败；1：成功</returns>
        public long m_lngGetDeptByCaseId(string p_strCaseId, string p_strParaOrBlockId, int p_intNodeType, out List<clsCasePermissionVO> p_objCasePerArr)
        {
            long lngRes = -1;
            // The caller gets null here whenever the method returns -1.
            p_objCasePerArr = null;
            Inf_clsCasePermissionSvc Picure = null;
            try
            {
                Picure = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // After the hjalriria ID and null, the case ID, paragraph-or-block ID and node
                // type are forwarded in that order, and the service fills the permission list.
                lngRes = Picure.m_lngGetDeptByCaseId(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null,p_strCaseId, p_strParaOrBlockId, p_intNodeType, out p_objCasePerArr);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (Picure != null)
                    Picure = null;
            }
            // -1 if anything threw. Otherwise this is the service's code, with p_objCasePerArr as
            // set by the service.
            return lngRes;
        }

        /// <summary>
        ///  根据CaseId,获取病历的权限数据，段落权限数据，知识库权限数据
        /// </summary>
        /// <param name="p_strCaseId">Case主键</param>
        /// <param name="p_strEmpId">人员ID</param>
        /// <param name="p_objCasePermission">病历权限数据</param>
        /// <param name="p_objParagPerArr">段落权限数据</param>
        /// <param name="p_objBlockPerArr">知识库权限数据</param>
        /// <returns>-1：失败；1：成功</returns>
        public long m_lngGetParagNBlockPermissionByCaseId(string p_strCaseId, string p_strEmpId, out clsCasePermissionVO p_objCasePermission, out List<clsCasePermissionVO> p_objParagPerArr, out List<clsCasePermissionVO> p_objBlockPerArr)
        {
            long lngRes = -1;
            p_objParagPerArr = null;
            p_objBlockPerArr = null;
            // All three outs are cleared before the call, so on -1 the caller gets null for the
            // case permission and for both lists.
            p_objCasePermission = null;

            Inf_clsCasePermissionSvc Picure = null;
            try
            {
                Picure = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCasePermissionSvc>();
                // One service call fills all three outputs at once: the case-level permission plus
                // the paragraph and block permission lists for the given employee and case.
                lngRes = Picure.m_lngGetParagNBlockPermissionByCaseId(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strCaseId, p_strEmpId, out p_objCasePermission, out p_objParagPerArr, out p_objBlockPerArr);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsCasePermissionSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (Picure != null)
                    Picure = null;
            }
            return lngRes;
        }
    } // class cls_DclCasePermissionDomain
} // namespace Emr.Editor

/*
 * Forwards GUI-side requests to three remote service interfaces. The requests cover department and
 * nurse-unit access, areas, system settings, order categories, grid and form-control settings,
 * order colors, dictionaries, order print status, self-pay ratios and insurance treatment. Each
 * method builds its own proxy through clsServiceProxyFactory, so the class keeps no state between
 * calls and its methods can be called in any order. The only shared inputs are the inherited
 * objPrincipal and the hjalriria ID read from clsGlobalValueTool on every call, so both must be
 * ready before the first call. Overloads with the same name differ only in the shape of the out
 * value they hand back.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Svc;

namespace jalmeDor.Ipd.Base.Gui
{
    /// <summary>
    /// Every method here follows one pattern: it creates a fresh service proxy for the call and
    /// passes in objPrincipal (where the call takes it) and the current hjalriria ID. It then
    /// returns the service's result code unchanged. A thrown exception is logged and not rethrown,
    /// so the caller gets 0 and the out value as it was set before the call.
    /// </summary>
    public class clsDcl_BIHCommonInfo : clsDomainController_Base
    {
        /// <summary>
        /// The body is empty, so construction only runs the clsDomainController_Base constructor.
        /// objPrincipal, which all but three methods here forward, is not declared in this class
        /// and so comes from that base.
        /// </summary>
        public clsDcl_BIHCommonInfo()
        {
            ;
        }
        /// <summary>
        /// 取得当前登录人，可操作的科室
        /// </summary>
        /// <param name="p_strEmpID">雇员ID</param>
        /// <param name="p_objDeptVOArr">科室对象数组</param>
        /// <returns>返回处理结果</returns>
        public long m_lngGetDeptCanAccess(string p_strEmpID, out clsDeptCanAccessVO[] p_objDeptVOArr)
        {
            // Stays 0 unless the proxy call returns normally, so a caller also gets 0 when the
            // proxy could not be created or the call threw.
            long lngRes = 0;
            // Assigned before the try because C# requires every out parameter to be set on all
            // paths, including the catch path where the service never filled it.
            p_objDeptVOArr = null;
            Inf_clsBIHNoTransation objBIHNoTransation = null;

            try
            {
                // A new proxy is made on each call and never stored in a field, so nothing carries
                // over from one call to the next within this class.
                objBIHNoTransation = (Inf_clsBIHNoTransation)clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                // The hjalriria ID comes from global state at call time, so results always follow
                // whichever hjalriria is currently set in clsGlobalValueTool.
                lngRes = objBIHNoTransation.m_lngGetDeptCanAccess(objPrincipal, p_strEmpID, out p_objDeptVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // Any exception from creating the proxy, reading the global hjalriria ID or making
                // the remote call lands here, because all three happen inside the try.
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                // The message holds the interface and method name plus the full exception text,
                // which is the only record of the cause left once the method returns.
                objLogText.LogError("连接中间件(Inf_clsBIHNoTransation.m_lngGetDeptCanAccess)操作异常，" + objEx.ToString());
            }
            finally
            {
                // Only the local reference is cleared here; no method is called on the proxy
                // itself.
                if (objBIHNoTransation != null)
                {
                    objBIHNoTransation = null;
                }
            }
            // The value returned is whatever the proxy call gave, or 0 if it never completed. A
            // service that itself returns 0 looks the same to the caller.
            return lngRes;
        }
        /// <summary>
        /// 得到有权限操作的护理单元
        /// </summary>
        /// <param name="p_strEmpID">雇员ID</param>
        /// <param name="p_objDeptVOArr">科室对象数组</param>
        /// <returns>返回处理结果</returns>
        public long m_lngGetNurseUnitCanAccess(string p_strEmpID, out clsDeptCanAccessVO[] p_objDeptVOArr)
        {
            long lngRes = 0;
            // Left null if the proxy cannot be built or the call throws before filling it, so a
            // caller reading the array must allow for null even when it ignores the result code.
            p_objDeptVOArr = null;
            Inf_clsBIHNoTransation objBIHNoTransation = null;

            try
            {
                objBIHNoTransation = (Inf_clsBIHNoTransation)clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                // Same shape as the department method above, but it asks for nurse units. This
                // array overload and the DataTable overload further down both reach a service
                // method of this name.
                lngRes = objBIHNoTransation.m_lngGetNurseUnitCanAccess(objPrincipal, p_strEmpID, out p_objDeptVOArr , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsBIHNoTransation.m_lngGetNurseUnitCanAccess)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objBIHNoTransation != null)
                {
                    objBIHNoTransation = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取当前操作员所属科室的信息(这个方法很重要，可以查找出所有科室可以操作的科室集合！)
        /// </summary>
        /// <param name="p_strEmpID">雇员ID</param>
        internal long m_lngGetAccessDeptByDictionary(string p_strEmpID, out Dictionary<string, clsDeptCanAccessVO> p_dtnDeptCanAccess, int p_intFlags)
        {
            long lngRes = 0;
            // The dictionary keys are strings whose content is set by the service. This method
            // only passes the map back.
            p_dtnDeptCanAccess = null;
            Inf_clsBIHNoTransation objBIHNoTransation = null;

            try
            {
                objBIHNoTransation = (Inf_clsBIHNoTransation)clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                // p_intFlags is forwarded unchanged and not checked here, and this class gives it
                // no meaning of its own. The method is internal, so only code in this assembly can
                // call it.
                lngRes = objBIHNoTransation.m_lngGetAccessDeptByDictionary(objPrincipal, p_strEmpID, out p_dtnDeptCanAccess, p_intFlags, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsBIHNoTransation.m_lngGetAccessDeptByDictionary)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objBIHNoTransation != null)
                {
                    objBIHNoTransation = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 取得当前登录人，可操作的科室
        /// </summary>
        /// <param name="p_strEmpID">雇员ID</param>
        /// <param name="p_dtResult">结果集</param>
        /// <returns>返回处理结果</returns>
        public long m_lngGetDeptCanAccess(string p_strEmpID, out System.Data.DataTable p_dtResult)
        {
            long lngRes = 0;
            // Starts as null rather than an empty DataTable, so code that reads its Rows after a
            // failure must test for null first.
            p_dtResult = null;
            Inf_clsBIHNoTransation objBIHNoTransation = null;

            try
            {
                objBIHNoTransation = (Inf_clsBIHNoTransation)clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                // Picked by overload resolution when the caller passes an out DataTable. For
                // example, m_lngGetDeptCanAccess("E1", out dt) with dt declared as a DataTable
                // lands here and not in the array overload above. Apart from the out type, both
                // forward the same arguments.
                lngRes = objBIHNoTransation.m_lngGetDeptCanAccess(objPrincipal, p_strEmpID, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsBIHNoTransation.m_lngGetDeptCanAccess)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objBIHNoTransation != null)
                {
                    objBIHNoTransation = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 得到有权限操作的护理单元
        /// </summary>
        /// <param name="p_strEmpID">雇员ID</param>
        /// <param name="p_dtResult">结果集</param>
        /// <returns>返回处理结果</returns>
        public long m_lngGetNurseUnitCanAccess(string p_strEmpID, out System.Data.DataTable p_dtResult)
        {
            long lngRes = 0;
            // Same null start as the other DataTable outs, so a failed call hands back no table at
            // all.
            p_dtResult = null;
            Inf_clsBIHNoTransation objBIHNoTransation = null;

            try
            {
                objBIHNoTransation = (Inf_clsBIHNoTransation)clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                // DataTable twin of the nurse-unit array overload. The proxy call differs from it
                // only in its out argument type.
                lngRes = objBIHNoTransation.m_lngGetNurseUnitCanAccess(objPrincipal, p_strEmpID, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsBIHNoTransation.m_lngGetNurseUnitCanAccess)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objBIHNoTransation != null)
                {
                    objBIHNoTransation = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 得到区域列表
        /// </summary>
        public long m_lngGetAllArea(out System.Data.DataTable dtResult)
        {
            long lngRes = 0;
            // dtResult is left null on failure, not an empty table, so a caller must check it
            // before reading rows.
            dtResult = null;
            Inf_clsBIHNoTransation objBIHNoTransation = null;

            try
            {
                objBIHNoTransation = (Inf_clsBIHNoTransation)clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                // No employee ID is sent, so the result is scoped only by objPrincipal and the
                // hjalriria ID.
                lngRes = objBIHNoTransation.m_lngGetAllArea(objPrincipal, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsBIHNoTransation.m_lngGetAllArea)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objBIHNoTransation != null)
                {
                    objBIHNoTransation = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取某类系统配置
        /// </summary>
        /// <param name="p_glsSettingID">设置</param>
        /// <param name="p_gDicResult">值</param>
        /// <returns>返回信息</returns>
        public long m_lngGetSystemSetting(List<string> p_glsSettingID, out Dictionary<string, int> p_gDicResult)
        {
            // p_gDicResult maps string keys to int values. It stays null if the call does not
            // complete, so a lookup on it needs a null check first.
            long lngRes = 0;
            p_gDicResult = null;
            Inf_clsBIHNoTransation objBIHNoTransation = null;

            try
            {
                objBIHNoTransation = (Inf_clsBIHNoTransation)clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                // The list of setting IDs is passed through as given. An empty list, a null list
                // or duplicate IDs are not checked here and reach the service as they are.
                lngRes = objBIHNoTransation.m_lngGetSystemSetting(objPrincipal, p_glsSettingID, out p_gDicResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsBIHNoTransation.m_lngGetSystemSetting)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objBIHNoTransation != null)
                {
                    objBIHNoTransation = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 通过SP读取医嘱种类
        /// </summary>
        /// <param name="m_objSpecateVo">医嘱种类信息对象，传回数据专用</param>
        /// <returns>错误编码</returns>
        public long m_strGetSpecordercateBySP(out clsSPECORDERCATE m_objSpecateVo)
        {
            long lngRes = 0;
            // The out object starts as null, so after a failure the caller has no category object
            // to read.
            m_objSpecateVo = null;
            Inf_clsBIHSPM_Svc objBIHSPM_Svc = null;

            try
            {
                // This is the only method in the class that uses Inf_clsBIHSPM_Svc, and its
                // failure log names that interface. It sends no input besides objPrincipal and the
                // hjalriria ID.
                objBIHSPM_Svc = (Inf_clsBIHSPM_Svc)clsServiceProxyFactory.Create<Inf_clsBIHSPM_Svc>();
                lngRes = objBIHSPM_Svc.m_strGetSpecordercateBySP(objPrincipal, out m_objSpecateVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsBIHSPM_Svc.m_strGetSpecordercateBySP)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objBIHSPM_Svc != null)
                {
                    objBIHSPM_Svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查找出GridView配置
        /// </summary>
        /// <param name="p_strGridViewID">GridView编号</param>
        /// <param name="p_dtbReulst">GridView配置</param>
        public long m_lngGetGridViewSeting(string p_strGridViewID, out System.Data.DataTable p_dtbReulst)
        {
            long lngRes = 0;
            // The settings table is handed back as the service built it. No column or row checks
            // happen here, and it stays null on failure.
            p_dtbReulst = null;
            Inf_clsBIHNoTransation objBIHNoTransation = null;
            try
            {
                objBIHNoTransation = (Inf_clsBIHNoTransation)clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                // p_strGridViewID selects which grid's settings come back. An unknown ID is not
                // caught here, so what comes back then depends on the service.
                lngRes = objBIHNoTransation.m_lngGetGridViewSeting(objPrincipal, p_strGridViewID, out p_dtbReulst, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsBIHNoTransation.m_lngGetGridViewSeting)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objBIHNoTransation != null)
                {
                    objBIHNoTransation = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查找出逻辑必须填写的配置
        /// </summary>
        /// <param name="p_strFormId">窗体编号</param>
        /// <param name="p_dnyControlsInfo">查找出逻辑必须填写的配置</param>
        public long m_lngGetFormControlsMustFill(string p_strFormId, out Dictionary<string, clsControlsInfoMustfill> p_dnyControlsInfo)
        {
            long lngRes = 0;
            // Null until the service fills it. A caller looking up a control by key must first
            // test the dictionary itself.
            p_dnyControlsInfo = null;
            Inf_clsBIHNoTransation objBIHNoTransation = null;
            try
            {
                objBIHNoTransation = (Inf_clsBIHNoTransation)clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                // This overload calls the service method spelled m_lngGetFormControlsMustFill,
                // while the two list-returning overloads below call m_lngGetFormCotrolsMustFill.
                // Each name must match the interface exactly for the code to compile.
                lngRes = objBIHNoTransation.m_lngGetFormControlsMustFill(objPrincipal, p_strFormId, out p_dnyControlsInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsBIHNoTransation.m_lngGetFormControlsMustFill)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objBIHNoTransation != null)
                {
                    objBIHNoTransation = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查找出逻辑必须填写的配置(多窗体一起查找,主要用于数据逻辑缓存)
        /// </summary>
        /// <param name="p_dtnFormInfo">form对象集合</param>
        /// <param name="p_lstControlInfo">控件集合</param>
        public long m_lngGetFormControlsMustFill(out Dictionary<string, string> p_dtnFormInfo, out List<clsControlsInfoMustfill> p_lstControlInfo)
        {
            long lngRes = 0;
            // Both outs start as null, so a failure leaves neither the form map nor the control
            // list filled.
            p_dtnFormInfo = null;
            p_lstControlInfo = null;
            Inf_clsBIHNoTransation objBIHNoTransation = null;
            try
            {
                objBIHNoTransation = (Inf_clsBIHNoTransation)clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                // No form ID is sent, so this call is not limited to one form. One round trip
                // returns a string-to-string map of forms and a flat list of control settings.
                lngRes = objBIHNoTransation.m_lngGetFormCotrolsMustFill(objPrincipal, out p_dtnFormInfo, out p_lstControlInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsBIHNoTransation.m_lngGetFormControlsMustFill)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objBIHNoTransation != null)
                {
                    objBIHNoTransation = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查找出逻辑必须填写的配置
        /// </summary>
        /// <param name="p_strFormId">窗体编号</param>
        /// <param name="p_lstControlInfo">查找出逻辑必须填写的配置</param>
        public long m_lngGetFormControlsMustFill(string p_strFormId, out List<clsControlsInfoMustfill> p_lstControlInfo)
        {
            long lngRes = 0;
            // Null on failure, like the other list overload, so an empty result and a failed call
            // can be told apart by checking for null.
            p_lstControlInfo = null;
            Inf_clsBIHNoTransation objBIHNoTransation = null;
            try
            {
                objBIHNoTransation = (Inf_clsBIHNoTransation)clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                // Same service method as the overload above but with a form ID, so one form's
                // settings come back as a list rather than the dictionary of the first overload.
                lngRes = objBIHNoTransation.m_lngGetFormCotrolsMustFill(objPrincipal, p_strFormId, out p_lstControlInfo , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsBIHNoTransation.m_lngGetFormControlsMustFill)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objBIHNoTransation != null)
                {
                    objBIHNoTransation = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 修改控件配置
        /// </summary>
        /// <param name="p_objControlsInfo">控件配置</param>
        public long m_lngUpdateControlsMustFillInfo(clsControlsInfoMustfill p_objControlsInfo)
        {
            long lngRes = 0;
            // Uses Inf_clsBIHCommonInfo_Svc, the interface that both write methods here go
            // through, rather than Inf_clsBIHNoTransation.
            Inf_clsBIHCommonInfo_Svc objBIHCommonInfo_Svc = null;
            try
            {
                objBIHCommonInfo_Svc = (Inf_clsBIHCommonInfo_Svc)clsServiceProxyFactory.Create<Inf_clsBIHCommonInfo_Svc>();
                // There is no out value here, so the result code is the only feedback from the
                // call. A null p_objControlsInfo is not checked and goes straight to the service.
                lngRes = objBIHCommonInfo_Svc.m_lngUpdateControlsMustFillInfo(objPrincipal, p_objControlsInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsBIHCommonInfo_Svc.m_lngUpdateControlsMustFillInfo)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objBIHCommonInfo_Svc != null)
                {
                    objBIHCommonInfo_Svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 新增控件配置信息
        /// </summary>
        public long m_lngInsertControlsMustFillInfo(clsControlsInfoMustfill p_objControlsInfo)
        {
            long lngRes = 0;
            // Built the same way as in the update method, with a fresh proxy for this single call.
            Inf_clsBIHCommonInfo_Svc objBIHCommonInfo_Svc = null;
            try
            {
                objBIHCommonInfo_Svc = (Inf_clsBIHCommonInfo_Svc)clsServiceProxyFactory.Create<Inf_clsBIHCommonInfo_Svc>();
                // Mirrors the update method on the same interface. Nothing here checks whether the
                // setting already exists, so handling of duplicates is left to the service.
                lngRes = objBIHCommonInfo_Svc.m_lngInsertControlsMustFillInfo(objPrincipal, p_objControlsInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsBIHCommonInfo_Svc.m_lngInsertControlsMustFillInfo)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objBIHCommonInfo_Svc != null)
                {
                    objBIHCommonInfo_Svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查找医嘱颜色配置
        /// </summary>
        /// <param name="p_objColorResultArr">颜色配置集合</param>
        public long m_lngGetOrderColorConfig(out clsOrderColorSetVO[] p_objColorResultArr)
        {
            long lngRes = 0;
            Inf_clsBIHCommonInfo_Svc objBIHCommonInfo_Svc = null;
            // Set after the proxy variable is declared, unlike most methods here, but still before
            // the try, which is all the compiler needs for an out parameter.
            p_objColorResultArr = null;
            try
            {
                objBIHCommonInfo_Svc = (Inf_clsBIHCommonInfo_Svc)clsServiceProxyFactory.Create<Inf_clsBIHCommonInfo_Svc>();
                // Takes no filter, so whatever color settings the service returns for the current
                // hjalriria come back in one array.
                lngRes = objBIHCommonInfo_Svc.m_lngGetOrderColorConfig(objPrincipal, out p_objColorResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsBIHCommonInfo_Svc.m_lngGetOrderColorConfig)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objBIHCommonInfo_Svc != null)
                {
                    objBIHCommonInfo_Svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取字典集合
        /// </summary>
        /// <param name="p_strDictKindID">字典类型</param>
        /// <param name="p_objDictArr">字典集合</param>
        public long m_lngGetDictSet(string p_strDictKindID, out clsAIDDICT_VO[] p_objDictArr)
        {
            long lngRes = 0;
            Inf_clsBIHNoTransation objBIHNoTransation = null;
            // Left null on failure, so a caller filling a list from it must check for null first.
            p_objDictArr = null;
            try
            {
                objBIHNoTransation = (Inf_clsBIHNoTransation)clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                // p_strDictKindID chooses which kind of dictionary entries come back as
                // clsAIDDICT_VO items. It is passed through without checks.
                lngRes = objBIHNoTransation.m_lngGetDictSet(objPrincipal, p_strDictKindID, out p_objDictArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsBIHCommonInfo_Svc.m_lngGetDictSet)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objBIHNoTransation != null)
                {
                    objBIHNoTransation = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 保存医嘱打印状态
        /// </summary>
        /// <param name="lstOrderId">医嘱ID集合</param>
        public long m_lngSaveOrderPrintStatus(List<string> lstOrderId)
        {
            // There is no out value, so the result code is all the caller learns about whether the
            // call went through.
            long lngRes = 0;
            Inf_clsBIHCommonInfo_Svc objBIHCommonInfo_Svc = null;
            try
            {
                // Even with an empty or null list the call still goes out, because this class does
                // no check before sending.
                objBIHCommonInfo_Svc = (Inf_clsBIHCommonInfo_Svc)clsServiceProxyFactory.Create<Inf_clsBIHCommonInfo_Svc>();
                // Unlike the other calls, this one takes no objPrincipal. Only the order IDs and
                // the hjalriria ID are sent.
                lngRes = objBIHCommonInfo_Svc.m_lngSaveOrderPrintStatus(lstOrderId , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsBIHCommonInfo_Svc.m_lngGetDictSet)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objBIHCommonInfo_Svc != null)
                {
                    objBIHCommonInfo_Svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取医保自负比例
        /// </summary>
        /// <param name="type">计价类型</param>
        /// <param name="strItemCode">计价码</param>
        public long m_lngGetSelfPaymentRatio(int type,string strItemCode,out System.Data.DataTable dtbSelfPaymentRatio)
        {
            long lngRes = 0;
            // The out table is null until the service fills it, so a failed lookup gives no table
            // rather than an empty one.
            dtbSelfPaymentRatio = null;
            Inf_clsBIHCommonInfo_Svc objBIHCommonInfo_Svc = null;
            try
            {
                // type and strItemCode are passed through unchanged, and the ratio rows come back
                // in dtbSelfPaymentRatio.
                objBIHCommonInfo_Svc = (Inf_clsBIHCommonInfo_Svc)clsServiceProxyFactory.Create<Inf_clsBIHCommonInfo_Svc>();
                // Here the hjalriria ID is the first argument and the out table is last, so this
                // call does not follow the usual order. No objPrincipal is passed.
                lngRes = objBIHCommonInfo_Svc.m_lngGetSelfPaymentRatio(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,type , strItemCode , out dtbSelfPaymentRatio);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsBIHCommonInfo_Svc.m_lngGetDictSet)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objBIHCommonInfo_Svc != null)
                {
                    objBIHCommonInfo_Svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取中医治疗方式及医保类型(treatment 非中医治疗；106 中医)
        /// </summary>
        /// <param name="registerID">住院登记ID</param>
        /// <param name="treatment">治疗方式</param>
        /// <param name="insClass">医保类型</param>
        public long m_lngGetInsTreatment(string registerID , out string treatment, out string insClass)
        {
            long lngRes = 0;
            // Unlike every other out value in this class, these two start as string.Empty and not
            // null. For example, if the proxy cannot be created, the caller gets a return of 0
            // with treatment and insClass both empty.
            treatment = string.Empty;
            insClass = string.Empty;
            Inf_clsBIHCommonInfo_Svc objBIHCommonInfo_Svc = null;
            try
            {
                // registerID is sent as is. An empty or null ID is not checked here and reaches
                // the service unchanged.
                objBIHCommonInfo_Svc = (Inf_clsBIHCommonInfo_Svc)clsServiceProxyFactory.Create<Inf_clsBIHCommonInfo_Svc>();
                // As in the self-pay ratio call, the hjalriria ID comes first and no objPrincipal
                // is sent. Both out values come back from a single service call.
                lngRes = objBIHCommonInfo_Svc.m_lngGetInsTreatment(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,registerID , out treatment, out insClass);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsBIHCommonInfo_Svc.m_lngGetDictSet)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objBIHCommonInfo_Svc != null)
                {
                    objBIHCommonInfo_Svc = null;
                }
            }
            // The return is the service's code when the call completed, or 0 when it threw, with
            // both strings then still empty.
            return lngRes;
        }
    }
}

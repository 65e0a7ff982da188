/*
 * Client-side helpers for the custom form module that forward requests to middle-tier services and
 * lazily load an element dictionary table. Each service method creates a proxy through
 * clsServiceProxyFactory, passes its arguments plus an id read from clsGlobalValueTool, and
 * returns the service's code. If anything throws, the message is written to the local log through
 * clsLogText and the method returns 0. The element table is loaded by reflection from an assembly
 * in the application's startup folder and kept in a static field that all callers share.
 */
using System;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using System.Windows.Forms;
using System.IO;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public class clsCFPublicMethod
    {
        #region 自字典库获取元素值片段，如常用词句
        private static DataTable s_dtbElement;
        public static DataTable m_dtbElement
        {
            get
            {
                // Loaded on the first read only. If the loading call leaves the table null, the
                // next read tries to load it again.
                if (s_dtbElement == null)
                {
                    // The assembly is found by file name in Application.StartupPath. The method is
                    // bound at run time through dynamic, so a missing assembly, type or method
                    // throws to whoever reads this property, because nothing here catches it.
                    System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Pub.DictionaryTool.Gui.dll");//载入程序集,并动态实例化
                    object objObj = asm.CreateInstance("jalmeDor.Pub.DictionaryTool.Gui.clsCaseElementDictDomain");//命名空间.类名称
                    ((dynamic)objObj).m_lngGetAllElementMain(out s_dtbElement);
                }
                return s_dtbElement;
            }
        }
        #endregion

        /// <summary>
        /// 业务层，获取表单记录数据
        /// </summary>
        /// <param name="p_strEmployeeID">当前操作用户</param>
        /// <param name="p_objContents">表单记录集</param>
        /// <returns></returns>
        public long m_lngGetSubmitFormsEmpCanSee(string p_strEmployeeID, out clsCustom_SubmitValue[] p_objContents)
        {
            // Set before the try, so the caller gets null if the proxy cannot be created or the
            // call throws before assigning the array.
            p_objContents = null;
            long m_lngRes = 0;
            Inf_clsCustomFormServ m_objServ = null;
            try
            {
                //调用webservice               
                m_objServ = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                // Every call is scoped to the hjalriria held in the global settings.
                m_lngRes = m_objServ.m_lngGetSubmitFormsEmpCanSee(p_strEmployeeID, out p_objContents, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + exp.Message);
            }
            finally
            {
                if (m_objServ != null) { m_objServ = null; }
            }
            return m_lngRes;
        }

        ///<summary>
        ///保存元素与模板数据
        ///</summary>	
        ///<param name="p_objElementValue">元素类</param>	
        ///<returns>
        ///>0:成功，-1：失败，调用出错，-2：更新个人模板失败</returns>
        public long m_lngSaveTemplateData(clsMinElementValues p_objElementValue)
        {
            long m_lngRes = 0;
            Inf_clsMinElementColServ2 m_objServ = null;
            try
            {
                //调用中间层
                m_objServ = clsServiceProxyFactory.Create<Inf_clsMinElementColServ2>();
                // The service's code is passed back unchanged. The documented meanings (>0
                // success, negative failures) come from the service.
                m_lngRes = m_objServ.m_lngSaveTemplateData(p_objElementValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return m_lngRes;
            }
            catch (Exception exp)
            {
                //保存本地日志
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsMinElementColServ2)操作异常，" + exp.Message);
                // When the call throws, the error is logged and 0 is returned.
                return 0;
            }
            finally
            {
                if (m_objServ != null) { m_objServ = null; }
            }
        }

        /// <summary>
        /// 业务层，读取表单模板记录
        /// </summary>
        /// <param name="p_objDataArr"></param>
        /// <returns></returns>
        public long m_lngGetAllForSeachRecords(out clsCustom_Data[] p_objDataArr)
        {
            // Null unless the service call assigns it. On an exception the method logs the error
            // and returns 0.
            p_objDataArr = null;
            long m_lngRes = 0;
            Inf_clsCustomFormServ m_objServ = null;
            try
            {
                //调用webservice               
                m_objServ = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                m_lngRes = m_objServ.m_lngGetAllForSeachRecords(out p_objDataArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + exp.Message);
            }
            finally
            {
                if (m_objServ != null) { m_objServ = null; }
            }
            return m_lngRes;
        }
    }
}

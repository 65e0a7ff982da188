using jalmeDor.Base.ValueObject.SystemModule;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// EMR 模块工具: 当前登录用户的 EMR 模块树 (s_objEMRModuleNode; null until an EMR module
    /// tree is loaded, which the screens that read it check for).
    /// </summary>
    public class clsEmrModuleTool
    {
        /// <summary>
        /// EMR 模块树根节点
        /// </summary>
        public static clsEmrModuleNode_VO s_objEMRModuleNode = null;

        /// <summary>
        /// EMR 菜单项单击：打开模块的表单 (m_ObjFormInfo)，按 DLL 名加载程序集，按名创建操作类 (m_StrOpraClassName，不区分大小写)
        /// 并调用其操作方法 (m_StrOpraMethodName，可带参数，如 "m_mthShow(1,2)"，参数按字符串传入)。失败只记日志。
        /// (119/128/131/088 按名调用；与 119 clsEmrModuleSettingController.m_mthOpenForm 同一做法)
        /// </summary>
        public void m_mthSetEmrMenuItemClick(clsEmrModule_VO p_objModule)
        {
            try
            {
                clsEmrFormInfo_VO objFormInfo = p_objModule.m_ObjFormInfo;
                string strDllPath = objFormInfo.m_StrDLLName;
                if (!System.IO.File.Exists(strDllPath))
                    strDllPath = System.Windows.Forms.Application.StartupPath + "\\" + objFormInfo.m_StrDLLName;
                System.Reflection.Assembly asmDll = System.Reflection.Assembly.LoadFrom(strDllPath);
                object objInstance = asmDll.CreateInstance(objFormInfo.m_StrOpraClassName, true);
                if (objInstance == null) throw new System.Exception("Create Instance Error: " + objFormInfo.m_StrOpraClassName);
                string strMethod = objFormInfo.m_StrOpraMethodName;
                object[] objParameters = null;
                System.Reflection.MethodInfo method;
                int intIndex = strMethod.IndexOf("(");
                if (intIndex != -1)
                {
                    objParameters = strMethod.Substring(intIndex + 1, strMethod.Length - intIndex - 2).Split(',');
                    method = objInstance.GetType().GetMethod(strMethod.Substring(0, intIndex));
                }
                else
                {
                    method = objInstance.GetType().GetMethod(strMethod, new System.Type[] { });
                }
                if (method == null) throw new System.Exception("Get Method Error: " + strMethod);
                method.Invoke(objInstance, objParameters);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("clsEmrModuleTool.m_mthSetEmrMenuItemClick: " + ex);
            }
        }
    }
}

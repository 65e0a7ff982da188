/*
 * Finds the print configuration for a form class name through a print-config service proxy, loads
 * an assembly, and creates an instance of the print tool type named in the first returned row. The
 * three overloads follow the same path: query, find the DLL, load it, check the type name, then
 * create the object. They differ only in where the DLL path comes from, which constructor
 * arguments are passed and whether the runtime type is returned. Each failed check shows an
 * information box and returns with the outputs still null. Exceptions are logged and not rethrown.
 */
using System;
using jalmeDor;
using System.Reflection;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.ValueObject.SystemModule;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using System.IO;

namespace jalmeDor.Emr.ModuleConfig.Gui
{
    /// <summary>
    /// Holds no state; each call creates its own service proxy and reads the hjalriria ID from
    /// global state, so calls are independent.
    /// </summary>
    public class clsAssemblyPrintToolCreater
    {
        public clsAssemblyPrintToolCreater()
        { }

        /// <summary>
        /// 获取打印类对象，不涉及数据权限
        /// </summary>
        public void m_mthGetPrintToolOjbect(string p_strTypeID, out object p_objPrintTool)
        {
            // The out value is set first so every early return hands the caller null; null is the
            // only failure signal because the method returns void.
            p_objPrintTool = null;
            Inf_clsPrintConfigServ objService = clsServiceProxyFactory.Create<Inf_clsPrintConfigServ>();
            clsEmrFormInfo_VO obj = new clsEmrFormInfo_VO();
            obj.m_StrFormClassName = p_strTypeID;
            // Passed by ref, so the service may replace it; the null check below covers that.
            DataTable lstModuleBaseInfo = new DataTable();
            // The query is scoped to the current hjalriria and matched by form class name.
            objService.m_lngGetModuleFormsByFormName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, obj, ref lstModuleBaseInfo);
            // Only the first row is used even if several match; an empty result returns silently
            // with no message box.
            if (lstModuleBaseInfo != null && lstModuleBaseInfo.Rows.Count > 0)
            {
                try
                {
                    // This overload always loads the fixed print DLL next to the executable and
                    // does not read the dllname_vchr column that the other overloads use.
                    string strFileDLL = Application.StartupPath + "\\Emr.Doctor.Spec.Print.dll";

                    if (string.IsNullOrEmpty(strFileDLL))
                    {
                        MessageBox.Show("从数据库中找不到打印类DLL，请管理员查看是否已经配置好本表单的打印（编码001）", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    Assembly assemblyTemp = Assembly.LoadFrom(strFileDLL);
                    if (assemblyTemp == null)
                    {
                        MessageBox.Show("从数据库中找不到打印类DLL，请管理员查看是否已经配置好本表单的打印（编码002）", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // The printtoolname column must hold a namespace-qualified type name in the
                    // loaded assembly.
                    if (string.IsNullOrEmpty(lstModuleBaseInfo.Rows[0]["printtoolname"].ToString()))
                    {
                        MessageBox.Show("从数据库中找不到打印类，请管理员查看是否已经配置好本表单的打印", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // Case is ignored when matching the type name, and p_strTypeID is passed as
                    // the single constructor argument, so the print class needs a constructor that
                    // accepts one string. Assembly.CreateInstance returns null when the type is
                    // not found, which the next check reports.
                    p_objPrintTool = assemblyTemp.CreateInstance(lstModuleBaseInfo.Rows[0]["printtoolname"].ToString(), true, BindingFlags.Default, null, new object[] { p_strTypeID }, null, null);
                    if (p_objPrintTool == null)
                    {
                        MessageBox.Show("从数据库中找不到打印类，请管理员查看是否已经配置好本表单的打印", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                catch (Exception er)////一般有异常，是没有对应的DLL。则返回null
                {
                    // The log result is not checked; the caller still receives null for the print
                    // tool.
                    clsLogText objLog = new clsLogText();
                    bool b = objLog.LogError(er);
                }
            }
        }

        /// <summary>
        /// 获取打印类对象
        /// </summary>
        public void m_mthGetPrintToolOjbect(string p_strTypeID, out object p_objPrintTool, out Type objType)
        {
            p_objPrintTool = null;
            objType = null;
            Inf_clsPrintConfigServ objService = clsServiceProxyFactory.Create<Inf_clsPrintConfigServ>();
            clsEmrFormInfo_VO obj = new clsEmrFormInfo_VO();

            obj.m_StrFormClassName = p_strTypeID;
            DataTable lstModuleBaseInfo = new DataTable();
            objService.m_lngGetModuleFormsByFormName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, obj, ref lstModuleBaseInfo);
            if (lstModuleBaseInfo != null && lstModuleBaseInfo.Rows.Count > 0)
            {
                try
                {
                    // The configured name is resolved by m_strGetValidPath, which returns null
                    // when no candidate file exists and so triggers the 001 message.
                    string strFileDLL = m_strGetValidPath(lstModuleBaseInfo.Rows[0]["dllname_vchr"].ToString());
                    if (string.IsNullOrEmpty(strFileDLL))
                    {
                        MessageBox.Show("从数据库中找不到打印类DLL，请管理员查看是否已经配置好本表单的打印（编码001）", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    Assembly assemblyTemp = Assembly.LoadFrom(strFileDLL);
                    if (assemblyTemp == null)
                    {
                        MessageBox.Show("从数据库中找不到打印类DLL，请管理员查看是否已经配置好本表单的打印（编码002）", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (string.IsNullOrEmpty(lstModuleBaseInfo.Rows[0]["printtoolname"].ToString()))
                    {
                        MessageBox.Show("从数据库中找不到打印类，请管理员查看是否已经配置好本表单的打印", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // This form uses the public parameterless constructor, so no form ID reaches
                    // the print class.
                    p_objPrintTool = assemblyTemp.CreateInstance(lstModuleBaseInfo.Rows[0]["printtoolname"].ToString(), true);
                    if (p_objPrintTool == null)
                    {
                        MessageBox.Show("从数据库中找不到打印类，请管理员查看是否已经配置好本表单的打印", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The runtime type lets the caller invoke members by reflection without
                    // referencing the print DLL at compile time.
                    objType = p_objPrintTool.GetType();
                }
                catch (Exception er)////一般有异常，是没有对应的DLL。则返回null
                {
                    clsLogText objLog = new clsLogText();
                    bool b = objLog.LogError(er);
                }
            }
        }

        /// <summary>
        /// 获取打印类对象
        /// </summary>
        public void m_mthGetPrintToolOjbect(string p_strTypeID, out object p_objPrintTool, object[] p_object, out Type objType)
        {
            p_objPrintTool = null;
            objType = null;
            Inf_clsPrintConfigServ objService = clsServiceProxyFactory.Create<Inf_clsPrintConfigServ>();
            clsEmrFormInfo_VO obj = new clsEmrFormInfo_VO();

            obj.m_StrFormClassName = p_strTypeID;
            DataTable lstModuleBaseInfo = new DataTable();
            objService.m_lngGetModuleFormsByFormName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, obj, ref lstModuleBaseInfo);
            if (lstModuleBaseInfo != null && lstModuleBaseInfo.Rows.Count > 0)
            {
                try
                {
                    string strFileDLL = m_strGetValidPath(lstModuleBaseInfo.Rows[0]["dllname_vchr"].ToString());
                    if (string.IsNullOrEmpty(strFileDLL))
                    {
                        MessageBox.Show("从数据库中找不到打印类DLL，请管理员查看是否已经配置好本表单的打印（编码001）", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    Assembly assemblyTemp = Assembly.LoadFrom(strFileDLL);
                    if (assemblyTemp == null)
                    {
                        MessageBox.Show("从数据库中找不到打印类DLL，请管理员查看是否已经配置好本表单的打印（编码002）", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (string.IsNullOrEmpty(lstModuleBaseInfo.Rows[0]["printtoolname"].ToString()))
                    {
                        MessageBox.Show("从数据库中找不到打印类，请管理员查看是否已经配置好本表单的打印", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // The caller's array becomes the constructor arguments, and the constructor is
                    // chosen by matching their count and types. A mismatch throws, and the
                    // exception is logged below.
                    p_objPrintTool = assemblyTemp.CreateInstance(lstModuleBaseInfo.Rows[0]["printtoolname"].ToString(), true, BindingFlags.Default, null, p_object, null, null);
                    if (p_objPrintTool == null)
                    {
                        MessageBox.Show("从数据库中找不到打印类，请管理员查看是否已经配置好本表单的打印", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    objType = p_objPrintTool.GetType();
                }
                catch (Exception er)////一般有异常，是没有对应的DLL。则返回null
                {
                    clsLogText objLog = new clsLogText();
                    bool b = objLog.LogError(er);
                }
            }
        }

        /// <summary>
        /// 判断文件是否存在，否则返回null
        /// </summary>
        private string m_strGetValidPath(string strPath)
        {
            // Tries three candidates in order and returns the first that exists, so an absolute or
            // already valid relative path wins immediately.
            string strNew = strPath;
            
            if (File.Exists(strNew)) return strNew;

            // A path starting with ".\\" resolves against the current working directory, which may
            // differ from the startup folder checked next.
            strNew = ".\\"+ strPath;
            if (File.Exists(strNew)) return strNew;

            // For example, "Print.dll" is tried as "Print.dll", then ".\\Print.dll", then
            // StartupPath + "\\Print.dll". A blank column value names only a directory in each
            // case, so File.Exists is false and null is returned.
            strNew = Application.StartupPath + "\\" + strPath;
            if (File.Exists(strNew)) return strNew;

            return null;
        }
    }
}

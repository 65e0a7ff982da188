/*
 * Loads an assembly file from the application's startup folder and creates an instance of the
 * named class from it with its default constructor, returning null when loading or creating fails
 * for one of the caught reasons, which is logged.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
namespace jalmeDor.Ana.Base.Utility
{
    public class clsInstanceFactory
    {
        public static object s_objCreateInstance(string p_strFileName, string p_strClass)
        {
            object obj = null;
            string sFullName = Application.StartupPath + "\\" + p_strFileName;
            try
            {
                Assembly objAssembly = Assembly.LoadFile(sFullName);
                // Gives null without throwing if the assembly has no type of that name.
                obj = objAssembly.CreateInstance(p_strClass);
            }
            catch (IOException e)
            {
                // A missing file is logged as the exception message followed by a line that
                // includes the full path.
                Pub.Utility.clsLogText objLogHelper = new Pub.Utility.clsLogText();
                objLogHelper.LogError(e.Message);
                string strMessage = string.Format("{0}丢失", sFullName);
                objLogHelper.LogError(strMessage);
            }
            catch (ArgumentNullException e1)
            {
                Pub.Utility.clsLogText objLogHelper = new Pub.Utility.clsLogText();
                objLogHelper.LogError(e1.Message);
                objLogHelper.LogError("参数值为空");
            }
            catch (MissingMethodException e1)
            {
                Pub.Utility.clsLogText objLogHelper = new Pub.Utility.clsLogText();
                objLogHelper.LogError(e1.Message);
            }
            return obj;
        }
    }
}

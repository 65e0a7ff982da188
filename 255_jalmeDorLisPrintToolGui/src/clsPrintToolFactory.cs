/*
 * Loads a print assembly from the application folder by file name and instantiates a named class
 * from it as one of two print interfaces. Both methods return null when the assembly or type
 * cannot be resolved.
 */
using System;

using System.Reflection;
using System.Windows.Forms;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    public class clsPrintToolFactory
    {
        public static infPrintRecord Create(string p_strPrintDLLName, string p_strPrintClassName)
        {
            Assembly l_clsAssembly = null;
            Type l_clsType = null;

            try
            {
                string l_strAppPath = System.AppDomain.CurrentDomain.BaseDirectory;
                // The name is appended directly to the base directory, so it is relative to the
                // application folder.
                l_strAppPath += p_strPrintDLLName;

                l_clsAssembly = System.Reflection.Assembly.LoadFrom(l_strAppPath);

                if (l_clsAssembly == null) 
                    return null;

                // Needs the namespace-qualified class name; it returns null rather than throwing
                // when absent.
                l_clsType = l_clsAssembly.GetType(p_strPrintClassName);

                object test = l_clsAssembly.CreateInstance(p_strPrintClassName);
                if (test == null)
                {
                    MessageBox.Show("null");
                }

                if (l_clsType == null) 
                    return null;
            }
            catch
            {
                return null;
            }

            // Construction and cast run outside the try, so a class without a parameterless
            // constructor or not implementing the interface throws to the caller.
            return (infPrintRecord)System.Activator.CreateInstance(l_clsType);
        }

        public static infPrintByDataWindow CreateDataWindow(string p_strPrintDLLName, string p_strPrintClassName)
        {
            Assembly l_clsAssembly = null;
            Type l_clsType = null;

            try
            {
                string l_strAppPath = System.AppDomain.CurrentDomain.BaseDirectory;
                l_strAppPath += p_strPrintDLLName;

                l_clsAssembly = System.Reflection.Assembly.LoadFrom(l_strAppPath);

                if (l_clsAssembly == null) 
                    return null;

                l_clsType = l_clsAssembly.GetType(p_strPrintClassName);

                if (l_clsType == null) 
                    return null;
            }
            catch
            {
                return null;
            }

            return (infPrintByDataWindow)System.Activator.CreateInstance(l_clsType);
        }
    }
}

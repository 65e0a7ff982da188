/*
 * Marks an interface with a DLL name and a class name; the local proxy forwards calls to that
 * interface to a COM invoker using those two values.
 */
using System;


namespace jalmeDor.Base.ObjectGenerator
{
    /// <summary>
    /// ComImport可以对接口做，表示对应的方法要调用com组件
    /// </summary>    
    [AttributeUsage(AttributeTargets.Interface)]
    public class ComImportAttribute : Attribute
    {
        public string Dll = string.Empty;
        public string Class = string.Empty;
        /// <summary>
        /// Both values are stored as given, and the proxy passes them on unchanged as the assembly
        /// and class arguments of the invoke call.
        /// </summary>
        public ComImportAttribute(string dll, string className)
        {
            Dll = dll;
            Class = className;
        }
    }
}

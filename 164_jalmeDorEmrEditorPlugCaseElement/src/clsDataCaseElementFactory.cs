/*
 * Loads the implementation assembly from the application's base directory on every call and
 * creates the named class by reflection, casting it to IDataCaseElement for the caller.
 */
using System;

using System.Reflection;
using jalmeDor.EmrEditor.Plug.CaseElement.DataInterface;

namespace jalmeDor.EmrEditor.Plug.CaseElement
{
    public class clsDataCaseElementFactory
    {
        public static IDataCaseElement m_GetDataCaseElement()
        {
            Assembly assem = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "\\jalmeDor.EmrEditor.Plug.CaseElement.DataInterfaceImpl.dll");
            return (IDataCaseElement)assem.CreateInstance("jalmeDor.EmrEditor.Plug.CaseElement.DataInterfaceImpl.clsCaseElementDataImpl");
        }
    }
}

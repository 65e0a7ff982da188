/*
 * Passes combo-box item reads and edits to a clsComboBoxDomain loaded at run time from
 * Emr.Base.Gui.dll, calling its methods by name through reflection. The loaded object is static:
 * the first constructor call creates it, and every later instance shares it. Each public method
 * packs its arguments into an object array and hands it to m_lngInvokeMethod, which returns the
 * target's long result.
 */
using jalmeDor;
using jalmeDor.Base.ValueObject;
using System.Reflection;
using jalmeDor.Ana.Base.Utility;

namespace jalmeDor.Ana.Control.Gui
{
    public class clsComboBoxDomain
    {
        /// <summary>
        /// Shared by all instances and never reset here, so later constructions reuse the first
        /// loaded object.
        /// </summary>
        static object objDomain;

        public clsComboBoxDomain()
        {
            if (objDomain == null)
            {
                objDomain = clsInstanceFactory.s_objCreateInstance("Emr.Base.Gui.dll", "jalmeDor.Emr.Base.Gui.clsComboBoxDomain");
            }
        }

        public long m_lngGetAllItem(string p_strDeptID, string p_strTypeID, string p_strItemID, out clsComboBoxValue[] p_objValueArr)
        {
            p_objValueArr = null;
            string strOprName = "m_lngGetAllItem";
            // p_objValueArr takes index 3 as a placeholder for the target method's out parameter.
            object[] parameter = new object[] { p_strDeptID, p_strTypeID, p_strItemID, p_objValueArr };

            long lngres = m_lngInvokeMethod(strOprName, ref parameter);

            // MethodInfo.Invoke writes out and ref values back into the argument array, so index 3
            // now holds the loaded method's array; if no method was found, it is still null.
            p_objValueArr = (clsComboBoxValue[])parameter[3];

            return lngres;
        }

        /// <summary>
        /// 方法功能：调用动态程序集中的方法
        /// </summary>
        /// <param name="strOprName"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        private long m_lngInvokeMethod(string strOprName, ref object[] parameters)
        {
            // GetMethod finds a public method by name only, and throws AmbiguousMatchException if
            // the loaded type has overloads with that name.
            MethodInfo method = objDomain.GetType().GetMethod(strOprName);
            long lngres = 0;
            // When no method of that name exists, nothing is invoked and 0 is returned.
            if (method != null)
            {
                // The target must return long for this cast to work; exceptions it throws arrive
                // wrapped in TargetInvocationException.
                lngres = (long)method.Invoke(objDomain, parameters);
            }
            return lngres;
        }

        /// <summary>
        /// 调用动态程序集中的方法
        /// </summary>
        /// <param name="p_objValue"></param>
        /// <returns></returns>
        public long m_lngAddItemToDB(clsComboBoxValue p_objValue)
        {
            string methodName = "m_lngAddItemToDB";
            object[] parameter = new object[] { p_objValue };

            return m_lngInvokeMethod(methodName, ref parameter);

        }

        /// <summary>
        /// 调用动态程序集中的方法
        /// </summary>
        /// <param name="p_objValue"></param>
        /// <returns></returns>
        public long m_lngDeleteItem(clsComboBoxValue p_objValue)
        {
            string methodName = "m_lngDeleteItem";
            object[] parameter = new object[] { p_objValue };

            return m_lngInvokeMethod(methodName, ref parameter);
        }

        /// <summary>
        /// 调用动态程序集中的方法
        /// </summary>
        /// <param name="p_objOldValue"></param>
        /// <param name="p_strNewItemContent"></param>
        /// <returns></returns>
        public long m_lngModifyItem(clsComboBoxValue p_objOldValue, string p_strNewItemContent)
        {
            string methodName = "m_lngModifyItem";
            object[] parameter = new object[] { p_objOldValue, p_strNewItemContent };

            return m_lngInvokeMethod(methodName, ref parameter);
        }
    }
}

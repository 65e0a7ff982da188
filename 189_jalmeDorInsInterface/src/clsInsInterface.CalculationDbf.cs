/*
 * Routes insurance charge calculation and DBF data creation by city code to a class loaded at run
 * time from a DLL in the application's startup folder. Both methods load Ins.VELVOLIX.Gui.dll,
 * create clsInsDGCSPublic with its parameterless constructor, and call it through dynamic binding,
 * so method names and signatures are checked only when the call runs. The outpatient (1) or
 * inpatient (2) flag picks which method is called. Results come back through return values and out
 * or ref arguments, and unmatched codes keep the default result.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.Interface
{
    public partial class clsInsInterface
    {
        /// <summary>
        /// 医保接口计算类
        /// </summary>
        /// <param name="strYBCity">医保城市</param>
        /// <param name="strPayType">费别代码</param>
        /// <param name="lstDGMzxmcsVoList">处方信息</param>
        /// <param name="objDgmzVariableVo">病人信息</param>
        /// <param name="objDgybta">费用信息</param>
        /// <param name="intMZZY">门诊1，住院2</param>
        /// <returns></returns>
        public long m_lngInsCPCharge(string strYBCity, string strPayType, List<clsDGMzxmcs_VO> lstDGMzxmcsVoList, clsDGMzVariable_VO objDgmzVariableVo, out clsDGYBThreeAmountVo objDgybta, int intMZZY)
        {
            // -1 is returned when the city code matches no case or the flag is neither 1 nor 2.
            long lngRes = -1;
            // Callers get a non-null object even when no branch runs; when a branch runs, the
            // loaded method's out argument replaces it.
            objDgybta = new clsDGYBThreeAmountVo();
            // An empty city code also matches no case below, so the method returns -1 for it.
            if (strYBCity == "" || strPayType == "")
            {
                lngRes = -1;
            }
            Assembly assbly;
            // Codes "002" and "010" run identical steps against the same loaded class.
            switch (strYBCity)
            {
                case "002":   // 大冶
                    object objVELVOLIX = null;
                    // If the DLL or type cannot be loaded, the exception is not caught here and
                    // goes to the caller.
                    assbly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.VELVOLIX.Gui.dll");
                    //获取程序集中的某个类
                    Type type = assbly.GetType("jalmeDor.Ins.VELVOLIX.clsInsDGCSPublic");
                    //调用类实例化对象，构造函数未带参数，如果带参数写入赋值即可。
                    objVELVOLIX = (System.Activator.CreateInstance(type));
                    if (intMZZY == 1) // 门诊医保计算
                    {
                        dynamic m_GetInfo = objVELVOLIX;
                        // The out argument is filled by the loaded method. If no matching method
                        // exists, a binder exception is thrown at run time.
                        lngRes = m_GetInfo.m_lngDGCPYBCharge(lstDGMzxmcsVoList, objDgmzVariableVo, out objDgybta);
                    }
                    if (intMZZY == 2)  // 住院医保计算
                    {
                        dynamic m_GetInfo = objVELVOLIX;
                        // The inpatient call takes only the patient information. The prescription
                        // list is not passed.
                        lngRes = m_GetInfo.m_lngDGCPYBCharge_ZY(objDgmzVariableVo, out objDgybta);
                    }
                    // Only the local reference is dropped. Releasing the object is left to garbage
                    // collection.
                    objVELVOLIX = null;
                    break;
                case "010":   // 黄石市城镇医保
                    object objVELVOLIX010 = null;
                    assbly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.VELVOLIX.Gui.dll");
                    //获取程序集中的某个类
                    Type type010 = assbly.GetType("jalmeDor.Ins.VELVOLIX.clsInsDGCSPublic");
                    //调用类实例化对象，构造函数未带参数，如果带参数写入赋值即可。
                    objVELVOLIX010 = (System.Activator.CreateInstance(type010));
                    if (intMZZY == 1) // 门诊医保计算
                    {
                        dynamic m_GetInfo = objVELVOLIX010;
                        lngRes = m_GetInfo.m_lngDGCPYBCharge(lstDGMzxmcsVoList, objDgmzVariableVo, out objDgybta);
                    }
                    if (intMZZY == 2)  // 住院医保计算
                    {
                        dynamic m_GetInfo = objVELVOLIX010;
                        lngRes = m_GetInfo.m_lngDGCPYBCharge_ZY(objDgmzVariableVo, out objDgybta);
                    }
                    objVELVOLIX010 = null;
                    break;
            }
            return lngRes;
        }

        /// <summary>
        /// 接口 读取数据
        /// </summary>
        /// <param name="strYBCity">医保城市</param>
        /// <param name="DbfName">返回文件名</param>
        /// <param name="Ybzh">医保证号</param>
        /// <param name="Zyh">住院号</param>
        /// <param name="objChargeItem"></param>
        /// <returns></returns>
        public bool m_blnCreateDBF(string strYBCity, string strPayType, string DbfName, string Ybzh, string Zyh, object objChargeItem, bool ShowMsg, int intMZZY)
        {
            // false is returned for any code other than "002", including "005" and an empty code.
            bool blnRes = false;
            if (strYBCity == "" || strPayType == "")
            {
                blnRes = false;
            }
            switch (strYBCity)
            {
                case "002":   // 大冶
                    object objVELVOLIX = null;
                    Assembly assbly;
                    assbly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.VELVOLIX.Gui.dll");
                    //获取程序集中的某个类
                    Type type = assbly.GetType("jalmeDor.Ins.VELVOLIX.clsInsDGCSPublic");
                    //调用类实例化对象，构造函数未带参数，如果带参数写入赋值即可。
                    objVELVOLIX = (System.Activator.CreateInstance(type));
                    if (intMZZY == 1) // 门诊医保计算
                    {
                        dynamic m_GetInfo1 = objVELVOLIX;
                        blnRes = m_GetInfo1.m_blnCreateDBFData(ref DbfName);
                    }
                    if (intMZZY == 2) // 住院医保计算
                    {
                        dynamic m_GetInfo1 = objVELVOLIX;
                         // objChargeItem must be a DataView, or the cast throws. ShowMsg is passed
                         // through unchanged.
                         blnRes = m_GetInfo1.m_blnCreateDBF(Ybzh, Zyh, (System.Data.DataView)objChargeItem, ShowMsg);
                    }
                    objVELVOLIX = null;
                    break;
                // "005" does nothing, so it returns false just like an unknown code.
                case "005":
                    break;
            }
            return blnRes;
        }
    }
}

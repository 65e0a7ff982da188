/*
 * Routes medical-insurance operations to per-region plug-in DLLs, chosen by a city code string.
 * Each public method compares the code and loads the matching assembly from the application's
 * startup folder with Assembly.LoadFrom. It then creates the named class and calls a method on it
 * through dynamic, so member names and signatures are checked only at run time. A new plug-in
 * object is created on every call and the reference is dropped afterwards, so this class keeps no
 * plug-in state between calls. The personal code and type put out by m_blnReadYbCard are the
 * inputs that m_blnGetYbPatInfo takes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Data;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.Interface
{
    public partial class clsInsInterface
    {
        /// <summary>
        /// 撤销医保结算
        /// </summary>
        /// <param name="strYBCity"></param>
        /// <param name="strYBLsh"></param>
        /// <param name="intMZZY">1门诊 2住院 ...</param>
        public int m_intCancal(string strYBCity, string strYBLsh, int intMZZY)
        {
            // The result stays -1 unless code "015" with intMZZY 1 reaches the plug-in. For
            // example, code "015" with intMZZY 2 loads the DLL but still returns -1.
            int m_int = -1;

            if (strYBCity == "015")//广西街结算
            {
                dynamic g_objYBObj;
                // CreateInstance gives null if the type name is not found in the assembly, and the
                // dynamic call below then fails at run time instead of at compile time.
                g_objYBObj = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GXJSYB.Gui.dll")
                    .CreateInstance("jalmeDor.Ins.GXJSYB.Gui.clsGXJSPublic");
                // For this code, only outpatient cancellation (1) is forwarded to the plug-in.
                if (intMZZY == 1)
                {
                    m_int = g_objYBObj.m_intMzCancal(strYBLsh);
                }
                // This drops the only reference to the plug-in object; nothing else in this class
                // keeps it.
                g_objYBObj = null;
            }

            return m_int;
        }

        /// <summary>
        /// 医保预初始化
        /// </summary>
        /// <param name="strYBCity"></param>
        /// <param name="intMZZY">1门诊 2住院 ...</param>
        public void m_mthInsInit(string strYBCity, int intMZZY)
        {
            if (strYBCity == "015")//广西街结算
            {
                dynamic g_objYBObj;
                g_objYBObj = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GXJSYB.Gui.dll")
                    .CreateInstance("jalmeDor.Ins.GXJSYB.Gui.clsGXJSPublic");

                // Only inpatient initialisation (2) reaches the plug-in. Any other value loads the
                // DLL and does nothing more.
                if (intMZZY == 2)
                {
                    g_objYBObj.m_mthInit_ZY();
                }
                g_objYBObj = null;

            }
        }

        /// <summary>
        /// 上传费用明细
        /// </summary>
        /// <param name="strYBCity"></param>
        /// <param name="strPayType"></param>
        /// <param name="objInsFeeDetail"></param>
        /// <param name="blnSuccess"></param>
        public void m_mthInsUploadDetail(string strYBCity, string strPayType, object objInsFeeDetail, int intMZZY, out bool blnSuccess)
        {
            // The out parameter has to be assigned on every path. False is what callers get when
            // the code is not "015" or intMZZY is not 2.
            blnSuccess = false;
            if (strYBCity == "015")//广西街结算
            {
                dynamic g_objYBObj;
                g_objYBObj = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GXJSYB.Gui.dll")
                    .CreateInstance("jalmeDor.Ins.GXJSYB.Gui.clsGXJSPublic");
                if (intMZZY == 2)
                {
                    // The cast throws InvalidCastException if objInsFeeDetail holds any other
                    // type, while null passes through as null. The plug-in writes blnSuccess
                    // directly through its own out parameter.
                    g_objYBObj.m_mthUpLoad(strPayType, (List<clsYBChargeDetail_VO>)objInsFeeDetail, out blnSuccess);
                }
                g_objYBObj = null;
            }
        }

        #region 医保验证和读卡函数

        /// <summary> 医保收费检查

        /// </summary>

        /// <param name="p_strYBCity">医保城市标识</param>

        /// <param name="intMZZY">1门诊 2住院 ...</param>

        /// <param name="p_strInvo">发票号</param>
        /// <param name="p_blnRes">检查结果</param>

        /// <returns>医保城市标识为空时返回-1</returns>
        public long m_blnInsYbIsNotReutrn(string p_strYBCity,int intMZZY, string p_strInvo, ref Boolean p_blnRes)
        {
            p_blnRes = false;
            // res is never reassigned, so the method returns -1 on every path. The outcome of the
            // check comes back only through p_blnRes, which starts as false.
            long res = -1;
            // An empty code returns early. A null code skips this test, matches no case below and
            // still returns -1.
            if (p_strYBCity == "")
                return -1;
                // The three codes map to three separate DLLs. "016" and "016CWD" both use a class
                // named clsSybPublic, but in different assemblies and namespaces.
                switch (p_strYBCity)
                {
                    case "016":
                        dynamic g_objSZYBObj;
                        g_objSZYBObj = Assembly.LoadFrom(Application.StartupPath + "\\Ins.SZSYB.Gui.dll")
                            .CreateInstance("jalmeDor.Ins.SZSYB.Gui.clsSybPublic");
                        p_blnRes = g_objSZYBObj.m_blnObdatixYbCharge(intMZZY, p_strInvo);
                        g_objSZYBObj = null;

                        break;
                    case "016XNH":
                        dynamic g_objSZXNHYBObj;
                        g_objSZXNHYBObj = Assembly.LoadFrom(Application.StartupPath + "\\Ins.SZXNHYB.Gui.dll")
                            .CreateInstance("jalmeDor.Ins.SZXNHYB.Gui.clsXnhYbPublic");
                        p_blnRes = g_objSZXNHYBObj.m_blnObdatixYbCharge(  intMZZY, p_strInvo);
                        g_objSZXNHYBObj = null;
                        break;
                    case "016CWD": //苏州吴中社保
                        dynamic g_objSZXNHYBObj2;
                        g_objSZXNHYBObj2 = Assembly.LoadFrom(Application.StartupPath + "\\Ins.SZSNEWYB.Gui.dll")
                            .CreateInstance("jalmeDor.Ins.SZSNEWYB.Gui.clsSybPublic");
                        p_blnRes = g_objSZXNHYBObj2.m_blnObdatixYbCharge(intMZZY, p_strInvo);
                        g_objSZXNHYBObj2 = null;
                        break;
                }
            return res;
        }

        /// <summary> 读取医保卡函数

        /// </summary> 
        /// <param name="p_strYBCity">医保城市标识</param>
        /// <param name="p_strShbzh">个人社保编码</param>
        /// <param name="p_intXzlb">医保类型</param>
        /// <returns>读卡成功返回true,失败返回false</returns>
        public Boolean m_blnReadYbCard(string p_strYBCity, out string p_strShbzh, out int p_intXzlb)
        {
            // These defaults cover unmatched or null codes. They also cover the "016" and "016XNH"
            // branches, which fill only p_strShbzh, so p_intXzlb stays 0 there.
            p_intXzlb = 0; p_strShbzh = ""; Boolean res = false;
            if (p_strYBCity == "")
                return res;
                switch (p_strYBCity)
                {
                    case "016":
                        dynamic g_objSZYBObj;
                        g_objSZYBObj = Assembly.LoadFrom(Application.StartupPath + "\\Ins.SZSYB.Gui.dll")
                            .CreateInstance("jalmeDor.Ins.SZSYB.Gui.clsSybPublic");
                        res = g_objSZYBObj.m_blnReadYbCard(out p_strShbzh);
                        g_objSZYBObj = null;
                        break;
                    case "016XNH":
                        dynamic g_objSZXNHYBObj;
                        g_objSZXNHYBObj = Assembly.LoadFrom(Application.StartupPath + "\\Ins.SZXNHYB.Gui.dll")
                            .CreateInstance("jalmeDor.Ins.SZXNHYB.Gui.clsXnhYbPublic");
                        res = g_objSZXNHYBObj.m_blnReadYbCard(out p_strShbzh);
                        g_objSZXNHYBObj = null;
                        break;
                    case "016CWD": //苏州吴中社保
                        dynamic g_objSZWZSBObj;
                        g_objSZWZSBObj = Assembly.LoadFrom(Application.StartupPath + "\\Ins.SZSNEWYB.Gui.dll")
                            .CreateInstance("jalmeDor.Ins.SZSNEWYB.Gui.clsSybPublic");
                        // Only this plug-in also returns the insurance type along with the
                        // social-security code.
                        res = g_objSZWZSBObj.m_blnReadYbCard(out p_strShbzh, out p_intXzlb);
                        g_objSZWZSBObj = null;
                        break;
                }
            return res;
        }

        /// <summary> 获取医保病人信息DataTable函数

        /// </summary>

        /// <param name="p_strYBCity">医保城市标识</param>
        /// <param name="strShbzh">个人社保编码</param>
        /// <param name="p_intXzlb">医保类型</param>
        /// <param name="p_objPatInfo">病人信息</param>

        /// <returns>获取成功返回true,失败返回false</returns>
        public Boolean m_blnGetYbPatInfo(string p_strYBCity, string strShbzh, int p_intXzlb, out DataTable p_objPatInfo)
        {
            // With an empty, null or unknown code, callers get false together with a null table.
            p_objPatInfo = null;
            bool res = false;
            if (p_strYBCity == "")
                return res;
            switch (p_strYBCity)
            {
                case "016":
                    dynamic g_objSZYBObj;
                    g_objSZYBObj = Assembly.LoadFrom(Application.StartupPath + "\\Ins.SZSYB.Gui.dll")
                        .CreateInstance("jalmeDor.Ins.SZSYB.Gui.clsSybPublic");
                    res = g_objSZYBObj.m_blnGetYbPatInfo(strShbzh, out p_objPatInfo);
                    g_objSZYBObj = null;
                    break;
                case "016XNH":
                    dynamic g_objSZXNHYBObj;
                    g_objSZXNHYBObj = Assembly.LoadFrom(Application.StartupPath + "\\Ins.SZXNHYB.Gui.dll")
                        .CreateInstance("jalmeDor.Ins.SZXNHYB.Gui.clsXnhYbPublic");
                    res = g_objSZXNHYBObj.m_blnGetYbPatInfo(strShbzh, out p_objPatInfo);
                    g_objSZXNHYBObj = null;
                    break;
                case "016CWD": //苏州吴中社保
                    dynamic g_objSZWZSBObj;
                    g_objSZWZSBObj = Assembly.LoadFrom(Application.StartupPath + "\\Ins.SZSNEWYB.Gui.dll")
                        .CreateInstance("jalmeDor.Ins.SZSNEWYB.Gui.clsSybPublic");
                    // Only the "016CWD" plug-in receives p_intXzlb. The other two branches do not
                    // pass it on, so the 0 that m_blnReadYbCard leaves for them has no effect
                    // here.
                    res = g_objSZWZSBObj.m_blnGetYbPatInfo(strShbzh, p_intXzlb, out p_objPatInfo);
                    g_objSZWZSBObj = null;
                    break;
            }
            return res;
        }
        #endregion

    }
}

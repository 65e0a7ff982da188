/*
 * Forwards medical-insurance calls, chosen by a region code string, to plug-in assemblies in the
 * application start-up folder. Each method loads the plug-in with Assembly.LoadFrom and creates
 * the named type through reflection. It then calls into that instance through dynamic binding, so
 * member names, overloads and return conversions are checked only at run time. A new plug-in
 * instance is created on every call, and the methods share no state. Where no branch matches, the
 * methods return their defaults: -1 for the long results, false for the item check, and nothing
 * happens for the open and close calls.
 */
using System.Windows.Forms;
using System.Reflection;
using jalmeDor;

namespace jalmeDor.Ins.Interface
{
    /// <summary>
    /// Insurance外部调用接口调用类
    /// </summary>
    public partial class clsInsInterface
    {
         /// <summary>
        /// 東莞社保門診退費調用接口
        /// </summary>
        /// <param name="p_strYBCity">醫保類型</param>
        /// <param name="p_strPayTypeID">輪換號</param>
        /// <param name="p_objCancelVO">退費VO</param>
        /// <param name="intMZZY">門住診類型</param>
         public long m_lngInsModifyCharge(string p_strYBCity, string p_strPayTypeID, jalmeDor.Ins.ValueObject.clsInsChargeCancel_VO p_objCancelVO, int intMZZY)
         {
             // -1 is returned whenever the region code is not "002" or intMZZY is neither 1 nor 2.
             long returnValue = -1;
             // Null is not caught here, but it also fails the "002" test below, so it too ends
             // with -1.
             if (p_strYBCity == "") return -1;
             if (p_strYBCity == "002")
             {
                 // The assembly loads before intMZZY is checked, so the DLL must be present even
                 // when no refund call follows. If the type name is not found, CreateInstance
                 // yields null and the dynamic call below throws.
                 dynamic dllObject = Assembly.LoadFrom(Application.StartupPath + "\\Ins.VELVOLIX.Gui.dll").CreateInstance("jalmeDor.Ins.VELVOLIX.clsInsDGCSPublic");
                 if (intMZZY == 1)
                 {
                     // intMZZY 1 is the outpatient path. It passes the original invoice number,
                     // the new invoice number and the employee number. The result is converted to
                     // long at run time.
                     returnValue = dllObject.m_lngDGCPYBModifyCharge_MZ(p_objCancelVO.m_strInvoiceNO, p_objCancelVO.m_strNewInvoiceNO, p_objCancelVO.m_strEmpNo);

                 }
                 else
                     if (intMZZY == 2)
                     {
                         // intMZZY 2 sends the same three fields to the inpatient method.
                         returnValue = dllObject.m_lngDGCPYBModifyCharge_ZY(p_objCancelVO.m_strInvoiceNO, p_objCancelVO.m_strNewInvoiceNO,p_objCancelVO.m_strEmpNo);
                     }
             }
             
             
             return returnValue;
         }
        

        #region 广州金保接口

        /// <summary>
        /// 广州金保在院患者门诊

        /// </summary>
        /// <param name="p_strYBCity">医保类型</param>.
        /// <param name="p_InsICDealVO">VO</param>
        /// <returns></returns>
         public long m_lngUpdateInsYBICMoney(string p_strYBCity, jalmeDor.Ins.ValueObject.clsInsYBICMoneyUpdate_VO p_InsICDealVO)
        {
            long returnValue = -1;
            
            // "008" is the only region handled; other codes return -1 without loading anything.
            if (p_strYBCity == "008")
            {
                dynamic dllObject = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GYYB.Gui.dll").CreateInstance("jalmeDor.Ins.GYYB.Gui.clsInsGYYBPublic");
                // The whole VO is passed on unchanged, and the plug-in's code is returned as is.
                returnValue = dllObject.m_lngUpdateTMICMoney(p_InsICDealVO);
            }
            return returnValue;
        }
        
        /// <summary>
        /// 按登记号医保试算
        /// </summary>
        /// <param name="p_strYBCity">医保地区</param>
        /// <param name="p_TrialVO">模拟医保VO</param>
        /// <param name="p_objYBChargeTmp">返回医保模拟结果VO</param>
        /// <param name="intMZZY">门、住院类型</param>
        /// <returns></returns>
        public long m_lngTrialBalanceByPatientRegID(string p_strYBCity, jalmeDor.Ins.ValueObject.clsInsTrailInfo_VO p_TrialVO, out jalmeDor.Ins.ValueObject.clsYBPatientChargeInfo_VO p_objYBChargeTmp, int intMZZY)
        {
            long returnValue = -1;

            // The out value must be assigned on every path. It stays null whenever the plug-in is
            // not called, including every intMZZY 1 request.
            p_objYBChargeTmp = null;

            // "005" and "008" differ only in assembly and type name. Any other code returns -1
            // with a null result.
            switch (p_strYBCity)
            {
                case "005":
                    dynamic dllObject = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GZYB.Gui.dll").CreateInstance("jalmeDor.Ins.GZYB.clsInsGZYBPublic");
                    // The outpatient branch is empty, so it returns -1 and a null result.
                    if (intMZZY == 1)
                    {

                    }
                    else
                        if (intMZZY == 2)
                        {
                            // Only the registration ID is taken from the trial VO; the plug-in
                            // fills the charge result through the out argument.
                            returnValue = dllObject.m_lngTrialBalanceByPatientRegID(p_TrialVO.m_strRegisterID, out p_objYBChargeTmp);
                        }
                    break;
                case "008":

                    // This needs its own variable name because all switch sections share one
                    // scope, and a second dllObject would not compile.
                    dynamic dllObject_008 = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GYYB.Gui.dll").CreateInstance("jalmeDor.Ins.GYYB.Gui.clsInsGYYBPublic");
                    if (intMZZY == 1)
                    {

                    }
                    else
                        if (intMZZY == 2)
                        {
                            returnValue = dllObject_008.m_lngTrialBalanceByPatientRegID(p_TrialVO.m_strRegisterID, out p_objYBChargeTmp);
                        }
                    break;
            }

            return returnValue;
        }
        /// <summary>
        /// 获取医保结算信息(广州珠海)
        /// </summary>
        /// <param name="strInov"></param>
        /// <param name="strRegID"></param>
        /// <param name="objRet"></param>
        /// <returns></returns> 

        public long m_lngGetYBChargeDetail_gy(string strInov, out string strRegID, out jalmeDor.Ins.ValueObject.clsGYYBChargeReturn_VO objRet)
        {
            // There is no region check here: this method always uses the GYYB plug-in, which
            // assigns both out values.
            dynamic dllObject = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GYYB.Gui.dll").CreateInstance("jalmeDor.Ins.GYYB.Gui.clsInsGYYBPublic");
            return dllObject.m_lngGetYBChargeDetail_gy(strInov,out strRegID,out objRet);
        }
        #endregion

        #region 广州市医保省接口KSJS

        /// <summary>
        /// 获取挂号信息(广州)
        /// </summary>
        /// <param name="p_SQLParm"></param>
        /// <param name="p_strIDCard"></param>
        /// <param name="p_strRYRQ"></param>
        /// <param name="p_objInsGZYBRegisterVO"></param>
        /// <returns></returns>
        public long m_lngGZYBGetRegisterInfo(string p_SQLParm, string p_strIDCard, string p_strRYRQ,  out jalmeDor.Ins.ValueObject.clsInsGZYBRegister_VO p_objInsGZYBRegisterVO)
        {
            // The same plug-in method name is used below. Here the third argument is a string, so
            // run-time binding picks the overload that takes the admission date string.
            dynamic dllObject = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GZYB.Gui.dll").CreateInstance("jalmeDor.Ins.GZYB.clsInsGZYBPublic");
            return dllObject.m_lngGetRegisterInfo(p_SQLParm, p_strIDCard, p_strRYRQ, out p_objInsGZYBRegisterVO);
        }
        /// <summary>
        /// 用于门诊挂号结算接口(广州)
        /// </summary>
        /// <param name="p_SQLParm"></param>
        /// <param name="p_strIDCard"></param>
        /// <param name="YBType"></param>
        /// <param name="p_objInsGZYBRegisterVO"></param>
        /// <returns></returns>
        public long m_lngGZYBMZGetRegisterInfo(string p_SQLParm, string p_strIDCard, int YBType, out jalmeDor.Ins.ValueObject.clsInsGZYBRegister_VO p_objInsGZYBRegisterVO)
        {
            dynamic dllObject = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GZYB.Gui.dll").CreateInstance("jalmeDor.Ins.GZYB.clsInsGZYBPublic");
            // The int YBType argument makes dynamic binding choose a different
            // m_lngGetRegisterInfo overload than the one above.
            return dllObject.m_lngGetRegisterInfo(p_SQLParm, p_strIDCard, YBType, out p_objInsGZYBRegisterVO);
        }

        #endregion

        /// <summary>
        /// 医保通用
        /// </summary>
        /// <param name="strYBCity">医保地区</param>
        /// <param name="intMZZY">门、住院类型</param>
        /// <param name="objCheckVO">医保检测VO</param>
        public bool m_blnInsCheckItem(string strYBCity,ValueObject.clsInsCheckItem_VO objCheckVO, int intMZZY)
        {
            // Stays false unless the region is "015" and intMZZY is 1.
            bool blnRet = false;

            if (strYBCity == "015")
            {
                dynamic dllObject = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GXJSYB.Gui.dll").CreateInstance("jalmeDor.Ins.GXJSYB.Gui.clsGXJSPublic");

                if (intMZZY == 1)
                {
                    // Only the item code and name from the VO reach the plug-in, and its result is
                    // converted to bool at run time.
                    blnRet = dllObject.m_blnXAYB_CheckItem(objCheckVO.strItemCode, objCheckVO.strItemName);
                }
                else
                {

                }
            }

            return blnRet;
        }

        /// <summary>
        ///  关闭医保接口的数据库（广州医保接口要求的）
        /// </summary>
        public void m_mthCloseDB(string strYBCity, int intMZZY)
        {
            // This acts only for region "015" with intMZZY 1; every other combination does
            // nothing, and the plug-in's return value is discarded.
            if (strYBCity == "015")
            {
                dynamic dllObject = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GXJSYB.Gui.dll").CreateInstance("jalmeDor.Ins.GXJSYB.Gui.clsGXJSPublic");

                if (intMZZY == 1)
                {
                    dllObject.m_lngCloseDB();
                }
                else
                {
                }
            }
        }

        /// <summary>
        ///  打开医保接口的数据库（广州医保接口要求的）
        /// </summary>
        public void m_mthOpenDB(string strYBCity, int intMZZY)
        {
            // This mirrors m_mthCloseDB, with the same "015" outpatient condition and the same
            // plug-in type.
            if (strYBCity == "015")
            {
                dynamic dllObject = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GXJSYB.Gui.dll").CreateInstance("jalmeDor.Ins.GXJSYB.Gui.clsGXJSPublic");

                if (intMZZY == 1)
                {
                    // The code returned by the plug-in is discarded, so the caller cannot see the
                    // outcome of the open.
                    dllObject.m_lngOpenDB();
                }
                else
                {
                }
            }
        }

    }
}

/*
 * Undoes an insurance charge settlement by passing a cancel request to a region-specific insurance
 * module chosen at run time. The region code selects a DLL in the application's startup folder;
 * the named type in it is created by reflection, and its cancel routine is called through dynamic
 * binding, so method names and arguments are checked only when the call runs. The intMZZY flag
 * chooses between the _MZ and _ZY style routines. The result starts at -1 and changes only where a
 * branch assigns it.
 */
using System.Windows.Forms;
using System.Linq;
using System.Reflection;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.Global.Info;
using System;
namespace jalmeDor.Ins.Interface
{
    public partial class clsInsInterface
    {
        #region 销账撤销
        /// <summary>
        /// Returns the cancel routine's own result where a branch stores one, 1 for the region
        /// "005" branches, and -1 otherwise. Exceptions from loading the DLL, creating the type or
        /// the dynamic call are not caught here, so they reach the caller.
        /// </summary>
        public long m_lngInsChargeCancel(string p_strYBCity, string p_strPayTypeID, clsInsChargeCancel_VO p_objCancelVO, int intMZZY)
        {
            long lngRes = -1;

            // Only the empty string is rejected here; a null code fails this test but matches no
            // case in the switch, so it also ends with -1, after the parameter lookup below has
            // run.
            if (p_strYBCity == "")
            {
                return -1;
            }
             
            dynamic objINS = null;
            string[] strYBPayType;
            // The system parameter "2000" is read as a ';'-separated list of pay type IDs and is
            // used only by the "025" case. For example, "A;B" gives {"A","B"}, and only a pay type
            // equal to one of these entries takes the province module.
            strYBPayType = clsGlobalParameterSettingTool.s_strGetSysParameterValue("2000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(';');
            // Each case loads its DLL by file name with Assembly.LoadFrom and creates the type by
            // its full name. If CreateInstance returns null, the first dynamic call on objINS
            // throws. A code with no case leaves the result at -1.
            switch (p_strYBCity)
            {
                case "001":
                    objINS = Assembly.LoadFrom(Application.StartupPath + @"\Ins.ZENVIVAN.Gui.dll").CreateInstance("jalmeDor.Ins.ZENVIVAN.Gui.clsInsZENVIVANPublic");
                    // When intMZZY is 1 nothing is called, so this region returns -1 for it; only
                    // 2 runs the _ZY cancel, keyed by m_strZyh.
                    if (intMZZY == 1)
                    {

                    }
                    else if (intMZZY == 2)
                    {
                        lngRes = objINS.m_lngZENVIVANCancelCharge_ZY(p_objCancelVO.m_strZyh);
                    }
                    objINS = null;
                    break;
                case "002":
                    objINS = Assembly.LoadFrom(Application.StartupPath + @"\Ins.VELVOLIX.Gui.dll").CreateInstance("jalmeDor.Ins.VELVOLIX.clsInsDGCSPublic");

                    // Both routines receive the invoice number and employee number; an intMZZY
                    // other than 1 or 2 creates the object but calls nothing.
                    if (intMZZY == 1)
                    {
                        lngRes = objINS.m_lngDGCPYBCancelCharge_MZ(p_objCancelVO.m_strInvoiceNO, p_objCancelVO.m_strEmpNo);
                        objINS = null;
                    }
                    else if (intMZZY == 2)
                    {
                        lngRes = objINS.m_lngDGCPYBCancelCharge_ZY(p_objCancelVO.m_strInvoiceNO, p_objCancelVO.m_strEmpNo);
                        objINS = null;
                    }
                    break;
                case "005":
                    // If either setting "0333" or "9130" equals "2", the GZYBProjectApi module is
                    // loaded; otherwise the GZYB module is used. Both branches make the same calls
                    // with the same arguments and differ only in the DLL and type.
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0333", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2"
                        ||clsGlobalParameterSettingTool.s_strGetSysSettingValue("9130", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2")//新接口
                    {
                        objINS = Assembly.LoadFrom(Application.StartupPath + @"\Ins.GZYBProjectApi.Gui.dll").CreateInstance("jalmeDor.Ins.GZYBProjectApi.Gui.clsInsGZYBPublic");
                        if (intMZZY == 1)
                        {
                            ////调用医保公共程序
                            objINS.m_mthInsChargeCancel(p_strPayTypeID, p_objCancelVO);
                            objINS = null;
                            // The routine's return value is not read; reaching this line sets the
                            // result to 1.
                            lngRes = 1;
                           
                        }
                        else if (intMZZY == 2)
                        {
                            objINS.m_mthInsChargeCancel_ZY(p_objCancelVO.m_strZyh);
                            objINS = null;
                            lngRes = 1;
                        }
                    }
                    else//老接口
                    {
                        objINS = Assembly.LoadFrom(Application.StartupPath + @"\Ins.GZYB.Gui.dll").CreateInstance("jalmeDor.Ins.GZYB.clsInsGZYBPublic");
                        if (intMZZY == 1)
                        {
                            ////调用医保公共程序
                            objINS.m_mthInsChargeCancel(p_strPayTypeID, p_objCancelVO);
                            objINS = null;
                            lngRes = 1;

                        }
                        else if (intMZZY == 2)
                        {
                            objINS.m_mthInsChargeCancel_ZY(p_objCancelVO.m_strZyh);
                            objINS = null;
                            lngRes = 1;
                        }
                    }
                    break;
                case "008":
                    objINS = Assembly.LoadFrom(Application.StartupPath + @"\Ins.GYYB.Gui.dll").CreateInstance("jalmeDor.Ins.GYYB.Gui.clsInsGYYBPublic");
                    if (intMZZY == 1)
                    {
                        // The _MZ routine takes just the invoice number, while the _ZY routine
                        // below receives the whole cancel VO.
                        lngRes = objINS.m_lngInsChargeCancel_MZ(p_objCancelVO.m_strInvoiceNO);
                        objINS = null;
                    }
                    else if (intMZZY == 2)
                    {
                        lngRes = objINS.m_lngInsChargeCancel_ZY(p_objCancelVO);
                        objINS = null;
                    }
                    break;
                case "015":
                    objINS = Assembly.LoadFrom(Application.StartupPath + @"\Ins.GXJSYB.Gui.dll").CreateInstance("jalmeDor.Ins.GXJSYB.Gui.clsGXJSPublic");

                    if (intMZZY == 1)
                    {

                    }
                    else if (intMZZY == 2)
                    {
                        // The refund call's result is not stored, so this case returns -1 even
                        // after the refund runs. An intMZZY of 1 calls nothing.
                        objINS.m_mthYBRefundment(p_strPayTypeID, p_objCancelVO.m_strChargeNO);
                    }
                    objINS = null;
                    break;
                case "016"://深圳市
                    objINS = Assembly.LoadFrom(Application.StartupPath + @"\Ins.SZSYB.Gui.dll").CreateInstance("jalmeDor.Ins.SZSYB.Gui.clsSybPublic");
                    // The three "016" variants differ only in DLL and type. Each passes intMZZY
                    // through to one routine together with m_intOpType and
                    // m_blnIsRegisterYbCharge, and none of them sets the result, so each returns
                    // -1.
                    objINS.m_mthCancelCharge(p_objCancelVO.m_strInvoiceNO, intMZZY, p_objCancelVO.m_intOpType, p_objCancelVO.m_blnIsRegisterYbCharge);
                    objINS = null;
                    break;
                case "016XNH"://深圳市
                    objINS = Assembly.LoadFrom(Application.StartupPath + @"\Ins.SZXNHYB.Gui.dll").CreateInstance("jalmeDor.Ins.SZXNHYB.Gui.clsXnhYbPublic");
                    objINS.m_mthCancelCharge(p_objCancelVO.m_strInvoiceNO, intMZZY, p_objCancelVO.m_intOpType, p_objCancelVO.m_blnIsRegisterYbCharge);
                    objINS = null;
                    break;
                case "016CWD"://深圳市
                    objINS = Assembly.LoadFrom(Application.StartupPath + @"\Ins.SZSNEWYB.Gui.dll").CreateInstance("jalmeDor.Ins.SZSNEWYB.Gui.clsSybPublic");
                    objINS.m_mthCancelCharge(p_objCancelVO.m_strInvoiceNO, intMZZY, p_objCancelVO.m_intOpType, p_objCancelVO.m_blnIsRegisterYbCharge);
                    objINS = null;
                    break;
                case "010":
                    // Loads the same DLL and type as case "002" and makes the same calls.
                    objINS = Assembly.LoadFrom(Application.StartupPath + @"\Ins.VELVOLIX.Gui.dll").CreateInstance("jalmeDor.Ins.VELVOLIX.clsInsDGCSPublic");

                    if (intMZZY == 1)
                    {
                        lngRes = objINS.m_lngDGCPYBCancelCharge_MZ(p_objCancelVO.m_strInvoiceNO, p_objCancelVO.m_strEmpNo);
                        objINS = null;
                    }
                    else if (intMZZY == 2)
                    {
                        lngRes = objINS.m_lngDGCPYBCancelCharge_ZY(p_objCancelVO.m_strInvoiceNO, p_objCancelVO.m_strEmpNo);
                        objINS = null;
                    }
                    break;
                case "024":
                    objINS = Assembly.LoadFrom(Application.StartupPath + @"\Ins.BRIRALIA.Gui.dll").CreateInstance("jalmeDor.Ins.BRIRALIA.Gui.clsInsBRIRALIAPublic");

                    // Only intMZZY 1 is handled for this region; any other value returns -1.
                    if (intMZZY == 1)
                    {
                        lngRes = objINS.m_lngInsChargeBack_MZ(p_objCancelVO);
                    }
                    objINS = null;
                    break;
                case "022":
                    objINS = Assembly.LoadFrom(Application.StartupPath + @"\Ins.GALLAREL.Gui.dll").CreateInstance("jalmeDor.Ins.GALLAREL.Gui.clsInsZHYBPublic");

                    // Outpatient (1) is not handled for this region and returns -1; the inpatient
                    // routine runs for every other value.
                    if (intMZZY != 1)
                    {
                        lngRes = objINS.m_lngZHKHYBCancelCharge_ZY(p_objCancelVO.m_strInvoiceNO, p_objCancelVO.m_strEmpNo);
                    }

                    objINS = null;
                    break;
                case "025": //广州市医疗保险（省级、越秀区）
                    // The pay type decides the module. A listed pay type goes to the province
                    // module, whose call sets no result, so that path returns -1. Any other pay
                    // type goes to the GALRETIA module.
                    if (strYBPayType.Contains(p_strPayTypeID))
                    {
                        objINS = Assembly.LoadFrom(Application.StartupPath + @"\Ins.GZYBProvince.Gui.dll").CreateInstance("jalmeDor.Ins.GZYBProvince.Gui.clsInsGZYBPublic");
                        ////调用医保公共程序
                        objINS.m_mthInsChargeCancel(p_strPayTypeID, p_objCancelVO);
                        objINS = null;
                    }
                    else
                    {
                        objINS = Assembly.LoadFrom(Application.StartupPath + @"\Ins.GALRETIA.Gui.dll").CreateInstance("jalmeDor.Ins.GALRETIA.Gui.clsYBPublic");
                        if (intMZZY == 1)
                        {
                            // The _MZ cancel is keyed by m_strChargeNO, but the _ZY call below
                            // uses m_strInvoiceNO. Every intMZZY value other than 1 takes the _ZY
                            // path.
                            lngRes = objINS.m_lngCancelCharge_MZ(p_objCancelVO.m_strChargeNO, p_objCancelVO.m_strEmpNo);
                        }
                        else
                        {
                            lngRes = objINS.m_lngCancelCharge_ZY(p_objCancelVO.m_strInvoiceNO, p_objCancelVO.m_strEmpNo);
                        }
                    }
                    objINS = null;
                    break;
                case "007":
                case "027": //广州市医疗保险（天河区）
                    // Codes "007" and "027" share this branch and the province module used by
                    // "025". The result is not set, so both return -1.
                    objINS = Assembly.LoadFrom(Application.StartupPath + @"\Ins.GZYBProvince.Gui.dll").CreateInstance("jalmeDor.Ins.GZYBProvince.Gui.clsInsGZYBPublic");
                    ////调用医保公共程序
                    objINS.m_mthInsChargeCancel(p_strPayTypeID, p_objCancelVO);
                    objINS = null;
                    break;
                case "028"://江阴苏州市医保
                    // The "028" and "020" cases pass the pay type and the whole VO to
                    // m_mthInsChargeCancel, just as the province module does. They leave the
                    // result at -1.
                    objINS = Assembly.LoadFrom(Application.StartupPath + @"\Ins.JYYLYB.Gui.dll").CreateInstance("jalmeDor.Ins.JYYLYB.Gui.clsInsJYYLYBPublic");
                    ////调用医保公共程序
                    objINS.m_mthInsChargeCancel(p_strPayTypeID, p_objCancelVO);
                    objINS = null;
                    break;
                case "020"://(济南) 
                    objINS = Assembly.LoadFrom(Application.StartupPath + @"\Ins.SDJNYB.Gui.dll").CreateInstance("jalmeDor.Ins.SDJNYB.Gui.clsInsSDJNYBPublic");
                    objINS.m_mthInsChargeCancel(p_strPayTypeID, p_objCancelVO);
                    objINS = null;
                    break;
            }
            // -1 here can mean an empty or unknown region, an unhandled intMZZY, or a branch that
            // never stores a result, so callers cannot tell from -1 alone whether a cancel routine
            // ran.
            return lngRes;
        }
        #endregion
    }
}

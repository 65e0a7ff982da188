/*
 * Settles an insurance charge by choosing a regional insurance module from strYBCity. It loads
 * that module's DLL from the application startup folder at run time, creates its public class by
 * name, and calls the class's settlement method through dynamic binding. intMZZY picks the method
 * within a module, and p_objInsChargeFee is cast to the type that method expects, so the caller
 * must pass a fee object that matches both the region and the visit type. For some regions the pay
 * type is also checked against semicolon-separated system parameters to choose between two
 * modules. The module's result code is returned and the return VO comes back through its out
 * argument; when no case or visit type matches, the method returns -1 with an empty return VO, and
 * nothing is caught, so load, cast and binding errors reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Ins.ValueObject;
using System.Collections;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ins.Interface
{
    public partial class clsInsInterface
    {

        /// <summary>
        /// 医保结算
        /// </summary>
        /// <param name="strYBCity">医保城市</param>
        /// <param name="strPayType">支付方式</param>
        /// <param name="p_objInsPatientVO">医保病人信息VO</param>
        /// <param name="p_objInsOutChargeVO">结算参数</param>
        /// <param name="p_objInsChargeFee">结算费用(1)门诊:人集合[clsInsCharge_VO] (2)住院:DataTable</param>
        /// <param name="p_objInsChargeRetrunVO">门诊/住院结算返回值</param>
        /// <param name="intMZZY">门诊或住院(1)门诊 (2)住院 (3)体检</param>
        /// <returns></returns>
        public long m_lngInsCharge(String strYBCity, string strPayType, clsInsPatient_VO p_objInsPatientVO, clsInsOutCharge_VO p_objInsOutChargeVO, object p_objInsChargeFee, ref clsInsChargeReturn_VO p_objInsChargeRetrunVO,Int32 intMZZY)
        {
            // The starting value -1 is what the method returns when no region case or visit type
            // below assigns a module result.
            Int64 m_lngRes = -1;
            // A new VO is assigned first so the caller gets a non-null object even when no module
            // runs; each module call below replaces it through its out argument.
            p_objInsChargeRetrunVO = new clsInsChargeReturn_VO();


            // m_lngRes is already -1 here and the switch still runs afterwards. An empty strYBCity
            // matches no case and so returns -1, while an empty strPayType with a known region
            // still reaches that region's module.
            if (strYBCity == "" || strPayType == "")
            {
                m_lngRes =  -1;
            }
            

            // Parameter "2000" is read and split on every call; cases "007" and "025" test against
            // it. Split(';') turns "11;12" into {"11","12"} and Contains needs an exact match, so
            // pay type "12" is listed and "1" is not. An empty parameter gives {""}, which holds
            // no non-empty pay type.
            string[] strPayTypes = clsGlobalParameterSettingTool.s_strGetSysParameterValue("2000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(';');
            // Each case loads its module with Assembly.LoadFrom and creates the class with
            // CreateInstance from its full type name. A missing DLL makes LoadFrom throw, and a
            // type name not found in the assembly makes CreateInstance return null, so the dynamic
            // call that follows fails at run time rather than at compile time.
            switch (strYBCity)
            {
                case "001"://FS
                    Assembly asmFSCommon;
                    dynamic m_objInsZENVIVANPublic;
                    // Outpatient settlement (intMZZY 1) gets the fee as an ArrayList and inpatient
                    // (2) as a DataTable; any other intMZZY leaves the result at -1 for this
                    // region.
                    asmFSCommon = Assembly.LoadFrom(Application.StartupPath + "\\Ins.ZENVIVAN.Gui.dll");
                    m_objInsZENVIVANPublic = asmFSCommon.CreateInstance("jalmeDor.Ins.ZENVIVAN.Gui.clsInsZENVIVANPublic");
                    if (intMZZY == 1) //门诊结算
                    {
                        // With a dynamic receiver the method is bound at run time by name and
                        // argument types, so a changed signature in the module shows up only when
                        // this line runs.
                        m_lngRes = m_objInsZENVIVANPublic.m_lngInsYBCharge_MZ(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    else if (intMZZY == 2) //住院结算
                    {
                        m_lngRes = m_objInsZENVIVANPublic.m_lngInsYBCharge_ZY(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (DataTable)p_objInsChargeFee,  out p_objInsChargeRetrunVO);
                    }
                    // Clearing the reference releases only this object; an assembly loaded with
                    // LoadFrom stays loaded for the rest of the process.
                    m_objInsZENVIVANPublic = null;
                    break;
                case "002"://DGGDS
                    Assembly asmDGCS;
                    dynamic m_objInsVELVOLIXPublic;
                    asmDGCS = Assembly.LoadFrom(Application.StartupPath + "\\Ins.VELVOLIX.Gui.dll");
                    // The type name here has no ".Gui" segment although the DLL name has one;
                    // CreateInstance needs the exact full name defined in that assembly.
                    m_objInsVELVOLIXPublic = asmDGCS.CreateInstance("jalmeDor.Ins.VELVOLIX.clsInsDGCSPublic");
                    if (intMZZY == 1) //门诊结算
                    {
                        // No pay type is passed to this module's outpatient method.
                        m_lngRes = m_objInsVELVOLIXPublic.m_lngVELVOLIXCharge(p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    else if (intMZZY == 2) //住院结算
                    {
                        // For region "002" the inpatient fee is cast to DataView, not DataTable,
                        // so passing a DataTable here throws InvalidCastException.
                        m_lngRes = m_objInsVELVOLIXPublic.m_lngVELVOLIXCharge_ZY(p_objInsPatientVO, p_objInsOutChargeVO, (DataView)p_objInsChargeFee,  out p_objInsChargeRetrunVO);

                    }
                    m_objInsVELVOLIXPublic = null;
                    break;
                case "005"://GZYB
                    // Either setting "0333" or "9130" equal to "2" sends region "005" to the
                    // GZYBProjectApi module. Both are read with s_strGetSysSettingValue, not the
                    // s_strGetSysParameterValue used for the pay-type lists elsewhere.
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0333", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2" ||
                        clsGlobalParameterSettingTool.s_strGetSysSettingValue("9130", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2" )
                    {
                        dynamic m_objInsGZYBProjectApiPublic;
                        // asmFSCommon is declared in case "001", but all sections of a switch
                        // share one scope, so it can be assigned here even when case "001" never
                        // ran.
                        asmFSCommon = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GZYBProjectApi.Gui.dll");
                        m_objInsGZYBProjectApiPublic = asmFSCommon.CreateInstance("jalmeDor.Ins.GZYBProjectApi.Gui.clsInsGZYBPublic");
                        if (intMZZY == 1) //门诊结算
                        {
                            m_lngRes = m_objInsGZYBProjectApiPublic.m_lngInsGZYBCharge_MZ(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                        }
                        else if (intMZZY == 2) //住院结算
                        {
                            m_lngRes = m_objInsGZYBProjectApiPublic.m_lngInsGZYBCharge_ZY(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (DataTable)p_objInsChargeFee, out p_objInsChargeRetrunVO);

                        }
                        m_objInsGZYBProjectApiPublic = null;
                        // This break ends the case inside the if block, so the GZYB module below
                        // is loaded only when neither setting is "2".
                        break;
                    }

                    dynamic m_objInsGZYBCommon;
                    // The fallback for region "005" is the GZYB module, called with the same
                    // method names and argument order as the GZYBProjectApi branch above.
                    m_objInsGZYBCommon = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GZYB.Gui.dll").CreateInstance("jalmeDor.Ins.GZYB.clsInsGZYBPublic");
                    if (intMZZY == 1) //门诊结算
                    {
                        m_lngRes = m_objInsGZYBCommon.m_lngInsGZYBCharge_MZ(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    else if (intMZZY == 2) //住院结算
                    {
                        m_lngRes = m_objInsGZYBCommon.m_lngInsGZYBCharge_ZY(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (DataTable)p_objInsChargeFee, out p_objInsChargeRetrunVO);

                    }
                    m_objInsGZYBCommon = null;
                    break;
                case "007":
                    Assembly asmGZYB;
                    dynamic m_objInsGZYBPublic;

                    // Pay types listed in parameter "2000" go to the provincial module. All others
                    // fall through to the shared RENLERA module below.
                    if (strPayTypes.Contains(strPayType))
                    {
                        // The assembly is loaded before intMZZY is checked, but the class is
                        // created inside each branch. An intMZZY other than 1 or 2 therefore loads
                        // the DLL without creating or calling anything.
                        asmGZYB = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GZYBProvince.Gui.dll");
                        if (intMZZY == 1) //门诊结算
                        {
                            m_objInsGZYBPublic = asmGZYB.CreateInstance("jalmeDor.Ins.GZYBProvince.Gui.clsInsGZYBPublic");
                            m_lngRes = m_objInsGZYBPublic.m_lngInsGZYBCharge_MZ(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                            m_objInsGZYBPublic = null;
                        }
                        else if (intMZZY == 2) //住院结算
                        {
                            m_objInsGZYBPublic = asmGZYB.CreateInstance("jalmeDor.Ins.GZYBProvince.Gui.clsInsGZYBPublic");
                            m_lngRes = m_objInsGZYBPublic.m_lngInsGZYBCharge_ZY(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (DataTable)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                            m_objInsGZYBPublic = null;
                        }
                        asmGZYB = null;
                        // The break inside the if keeps listed pay types from also reaching the
                        // RENLERA module below.
                        break;
                    }



                    Assembly asmRENLERA;
                    dynamic m_objInsRENLERAPublic;
                    // Only pay types not listed in parameter "2000" reach this point for region
                    // "007".
                    asmRENLERA = Assembly.LoadFrom(Application.StartupPath + "\\Ins.RENLERA.Gui.dll");
                    m_objInsRENLERAPublic = asmRENLERA.CreateInstance("jalmeDor.Ins.RENLERA.Gui.clsInsPublic");
                    if (intMZZY == 1) //门诊结算
                    {
                        // Regions "007", "020", "011" and "SZBH" all use this same RENLERA class.
                        // strYBCity is passed so that the module can tell the regions apart.
                        m_lngRes = m_objInsRENLERAPublic.m_lngInsCharge_MZ(strYBCity, strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    else if (intMZZY == 2) //住院结算
                    {
                        // Inpatient settlement passes strYBCity ahead of the pay type, in the same
                        // argument order as the outpatient call.
                        m_lngRes = m_objInsRENLERAPublic.m_lngInsCharge_ZY(strYBCity, strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (DataTable)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    m_objInsRENLERAPublic = null;
                    break;
                case "020":
                    dynamic m_objInsRENLERA_020Public;

                    // Parameter "3078" is a semicolon-separated list of pay types. For region
                    // "020", pay types not in the list go to the SDJNYB module, and listed ones go
                    // to the shared RENLERA module.
                    if (!clsGlobalParameterSettingTool.s_strGetSysParameterValue("3078", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(';').Contains(strPayType))
                    {
                        // The SDJNYB module receives the pay type but not strYBCity, and its
                        // methods are named m_lngInsYBCharge_MZ/ZY rather than
                        // m_lngInsCharge_MZ/ZY.
                        m_objInsRENLERA_020Public = Assembly.LoadFrom(Application.StartupPath + "\\Ins.SDJNYB.Gui.dll").CreateInstance("jalmeDor.Ins.SDJNYB.Gui.clsInsSDJNYBPublic");


                        if (intMZZY == 1)
                        {
                            m_lngRes = m_objInsRENLERA_020Public.m_lngInsYBCharge_MZ(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                                
                        }
                        else if (intMZZY == 2)
                        {
                            m_lngRes = m_objInsRENLERA_020Public.m_lngInsYBCharge_ZY(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (DataTable)p_objInsChargeFee,out p_objInsChargeRetrunVO);
                        }
                        // Breaking here keeps an unlisted pay type from also being settled by the
                        // shared RENLERA module below.
                        break;
                    }


                    // Only pay types listed in parameter "3078" reach this point. The parameter is
                    // read again on every call, with nothing kept between calls.
                    m_objInsRENLERA_020Public = Assembly.LoadFrom(Application.StartupPath + "\\Ins.RENLERA.Gui.dll").CreateInstance("jalmeDor.Ins.RENLERA.Gui.clsInsPublic"); //通用
                    if (intMZZY == 1)
                    {
                        m_lngRes = m_objInsRENLERA_020Public.m_lngInsCharge_MZ(strYBCity, strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    else if (intMZZY == 2)
                    {
                        m_lngRes = m_objInsRENLERA_020Public.m_lngInsCharge_ZY(strYBCity, strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (DataTable)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    break;
                case "011":
                    // Region "011" handles only inpatient settlement; outpatient or any other
                    // intMZZY returns -1 without a module call.
                    dynamic m_objInsHZSYYYB = Assembly.LoadFrom(Application.StartupPath + "\\Ins.RENLERA.Gui.dll").CreateInstance("jalmeDor.Ins.RENLERA.Gui.clsInsPublic");

                    if (intMZZY == 2) //住院结算
                    {
                        m_lngRes = m_objInsHZSYYYB.m_lngInsCharge_ZY(strYBCity, strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (DataTable)p_objInsChargeFee, out p_objInsChargeRetrunVO);

                    }
                    m_objInsHZSYYYB = null;
                    break;
                case "SZBH":
                    // Region "SZBH" handles only outpatient settlement; any other intMZZY returns
                    // -1.
                    dynamic m_objInsSZBHYYYB = Assembly.LoadFrom(Application.StartupPath + "\\Ins.RENLERA.Gui.dll").CreateInstance("jalmeDor.Ins.RENLERA.Gui.clsInsPublic");

                    if (intMZZY == 1) //门诊结算
                    {
                        m_lngRes = m_objInsSZBHYYYB.m_lngInsCharge_MZ(strYBCity, strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    break;
                case "008":
                    // For region "008" the outpatient fee is a typed List<clsGYYBFeeDetailMZ_VO>
                    // instead of an ArrayList, and the inpatient call takes no patient VO.
                    dynamic m_objInsGYYBPublic = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GYYB.Gui.dll").CreateInstance("jalmeDor.Ins.GYYB.Gui.clsInsGYYBPublic");
                    if (intMZZY == 1)
                    {
                        m_lngRes = m_objInsGYYBPublic.m_lngInsGYYBCharge_MZ(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (List<clsGYYBFeeDetailMZ_VO>)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    else if (intMZZY == 2)//住院结算
                    {
                        m_lngRes = m_objInsGYYBPublic.m_lngInsGYYBCharge_ZY(strPayType, p_objInsOutChargeVO, (DataTable)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }

                    else if (intMZZY == 3)  //体检结算
                    {
                        m_objInsGYYBPublic = null;
                        // Examination settlement (intMZZY 3) uses a separate TM DLL and class,
                        // replacing the object created above.
                        m_objInsGYYBPublic = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GYYB.TM.dll").CreateInstance("jalmeDor.Ins.GYYB.TM.cls_TMJSCX");
                        // The module's string result is stored in m_strMessage of the return VO
                        // created at the start. m_lngRes is not assigned on this path, so the
                        // method returns -1 here.
                        p_objInsChargeRetrunVO.m_strMessage = m_objInsGYYBPublic.strJS(p_objInsPatientVO.m_intBZ4, p_objInsPatientVO.m_strBZ1, p_objInsPatientVO.m_strBZ2, p_objInsPatientVO.m_strBZ3);
                    }

                    m_objInsGYYBPublic = null;
                    break;
                case "015":
                    dynamic m_objInsGXJSYBPublic = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GXJSYB.Gui.dll").CreateInstance("jalmeDor.Ins.GXJSYB.Gui.clsGXJSPublic");
             
                    if (intMZZY == 1)
                    {
                        // Region "015" outpatient settlement follows the common pattern of pay
                        // type, patient VO, charge VO and ArrayList fee.
                        m_lngRes = m_objInsGXJSYBPublic.m_lngInsGXJSYBCharge_MZ(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    else if (intMZZY == 2)//住院结算
                    {
                        // Inpatient settlement for region "015" passes neither the patient VO nor
                        // the fee object, so p_objInsChargeFee is not cast or used on this path.
                        m_lngRes = m_objInsGXJSYBPublic.m_lngInsGXJSYBCharge_ZY(strPayType, p_objInsOutChargeVO, out p_objInsChargeRetrunVO);
                    }
                    m_objInsGXJSYBPublic = null;
                    break;

                case "GZYD":
                    // Region "GZYD" has only inpatient settlement, which, like "015", passes just
                    // the pay type and the charge VO.
                    dynamic m_objInsGZYDYBPublic = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GZYDYB.Gui.dll").CreateInstance("jalmeDor.Ins.GZYDYB.Gui.clsGZYDPublic");

                    if (intMZZY == 2)//住院结算
                    {
                        m_lngRes = m_objInsGZYDYBPublic.m_lngInsGZYDYBCharge_ZY(strPayType, p_objInsOutChargeVO, out p_objInsChargeRetrunVO);
                    }
                    m_objInsGZYDYBPublic = null;
                    break;
                case "016":
                    // Regions "016", "016XNH" and "016CWD" each load a different DLL and pass no
                    // pay type. Case labels must match strYBCity exactly, so "016XNH" never
                    // reaches case "016".
                    dynamic m_objInsSZSYBPublic = Assembly.LoadFrom(Application.StartupPath + "\\Ins.SZSYB.Gui.dll").CreateInstance("jalmeDor.Ins.SZSYB.Gui.clsSybPublic");

                    if (intMZZY == 1)
                    {
                        m_lngRes = m_objInsSZSYBPublic.m_lngSZSYBCharge(p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    else if (intMZZY == 2)//住院结算
                    {
                        // The inpatient call passes the patient VO and a DataTable fee, with no
                        // pay type.
                        m_lngRes = m_objInsSZSYBPublic.m_lngSZSYBCharge_ZY(p_objInsPatientVO, p_objInsOutChargeVO, (DataTable)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    m_objInsSZSYBPublic = null;
                    break;
                case "016XNH":
                    dynamic m_objInsSZXNHYBPublic = Assembly.LoadFrom(Application.StartupPath + "\\Ins.SZXNHYB.Gui.dll").CreateInstance("jalmeDor.Ins.SZXNHYB.Gui.clsXnhYbPublic");

                    if (intMZZY == 1)
                    {
                        // Region "016XNH" uses the same argument layout as "016", but with method
                        // names from its own module.
                        m_lngRes = m_objInsSZXNHYBPublic.m_lngSZXnhYBCharge(p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    else if (intMZZY == 2)//住院结算
                    {
                        m_lngRes = m_objInsSZXNHYBPublic.m_lngSZXnhYBCharge_ZY(p_objInsPatientVO, p_objInsOutChargeVO, (DataTable)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    m_objInsSZXNHYBPublic = null;
                    break;
                case "016CWD":
                    dynamic m_objInsSZSNEWYBPublic = Assembly.LoadFrom(Application.StartupPath + "\\Ins.SZSNEWYB.Gui.dll").CreateInstance("jalmeDor.Ins.SZSNEWYB.Gui.clsSybPublic");

                    if (intMZZY == 1)
                    {
                        // Region "016CWD" calls the module in Ins.SZSNEWYB.Gui.dll, again with no
                        // pay type.
                        m_lngRes = m_objInsSZSNEWYBPublic.m_lngSZSNEWYBCharge(p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    else if (intMZZY == 2)//住院结算
                    {
                        m_lngRes = m_objInsSZSNEWYBPublic.m_lngSZSNEWYBCharge_ZY(p_objInsPatientVO, p_objInsOutChargeVO, (DataTable)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    m_objInsSZXNHYBPublic = null;
                    break;
                case "017":
                    dynamic m_objInsHYYBPublic = Assembly.LoadFrom(Application.StartupPath + "\\Ins.HYYB.Gui.dll").CreateInstance("jalmeDor.Ins.HYYB.Gui.clsHYYBPublic");

                    if (intMZZY == 1)
                    {
                        // The outpatient call for "017" takes no pay type. The inpatient call
                        // takes the pay type and charge VO but no patient VO or fee.
                        m_lngRes = m_objInsHYYBPublic.m_lngInsYBCharge_MZ(p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    else if (intMZZY == 2) //住院结算
                    {
                        m_lngRes = m_objInsHYYBPublic.m_lngInsYBCharge_ZY(strPayType, p_objInsOutChargeVO,  out p_objInsChargeRetrunVO);
                    }
                    m_objInsHYYBPublic = null;
                    break;
                case "012":
                    dynamic m_objInsWXYBPublic = Assembly.LoadFrom(Application.StartupPath + "\\Ins.WXYB.Gui.dll").CreateInstance("jalmeDor.Ins.WXYB.Gui.clsInsWXYBPublic");

                    if (intMZZY == 1)
                    {
                        // For region "012", outpatient takes the patient VO, charge VO and
                        // ArrayList fee; inpatient takes the patient VO and charge VO with no fee.
                        m_lngRes = m_objInsWXYBPublic.m_lngInsYBCharge_MZ(p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    else if (intMZZY == 2) //住院结算
                    {
                        m_lngRes = m_objInsWXYBPublic.m_lngInsYBCharge_ZY(p_objInsPatientVO, p_objInsOutChargeVO, out p_objInsChargeRetrunVO);
                    }
                    m_objInsHYYBPublic = null;
                    break;
                case "021":
                    // Region "021" calls one settlement method whatever intMZZY holds and passes
                    // only the charge VO.
                    Assembly m_objAssemblyGYYB_YH = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GYYB_YH.Gui.dll");
                    dynamic m_objInsGYYB_YHPublic = m_objAssemblyGYYB_YH.CreateInstance("jalmeDor.Ins.GYYB_YH.Gui.clsInsGYYBPublic");

                    m_lngRes = m_objInsGYYB_YHPublic.m_lngInsGYYBCharge_MT(p_objInsOutChargeVO, out p_objInsChargeRetrunVO);

                    m_objInsGYYB_YHPublic = null;
                    break;
                case "022":
                    Assembly m_objAssembly_GALLAREL = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GALLAREL.Gui.dll");
                    dynamic m_objIns_GALLARELPublic = m_objAssembly_GALLAREL.CreateInstance("jalmeDor.Ins.GALLAREL.Gui.clsInsZHYBPublic");

                    // Region "022" casts the fee to DataTable for every intMZZY and passes
                    // strYBCity to the module.
                    m_lngRes = m_objIns_GALLARELPublic.m_lngInsCharge_ZH(strYBCity, strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (DataTable)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    m_objIns_GALLARELPublic = null;
                    break;
                case "023":
                    Assembly m_objAssembly_JYYB_KH = Assembly.LoadFrom(Application.StartupPath + "\\Ins.JYYB_KH.Gui.dll");
                    dynamic m_objIns_JYYB_KHPublic = m_objAssembly_JYYB_KH.CreateInstance("jalmeDor.Ins.JYYB_KH.Gui.clsInsJYYBPublic");

                    // Region "023" calls a single method with only the charge VO, whatever intMZZY
                    // holds.
                    m_lngRes = m_objIns_JYYB_KHPublic.m_lngInsCharge(p_objInsOutChargeVO, out p_objInsChargeRetrunVO);
                    m_objIns_JYYB_KHPublic = null;
                    break;
                case "024":
                    Assembly m_objIns_BRIRALIA = Assembly.LoadFrom(Application.StartupPath + "\\Ins.BRIRALIA.Gui.dll");
                    dynamic m_objInsBRIRALIAPublic = m_objIns_BRIRALIA.CreateInstance("jalmeDor.Ins.BRIRALIA.Gui.clsInsBRIRALIAPublic");

                    // Region "024" handles only outpatient settlement; other intMZZY values return
                    // -1.
                    if (intMZZY == 1) //门诊结算
                    {
                        m_lngRes = m_objInsBRIRALIAPublic.m_lngInsCharge_MZ(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    m_objInsBRIRALIAPublic = null;
                    break;
                case "025":
                    // Region "025" uses the same parameter "2000" list as region "007" to choose
                    // between the provincial module and the GALRETIA module.
                    if (strPayTypes.Contains(strPayType))
                    {
                        // m_objInsGZYBPublic is declared in case "007" and reused here through the
                        // shared switch scope. One instance serves both visit types in this
                        // branch, whereas case "007" creates it inside each branch.
                        m_objInsGZYBPublic = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GZYBProvince.Gui.dll").CreateInstance("jalmeDor.Ins.GZYBProvince.Gui.clsInsGZYBPublic");
                        if (intMZZY == 1) //门诊结算
                        {
                            m_lngRes = m_objInsGZYBPublic.m_lngInsGZYBCharge_MZ(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                        }
                        else if (intMZZY == 2) //住院结算
                        {
                            m_lngRes = m_objInsGZYBPublic.m_lngInsGZYBCharge_ZY(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (DataTable)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                        }
                        m_objInsGZYBPublic = null;
                        break;
                    }

                    dynamic m_objInsYBCommon = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GALRETIA.Gui.dll").CreateInstance("jalmeDor.Ins.GALRETIA.Gui.clsYBPublic");
                    // Any intMZZY other than 1, including 3, goes to the DataTable method in the
                    // else branch.
                    if (intMZZY == 1) //门诊结算
                    {
                        m_lngRes = m_objInsYBCommon.m_lngInsCharge_MZ(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    }
                    else
                    {
                        m_lngRes = m_objInsYBCommon.m_lngInsCharge(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (DataTable)p_objInsChargeFee, out p_objInsChargeRetrunVO);

                    }
                    m_objInsYBCommon = null;

                    break;
                case "027":
                    // Region "027" reads parameter "2000" again instead of using strPayTypes.
                    // Listed pay types always get inpatient settlement with a DataTable, whatever
                    // intMZZY holds.
                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("2000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(';').Contains(strPayType))
                    {
                        m_objInsGZYBPublic = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GZYBProvince.Gui.dll").CreateInstance("jalmeDor.Ins.GZYBProvince.Gui.clsInsGZYBPublic");
                        m_lngRes = m_objInsGZYBPublic.m_lngInsGZYBCharge_ZY(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (DataTable)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                        m_objInsGZYBPublic = null;
                        break;
                    }
                    // This type name has no "jalmeDor." prefix, unlike the other modules.
                    dynamic m_objInsPRIRORIX = Assembly.LoadFrom(Application.StartupPath + "\\Ins.PRIRORIX.Gui.dll").CreateInstance("Ins.PRIRORIX.Gui.InsPublic.clsInsPRIRORIXPubliccs");
                    // Unlisted pay types for "027" always call one method with an ArrayList fee,
                    // whatever intMZZY holds.
                    m_lngRes = m_objInsPRIRORIX.m_lngInsPRIRORIX_Charge(p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                    m_objInsPRIRORIX = null;
                    break;
                case "028":
                    // Region "028" calls one method with an ArrayList fee for every intMZZY.
                    dynamic m_JYYLYBPublic = Assembly.LoadFrom(Application.StartupPath + "\\Ins.JYYLYB.Gui.dll").CreateInstance("jalmeDor.Ins.JYYLYB.Gui.clsInsJYYLYBPublic");
                    

                    m_lngRes = m_JYYLYBPublic.m_lngInsJYYLYBCharge(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO);
                  
                    m_JYYLYBPublic = null;
                    break;
            }
            // Returns the module's code, or -1 when no branch assigned one; the settlement details
            // come back in p_objInsChargeRetrunVO.
            return m_lngRes;
        }

    }
}

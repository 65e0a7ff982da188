/*
 * Routes medical-insurance operations to plug-in assemblies in the application startup folder:
 * each method loads one with Assembly.LoadFrom, creates a class by its full name and calls it
 * through dynamic, so method names and argument types are checked only when the call runs. The
 * methods share no state and need no call order; each one loads, calls, returns the plug-in's
 * result and then drops its local reference. The plug-in used depends on the method, and in the
 * settlement-category method also on the city code.
 */
#region Using Directives

using System;
using System.Data;
using System.Text;
using System.Reflection;
using System.Windows.Forms;

using jalmeDor.Ins.ValueObject;

#endregion

namespace jalmeDor.Ins.Interface
{
    /// <summary>
    /// clsInsInterface 的摘要说明。
    /// </summary>
    public partial class clsInsInterface
    {
        
        /// <summary>
        /// 调医保接口修改结算类别
        /// </summary>
        /// <param name="p_strYBCity">医保城市　</param>
        /// <param name="p_strRegisterId">登记号</param>
        /// <returns></returns>
        public bool m_blnModifyYbJslb(string p_strYBCity, string p_strRegisterId)
        {
            // The result stays false unless a branch sets it, so a city code that matches no case
            // also returns false.
            bool blnResult = false;
            // An empty city code returns before any assembly is loaded. A null code passes this
            // check, matches no case and also ends up false.
            if (p_strYBCity == "")
            {
                return blnResult;
            }
            switch (p_strYBCity)
            {
                // "016" and "016XNH" return false without loading or calling anything.
                case "016": blnResult = false; break;
                case "016XNH":
                    blnResult = false;
                    break;
                case "016CWD":
                    // Only "016CWD" loads a plug-in. A missing DLL or class name shows up only
                    // when this branch runs.
                    dynamic objOpenYBNEW = Assembly.LoadFrom(Application.StartupPath + @"\Ins.SZSNEWYB.Gui.dll").CreateInstance("jalmeDor.Ins.SZSNEWYB.Gui.clsSybPublic");
                    blnResult = objOpenYBNEW.m_blnModifyYbJslb(p_strRegisterId);
                    // Setting the local to null only drops this reference. An assembly loaded into
                    // the domain stays loaded.
                    objOpenYBNEW = null;
                    break;
            }
            return blnResult;
        }


        /// <summary>
        /// 打印医保报表
        /// </summary>
        public void m_mthPrintYBReport(string p_registerID)
        {
            dynamic objOpenYB = null;
            // This empty table is replaced through the out argument of the call below.
            DataTable dtbYKB = new DataTable();
            Assembly Ass = Assembly.LoadFrom(Application.StartupPath + @"\Ins.HYYB.Gui.dll");
            objOpenYB = Ass.CreateInstance("jalmeDor.Ins.HYYB.Gui.clsDcl_DomainControler");

            // The plug-in's return value is ignored; only the filled table decides whether to
            // print.
            objOpenYB.m_lngGetCharge(p_registerID, out dtbYKB);

            // A null or empty table means nothing is printed and no second object is created.
            if (dtbYKB != null && dtbYKB.Rows.Count > 0)
            {
                // 256 is only the starting capacity; the builder grows as needed.
                StringBuilder strReprotStr = new StringBuilder(256);
                strReprotStr.Append("<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\" ?>");
                strReprotStr.Append("<input>");
                // Only the first row is read. Each named column must exist in the table, or the
                // DataRow indexer throws.
                strReprotStr.Append("<aaz217>" + dtbYKB.Rows[0]["aaz217"].ToString() + "</aaz217>");
                strReprotStr.Append("<aka130>" + dtbYKB.Rows[0]["aka130"].ToString() + "</aka130>");
                strReprotStr.Append("<aaz216>" + dtbYKB.Rows[0]["aaz216"].ToString() + "</aaz216>");
                strReprotStr.Append("<ykb065>" + dtbYKB.Rows[0]["ykb065"].ToString() + "</ykb065>");
                strReprotStr.Append("</input>");

                // A second class from the same loaded assembly is created, and it replaces the
                // first object in the same variable.
                objOpenYB = Ass.CreateInstance("jalmeDor.Ins.HYYB.Gui.clsHYYBPublic");
                objOpenYB.m_lngReportPrintNew(strReprotStr.ToString());
            }
            objOpenYB = null;
            Ass = null;
        }

        /// <summary>
        /// 医保住院结算GY
        /// </summary>
        /// <param name="p_intTMH"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strOPER"></param>
        /// <param name="p_strFKFS">1 全自费 2 医保 3 混合</param>
        /// <returns></returns>
        public string m_lngInsChargeGY_welvidex(int p_intTMH, string p_strHjalririaID, string p_strOPER, string p_strFKFS)
        {
            // Returns string.Empty for any arguments.
            return string.Empty;
        }

        /// <summary>
        /// 医保取消结算
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="strOPER"></param>
        /// <param name="p_intTMH"></param>
        /// <param name="p_strFKFS"></param>
        public string m_lngInsChargeCancelGY(string p_strHjalririaID, string strOPER, int p_intTMH, string p_strFKFS)
        {
            dynamic strAssemblyFileName;

            // The variable holds the created instance, not a file name.
            strAssemblyFileName = Assembly.LoadFrom(Application.StartupPath + @"\Ins.GYYB.TM.dll").CreateInstance("jalmeDor.Ins.GYYB.TM.cls_TMJSCX");

            // The plug-in's string is returned unchanged, with the arguments passed in this
            // method's own order.
            return strAssemblyFileName.strJSCX(p_strHjalririaID, strOPER, p_intTMH, p_strFKFS);
        }

        /// <summary>
        /// 医保计算费用
        /// </summary>
        /// <param name="intMZZY">1, 门诊 2，住院</param>
        /// <param name="strYBCity">医保城市</param>
        /// <param name="strPayType">病人类型</param>
        /// <param name="p_objInsPatientVO">病人基本信息vo</param>
        /// <param name="p_objInsOutChargeVO">医保就诊</param>
        /// <param name="p_objInsChargeFee">病人发票</param>
        /// <param name="p_objInsChargeRetrunVO">病人费用返回信息</param>
        /// <returns></returns>
        public long m_lngCPPJ3InsCharge(string strYBCity,
                                       string strPayType,
                                       clsInsPatient_VO p_objInsPatientVO,
                                       clsInsOutCharge_VO p_objInsOutChargeVO,
                                       object p_objInsChargeFee,
                                        out clsInsChargeReturn_VO p_objInsChargeRetrunVO,
                                       int intMZZY)
        {
            // -1 is returned for an empty city or pay type, and also when intMZZY is neither 1 nor
            // 2.
            Int64 lngRes = -1;
            // The out value is set before the early return, so the caller gets a non-null empty VO
            // even when -1 comes back.
            p_objInsChargeRetrunVO = new clsInsChargeReturn_VO();

            //医保类型有为空的，就退出
            if (strYBCity == "" || strPayType == "")
            {
                lngRes = -1;
                return lngRes;
            }
            //获取医保DLL
            dynamic strAssemblyFileName = Assembly.LoadFrom(Application.StartupPath + @"\Ins.CPPJ3YB.Gui.dll").CreateInstance("jalmeDor.Ins.CPPJ3YB.Gui.clsInsGZPJ3Public");
            // For outpatient (1) the fee object must be an ArrayList; for inpatient (2) it must be
            // a DataTable. A wrong type throws InvalidCastException. With intMZZY = 3 the assembly
            // is still loaded, but no method is called, lngRes stays -1 and the empty VO is
            // returned.
            if (intMZZY == 1) //门诊
            { lngRes = strAssemblyFileName.m_lngInsGZPJ3Charge_MZ(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (System.Collections.ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO); }
            else if (intMZZY == 2)
            { lngRes = strAssemblyFileName.m_lngInsGZPJ3Charge_ZY(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (System.Data.DataTable)p_objInsChargeFee, out p_objInsChargeRetrunVO); }

            strAssemblyFileName = null;

            return lngRes;
        }

        /// <summary>
        /// 医保计算费用
        /// </summary>
        /// <param name="intMZZY">1, 门诊 2，住院</param>
        /// <param name="strYBCity">医保城市</param>
        /// <param name="strPayType">病人类型</param>
        /// <param name="p_objInsPatientVO">病人基本信息vo</param>
        /// <param name="p_objInsOutChargeVO">医保就诊</param>
        /// <param name="p_objInsChargeFee">病人发票</param>
        /// <param name="p_objInsChargeRetrunVO">病人费用返回信息</param>
        /// <returns></returns>
        public long m_lngGARROTRAInsCharge(string strYBCity,
                                       string strPayType,
                                       clsInsPatient_VO p_objInsPatientVO,
                                       clsInsOutCharge_VO p_objInsOutChargeVO,
                                       object p_objInsChargeFee,
                                        out clsInsChargeReturn_VO p_objInsChargeRetrunVO,
                                       int intMZZY)
        {
            Int64 lngRes = -1;
            p_objInsChargeRetrunVO = new clsInsChargeReturn_VO();

            //医保类型有为空的，就退出
            if (strYBCity == "" || strPayType == "")
            {
                lngRes = -1;
                return lngRes;
            }
            //获取医保DLL
            dynamic strAssemblyFileName = Assembly.LoadFrom(Application.StartupPath + @"\Ins.RENLERA.Gui.dll").CreateInstance("jalmeDor.Ins.RENLERA.Gui.clsInsPublic");

            // The outpatient call uses the same method name as the CPPJ3 plug-in, while the
            // inpatient call uses m_lngInsCharge_ZY.
            if (intMZZY == 1) //门诊
            { lngRes = strAssemblyFileName.m_lngInsGZPJ3Charge_MZ(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (System.Collections.ArrayList)p_objInsChargeFee, out p_objInsChargeRetrunVO); }
            else if (intMZZY == 2)
            { lngRes = strAssemblyFileName.m_lngInsCharge_ZY(strPayType, p_objInsPatientVO, p_objInsOutChargeVO, (System.Data.DataTable)p_objInsChargeFee, out p_objInsChargeRetrunVO); }

            strAssemblyFileName = null;

            return lngRes;
        }


        /// <summary>
        /// 记录医保登记信息
        /// </summary>
        /// <param name="strRegister">登记号</param>
        /// <param name="p_objInsPatientVO">医保卡信息</param>
        /// <returns>0成功-1失败</returns>
        public Int64 m_thSaveYBRegisterInfo(string strRegister, clsInsZHYBCardInfo_VO p_objInsPatientVO)
        {
            dynamic objOpenYB;
            Int64 lngRes;
            objOpenYB = Assembly.LoadFrom(Application.StartupPath + @"\Ins.GALLAREL.Gui.dll").CreateInstance("jalmeDor.Ins.GALLAREL.Gui.clsDcl_InsMain");
            // The dynamic result is converted to Int64 at runtime; per the summary, 0 means
            // success and -1 failure.
            lngRes = objOpenYB.m_lngSaveYBRegisterInfo(strRegister, p_objInsPatientVO);
            objOpenYB = null;
            return lngRes;
        }

    }
}

/*
 * Sends insurance operations to a plug-in assembly chosen by the city code in strYBCity. Each
 * method loads a DLL by file name from the application's startup folder, creates an instance of a
 * named class through reflection, and calls a method on it through dynamic binding. Nothing is
 * kept between calls: every call resolves the assembly, creates a new instance and then drops its
 * reference. When the code is empty or unmatched, or the intMZZY branch is empty, the method
 * returns its default of -1, false or null, which callers can't tell apart from a plug-in result
 * with that value.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using jalmeDor;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.Interface
{
    public partial class clsInsInterface
    {
        public clsInsInterface() { }
        #region 保存登录信息
        /// <summary>
        /// Only city "015" with intMZZY 1 reaches the plug-in, and any other input returns with no
        /// effect. Nothing is reported back, so the caller can't tell whether the login was saved.
        /// </summary>
        public void m_mthOperLogin(string strYBCity, int intMZZY)
        {
            if (strYBCity == "015")
            {
                Assembly assembly;
                // The path is built from Application.StartupPath, so the DLL must sit beside the
                // executable, and LoadFrom throws if the file is missing.
                assembly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GXJSYB.Gui.dll");
                // Assembly.CreateInstance returns null when the type name isn't found, and the
                // dynamic call below would then throw at run time.
                Object obj = assembly.CreateInstance("jalmeDor.Ins.GXJSYB.Gui.clsGXJSPublic");
              
                if (intMZZY == 1)
                {
                    // dynamic binds the method name and arguments only at run time, so a changed
                    // signature in the plug-in shows up as a runtime binder exception, not a build
                    // error.
                    dynamic clsInstance = obj;
                    clsInstance.m_mthOperLogin(); 
                }
                else { }
                // Clearing the local drops only this reference, and the loaded assembly stays in
                // the application domain.
                obj = null;
            }

        }
        #endregion

        #region 操作员签到
        /// <summary>
        /// Hospital code, operator code and operator name are taken from objOperVO and passed on
        /// with the pay type. objOperVO is dereferenced only inside the "015" branch, so a null one
        /// goes unnoticed for other cities.
        /// </summary>
        public bool m_blnOperRegister(string strYBCity, clsInsOperLogin_VO objOperVO, string p_strPaytype, int intMZZY)
        {
            bool blnInsOperRegister = false;
            if (strYBCity == "015")
            {
                Assembly assembly;
                assembly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GXJSYB.Gui.dll");
                Object obj = assembly.CreateInstance("jalmeDor.Ins.GXJSYB.Gui.clsGXJSPublic");
                if (intMZZY == 1)
                {
                    
                    dynamic clsInstance = obj;
                    blnInsOperRegister = clsInstance.m_blnOperRegister(objOperVO.strHosCode, objOperVO.strOperCode, objOperVO.strOperName,p_strPaytype);
                }
                else { }
                obj = null;
            }
            return blnInsOperRegister;
        }
        #endregion

        #region 人员信息查询和上传
        /// <summary>
        /// An empty city or pay type returns -1 before any loading. strIDCard is accepted but never
        /// passed on, and only strYBNO identifies the person to the plug-in.
        /// </summary>
        public long m_lngInsGetPersonInfo(string strYBCity, string strPayType, string strIDCard, string strYBNO, ref clsXAYB_Person p_objXAYBPersonVO, bool p_blnShowWin, bool p_blnCheckYbzh, int intMZZY)
        {
            if (strYBCity == "" || strPayType == "")
            {
                return -1;
            }
            long lngZalranexInterface = -1;
            if (strYBCity == "015")
            {
                Assembly assembly;
                assembly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GXJSYB.Gui.dll");
                Object obj = assembly.CreateInstance("jalmeDor.Ins.GXJSYB.Gui.clsGXJSPublic");
                if (intMZZY == 1)
                {
                    
                    dynamic clsInstance = obj;
                    // The argument order differs from this method's own: pay type, the person
                    // object by ref, the number, then the two flags. The plug-in can assign the
                    // ref object, and the caller sees the result.
                    lngZalranexInterface = clsInstance.m_lngInsGetPersonInfo(strPayType,ref p_objXAYBPersonVO,strYBNO,p_blnShowWin,p_blnCheckYbzh);
                }
                else { }
                obj = null;
            }
            return lngZalranexInterface;
        }
        #endregion

        #region 入院登记信息上传（上传病人就诊登记信息）
        /// <summary>
        /// Only intMZZY 2 does any work, and 1 or any other value returns -1. Cities "002" and
        /// "010" load the same assembly and class and pass only the register ID. "008" also passes
        /// the patient's number, the pay type and the patient ID.
        /// </summary>
        public long m_lngInsRegister(string strYBCity, string strPayType, clsInsPatient_VO objInsPatientVO, clsInsRegister_VO objInsRegisterVO, int intMZZY)
        {
            long lngZalranexInterface = -1;
            if (strYBCity == "" || strPayType == "")
            {
                return -1;
            }
            if (strYBCity == "002")
            {
                Assembly assembly;
                assembly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.VELVOLIX.Gui.dll");
                Object obj = assembly.CreateInstance("jalmeDor.Ins.VELVOLIX.clsInsDGCSPublic");
                if (intMZZY == 1)
                {
                }
                else if (intMZZY == 2)
                {                   
                    dynamic clsInstance = obj;
                    lngZalranexInterface = clsInstance.m_lngRegister_ZY(objInsRegisterVO.m_strRegisterID);
                }
                obj = null;
            }

            else if (strYBCity == "008")
            {
                Assembly assembly;
                assembly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GYYB.Gui.dll");
                Object obj = assembly.CreateInstance("jalmeDor.Ins.GYYB.Gui.clsInsGYYBPublic");
                if (intMZZY == 1)
                {

                }
                else if (intMZZY == 2)
                {
                    
                    dynamic clsInstance = obj;
                    lngZalranexInterface = clsInstance.m_lngInsGYYBRegister_ZY(objInsPatientVO.m_strYBNO, strPayType, objInsRegisterVO.m_strPatientID, objInsRegisterVO.m_strRegisterID);
                }
                obj = null;
            }

            else if(strYBCity=="015")
            {
                Assembly assembly;
                assembly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.GXJSYB.Gui.dll");
                Object obj = assembly.CreateInstance("jalmeDor.Ins.GXJSYB.Gui.clsGXJSPublic");
                if (intMZZY == 1)
                {
                    
                }
                else if (intMZZY == 2)
                {
                    dynamic clsInstance = obj;
                    // The "015" plug-in's return value is ignored, and the result is set to 1
                    // whenever the call returns without throwing.
                    clsInstance.m_mthRegister_ZY(strPayType, objInsRegisterVO, objInsPatientVO.m_strYBNO);
                    lngZalranexInterface = 1;
                }
                obj = null;
            }

            else if (strYBCity == "010")
            {
                Assembly assembly;
                assembly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.VELVOLIX.Gui.dll");
                Object obj = assembly.CreateInstance("jalmeDor.Ins.VELVOLIX.clsInsDGCSPublic");
                if (intMZZY == 1)
                {
                    
                }
                else if (intMZZY == 2)
                {
                    dynamic clsInstance = obj;
                    lngZalranexInterface = clsInstance.m_lngRegister_ZY(objInsRegisterVO.m_strRegisterID);
                }
                obj = null;
            }

            else if (strYBCity == "011")
            {
                Assembly assembly;
                // City "011" loads its own assembly but calls the same method name and argument as
                // "002" and "010".
                assembly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.RENLERA.Gui.dll");
                Object obj = assembly.CreateInstance(" jalmeDor.Ins.RENLERA.Gui.clsInsPublic");
                if (intMZZY == 1)
                {
                   
                }
                else if (intMZZY == 2)
                {
                    dynamic clsInstance = obj;
                    lngZalranexInterface = clsInstance.m_lngRegister_ZY(objInsRegisterVO.m_strRegisterID);
                }
                obj = null;
            }
            // For example, strYBCity "003" with a non-empty pay type matches no branch and returns
            // the initial -1.
            return lngZalranexInterface;
        }
        #endregion

        #region 住院登记前核算预交余额是否足够
        /// <summary>
        /// This overload is told apart from the status-returning m_lngInsRegister by its parameter
        /// list, and it returns a VO instead. It is non-null only for city "010" with intMZZY 2,
        /// and blRegister is passed through to the plug-in unchanged.
        /// </summary>
        public clsCBRInfo_VO m_lngInsRegister(string strYBCity, clsInsRegister_VO objInsRegisterVO,clsDGZydj_VO objWHYBinfo,int intMZZY,bool blRegister)
        {
            clsCBRInfo_VO objCBRInfo_VO = null;
            if (strYBCity == "")
            {
                return objCBRInfo_VO;
            }
            if (strYBCity == "010")
            {
                Assembly assembly;
                assembly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.VELVOLIX.Gui.dll");
                Object obj = assembly.CreateInstance("jalmeDor.Ins.VELVOLIX.clsInsDGCSPublic");
                if (intMZZY == 1)
                {
                    
                }
                else if (intMZZY == 2)
                {
                    dynamic clsInstance = obj;
                    objCBRInfo_VO = clsInstance.m_lngWHYBRegister_ZY(objInsRegisterVO.m_strRegisterID, objWHYBinfo, blRegister);
                }
                obj = null;
            }
            return objCBRInfo_VO;
        }
        #endregion

        #region 医保取消登记
        /// <summary>
        /// The intMZZY check is absent here, so for "010" the plug-in is always called, and any
        /// other non-empty code returns -1. objDgzydjVo is forwarded as given.
        /// </summary>
        public long m_lngInsCancleRegister(string strYBCity, clsDGZydj_VO objDgzydjVo)
        {
            long lngZalranexInterface = -1;
            if (strYBCity == "")
            {
                return -1;
            }
            if (strYBCity == "010")
            {
                Assembly assembly;
                assembly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.VELVOLIX.Gui.dll");
                Object obj = assembly.CreateInstance("jalmeDor.Ins.VELVOLIX.clsInsDGCSPublic");
                
                dynamic clsInstance = obj;
                lngZalranexInterface = clsInstance.m_lngInsCancleRegister(objDgzydjVo);
                obj = null;

            }
            return lngZalranexInterface;
        }

        #endregion

        #region 撤消医保接口连接

        /// <summary>
        /// This method calls the plug-in's m_lngInsCancleOutPatient, whose name differs from this
        /// method's, with the register ID and objDgextraVo. As with the other "010"-only methods,
        /// every other non-empty code returns -1.
        /// </summary>
        public long m_lngInsCancelYbOutPatient(string strYBCity,string strRegisterID,clsDGExtra_VO objDgextraVo)
        {
            long lngZalranexInterface = -1;
            if (strYBCity == "")
            {
                return -1;
            }
            if (strYBCity == "010")
            {
                Assembly assembly;
                assembly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.VELVOLIX.Gui.dll");
                Object obj = assembly.CreateInstance("jalmeDor.Ins.VELVOLIX.clsInsDGCSPublic");
               
                dynamic clsInstance = obj;
                lngZalranexInterface = clsInstance.m_lngInsCancleOutPatient(strRegisterID, objDgextraVo);
                obj = null;
            }
            return lngZalranexInterface;
        }
        #endregion 

    }
}

/*
 * Declares entry points of the native library velrano30.dll for platform invoke and holds no
 * managed logic. Each method forwards its arguments and returns the library's Int32 code
 * unchanged. Strings are marshalled under the default DllImport character set, which is ANSI. The
 * library loads on the first call, so a missing file raises DllNotFoundException and a missing
 * export raises EntryPointNotFoundException at that call, not at startup.
 */
using System;
using System.Runtime.InteropServices;

namespace jalmeDor.Ums.Interface
{
    public class clsRationalUseDrugs
    {

        /// <summary>
        /// A bare file name, so Windows resolves it through the standard DLL search order, which
        /// starts with the application directory.
        /// </summary>
        private const string DllPath = "velrano30.dll";

        //初始化科室与医生
        [DllImport(DllPath, EntryPoint = "VelranoInit", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 VELRANOInit(String c_kscode, String c_ksname, String c_yscode, String c_ysname);


        //患者信息
        [DllImport(DllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 SetPationInfo(String c_patientid, String c_visitid, String c_patientname,
                                                    String c_sex, String c_birthday, Int32 i_age, String i_height, String i_weight,
                                                    String c_yscode,String c_kscode,String c_back_fileld,String c_back_fileldext);

        //诊断信息
        [DllImport(DllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 SetPatientDiagnosisInfo(String c_patientid, String c_visitid, String c_diagnosiscodelist,
                                                          String c_back_fileld, String c_back_fileldext);

        //手术信息
        [DllImport(DllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 SetPatientOperation(String c_patientid, String c_visitid, String c_operationcode,
                                                        String c_yscode, String c_kscode,
                                                        String c_startdate, String c_stopdate, String c_starttime, String c_stoptime,
                                                        String c_back_fileld, String c_back_fileldext);
  
        //清除药品信息 重开时使用
        [DllImport(DllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 ClearPatientOrderInfo();
        
        /// <summary>
        /// Most parameters are strings, including the dates, times and single dose. Only i_temp and
        /// i_addflag are passed as 32-bit integers.
        /// </summary>
        [DllImport(DllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 SetPatientOrderInfo(String c_drugcode, String c_drugname,
                                                      String c_startdate, String c_stopdate,
                                                      String c_starttime, String c_stoptime,
                                                      String c_aduse, Int32 i_temp,
                                                      Int32 i_addflag, String c_groupnum, String c_yscode, String c_kscode,
                                                      String c_ordercode,String c_singledose,String c_unit,
                                                      String c_back_fileld, String c_back_fileldext);


        /// <summary>
        /// The meaning of the returned code is defined by the library; this class does not check or
        /// translate it.
        /// </summary>
        [DllImport(DllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 CheckPatientOrderInfo(String c_back_fileld, String c_back_fileldext);

        /// <summary>
        /// The export is found by the method's own name. Only VelranoInit is mapped to a managed
        /// name that differs from its export.
        /// </summary>
        [DllImport(DllPath, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 VelranoQuit();
    }
}

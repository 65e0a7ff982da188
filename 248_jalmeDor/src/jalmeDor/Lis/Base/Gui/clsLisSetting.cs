/*
 * Turns LIS configuration codes into typed values for the GUI. Each accessor passes one fixed code
 * to GetSetting or GetSysParameter. These fetch the string through the global parameter tool,
 * convert it to int and fall back to 0. Boolean accessors count only 1 as true, so a missing,
 * empty or non-numeric entry reads as false. The int accessors return the converted number for the
 * caller to interpret. The class holds no state of its own, and every call asks the parameter tool
 * again.
 */
using System;
using System.Windows.Forms;
using jalmeDor;

using jalmeDor.Base;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

using jalmeDor.Lis;
using jalmeDor.Lis.ValueObject;


namespace jalmeDor.Lis.Base.Gui
{
    /// <summary>
    /// Every reader here resolves its code against the globally selected hjalriria. GetSetting and
    /// GetSysParameter read separate stores, so each code must be read from the store that holds
    /// it.
    /// </summary>
    public static class clsLisSetting
    {
        /// <summary>
        /// 获取检验确认是否需要登陆系统配置项
        /// </summary>
        /// <returns></returns>
        public static bool IsComfirmNeedLoginIn()
        { 
            int  l_intSetting = GetSetting("4004");
            // Any value but 1 gives false. For example, a stored "2" and a missing entry, which
            // GetSetting maps to 0, both turn it off.
            if (l_intSetting != 1) return false;
            return true ; 
        }

        /// <summary>
        /// 是否在外送模式
        /// </summary>
        /// <returns></returns>
        public static bool IsOTOrderMode()
        {
            // Codes 9000 and 9001 are read independently, so nothing here stops both, or neither,
            // from being 1 at the same time.
            int l_intSetting =  GetSetting("9000");
            if (l_intSetting != 1) return false;
            return true;
        }

        /// <summary>
        /// 是否在院内模式
        /// </summary>
        /// <returns></returns>
        public static bool IsBIHOrderMode()
        {
            int l_intSetting = GetSetting("9001");
            if (l_intSetting != 1) return false;
            return true;

        }

        /// <summary>
        /// 是否放开收费确认
        /// </summary>
        /// <returns></returns>
        public static int IsSkipCollectionReceive()
        {
            // Returns the converted setting as it is, not a bool, so the caller decides which
            // values count as on.
            return GetSetting("4002");
        }
        /// <summary>
        /// 获取设置
        /// </summary>
        /// <param name="setId"></param>
        /// <returns></returns>
        public static int GetSetting(string setId)
        {
            // 0 is the result on every failure path: no value, an empty string, or a string that
            // does not parse.
            int intSetting = 0;
            string strValue = null;
            strValue = clsGlobalParameterSettingTool.s_strGetSysSettingValue(setId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR );
            if (!string.IsNullOrEmpty(strValue))
            {
                try
                {
                    // Convert.ToInt32 accepts an optional sign and surrounding white space, so "
                    // 3" gives 3. "1.0" throws a format error and "9999999999" throws an overflow
                    // error.
                    intSetting = Convert.ToInt32(strValue );
                }
                catch
                {
                    // Both errors are swallowed and give 0, so a bad entry cannot be told apart
                    // from an unset one.
                    intSetting = 0;
                }
            }
            return intSetting ;        
        }

        /// <summary>
        /// 获取系统参数
        /// </summary>
        /// <param name="setId"></param>
        /// <returns></returns>
        public static int GetSysParameter(string  setId)
        {
            int intSetting = 0;
            string strValue = null;
            // Converts the same way as GetSetting but reads the system parameter store, so a code
            // saved only as a setting yields 0 here.
            strValue = clsGlobalParameterSettingTool.s_strGetSysParameterValue(setId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR  );
            if (!string.IsNullOrEmpty(strValue))
            {
                try
                {
                    intSetting = Convert.ToInt32(strValue );
                }
                catch
                {
                    intSetting = 0;
                }
            }
            return intSetting;
        }
        /// <summary>
        /// 是否可以修改检验信息
        /// </summary>
        /// <returns></returns>
        public static bool BlnCanModifyAcceptDat()
        {
            int l_intSetting = GetSetting("4012");
            // The value 1 is the only one that returns true.
            if (l_intSetting == 1) { return true; } else { return false; }
        }


        /// <summary>打印选项类型</summary>
        /// <returns></returns>
        public static int IntPrintByAppUnitID()
        {
            return GetSetting("4013");
        }

        /// <summary>修改病人信息方式</summary>
        public static int IntModifyPatientInfo()
        {
            // Codes 4016, 4017, 4020 and 4021 are read as system parameters, while the codes
            // around them are read as settings. Switching a code to the other reader makes it look
            // in the other store.
            return GetSysParameter("4017");
        }

        /// <summary>修改报告方式</summary>
        public static int IntModifyCheckResult()
        {
            return GetSysParameter("4016");
        }

        /// <summary>自动分科室</summary>
        public static int IntAutoAppDept()
        {
            return GetSetting("4018");
        }

        /// <summary>更新仪器结果</summary>
        public static int IntUpdateDeviceResult()
        {
            return GetSetting("4019");
        }


        /// <summary>修改报告方式</summary>
        /// <returns></returns>
        public static int IntModifyConfigCheckResult()
        {
            return GetSysParameter("4020");
        }

        /// <summary>修改检验申请单方式</summary>
        public static int IntModifyConfigAppInfo()
        {
            return GetSysParameter("4021");
        }

        /// <summary>
        /// 是否允许重复单点打印
        /// </summary>
        /// <returns></returns>
        public static int IntRePrintPointOut()
        {
            return GetSetting("4022");
        }


        /// <summary>
        ///  自动匹配算法设置
        /// </summary>
        /// <returns></returns>
        public static int IntAutoMatchAlgorithm()
        {
            return GetSetting("4024");
        }

        
        /// <summary>
        /// 是否自动危机值与疾病覆盖
        /// </summary>
        /// <returns></returns>
        public static int IntAutoCoverageLisResult()
        {
            return GetSetting("4025");
        }


        /// <summary>
        /// 是否需要登陆自定义组
        /// </summary>
        /// <returns></returns>
        public static int IntNeedLoginCustomGroup()
        {
            return GetSetting("4026");
        }

        /// <summary>
        /// 只有在确认后才显示 仪器数据
        /// </summary>
        /// <returns></returns>
        public static bool BlnShowDeviceDataAfterConfirm()
        {
            int intSet = GetSetting("4027");
            // As with the other boolean readers, only exactly 1 is true.
            return intSet == 1;
        }


        /// <summary>
        /// 费用信息
        /// </summary>
        ///<returns></returns>
        public static int intShowChargeInfo()
        { 
            return GetSetting("4001");        
        }
        /// <summary>
        /// These readers return the converted setting unchanged, or 0 when the entry is missing or
        /// does not parse.
        /// </summary>
        public static int intBillStyle()
        {
            return GetSetting("4009");
        }
        public static int intSampleReceiveRefsh()
        {
            return GetSetting("4014");
        }
        public static int intPrintBarcode()//打印条码
        {
            return GetSetting("4028");
        }
        public static int intAutoCreateBarcode()//自动生成条码号
        {
            return GetSetting("4003");
        }
        public static int intSelectAppUnitModel()// 选择检验申请单号模式
        {
            return GetSetting("4029");
        }
    }
}

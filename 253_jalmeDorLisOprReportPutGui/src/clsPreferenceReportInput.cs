/*
 * Exposes report-input preferences, mostly as static properties that read a value from
 * clsLisSetting on first use and cache it for later reads. Most integer settings use -1 as a "not
 * loaded" marker. The first read calls the matching clsLisSetting method and stores the result,
 * and later reads return the stored value without calling it again. Because these caches are
 * static, every instance and caller shares the same values for the life of the process. A few
 * boolean fields are per instance, and a helper turns a date string into elapsed whole days.
 */
using System;

using jalmeDor.Lis.Base.Gui;
using jalmeDor.Lis.ValueObject;
namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 报告输入优先选项类
    /// </summary>
    public class clsPreferenceReportInput
    {
        //没有修改病人信息的权限是否自动读取病人信息
        private static int _intModifyPatientInfo = -1;
        public static int m_intModifyPatientInfo
        {
            get
            {
                // -1 only means "not loaded yet". If clsLisSetting itself returns -1, nothing is
                // cached, and each read calls the setting method again.
                if (_intModifyPatientInfo == -1)
                {
                    _intModifyPatientInfo = clsLisSetting.IntModifyPatientInfo();
                }
                return _intModifyPatientInfo;
            }
        }

        private static int _intModifyCheckResult = -1;
        public static int m_intModifyCheckResult
        {
            get
            {
                if (_intModifyCheckResult == -1)
                {
                    _intModifyCheckResult = clsLisSetting.IntModifyCheckResult();
                }
                return _intModifyCheckResult;
            }
        }

        private static int _intAutoAppDept = -1;
        public static int m_intAutoAppDept
        {
            get
            {
                if (_intAutoAppDept == -1)
                {
                    _intAutoAppDept = clsLisSetting.IntAutoAppDept();
                }
                return _intAutoAppDept;
            }
        }

        private static int _intUpdateDeviceResultByConfig = -1;
        public static int m_intUpdateDeviceResultByConfig
        {
            get
            {
                if (_intUpdateDeviceResultByConfig == -1)
                {
                    _intUpdateDeviceResultByConfig = clsLisSetting.IntUpdateDeviceResult();
                }
                return _intUpdateDeviceResultByConfig;
            }
        }
        /// <summary>
        /// Unlike the static settings, these flags belong to each instance and start as false. Each
        /// form or caller holding an instance can set them independently.
        /// </summary>
        public bool m_blnBatchConfirmStyle = false;
        public bool m_blnAutoPrint = false;
        public bool m_blnBatchCommitStyle = false;
        public bool m_blnShowHisToryRecord = false;
        public bool m_blnShowResult2 = false;
        /// <summary>
        /// Starts as null, and nothing in this class assigns it.
        /// </summary>
        public string m_strResult2Name;

        private static int _intModifyConfigCheckResult = -1;
        public static int m_intModifyConfigCheckResult
        {
            get
            {
                if (_intModifyConfigCheckResult == -1)
                {
                    _intModifyConfigCheckResult = clsLisSetting.IntModifyConfigCheckResult();
                }
                return _intModifyConfigCheckResult;
            }
        }

        private static int _intModifyConfigAppInfo = -1;
        public static int m_intMOdifyConfigAppInfo
        {
            get
            {
                if (_intModifyConfigAppInfo == -1)
                {
                    _intModifyConfigAppInfo = clsLisSetting.IntModifyConfigAppInfo();
                }
                return _intModifyConfigAppInfo;
            }
        }

        /// <summary>
        /// 匹配算法
        /// </summary>
        private static int _intAutoMatchAlgorithm = -1;
        public static int m_intAutoMatchAlgorithm
        {
            get
            {
                // Uses the same lazy pattern as the settings above. The int returned by
                // clsLisSetting.IntAutoMatchAlgorithm is passed through unchanged.
                if (_intAutoMatchAlgorithm == -1)
                {
                    _intAutoMatchAlgorithm = clsLisSetting.IntAutoMatchAlgorithm();
                }
                return _intAutoMatchAlgorithm;
            }
        }

        private static int _intAutoCoverageLisResult=-1;
        public static int m_intAutoCoverageLisResult
        {
            get
            {
                // Same -1 marker check. The value is loaded once per process unless the setting
                // returns -1.
                if(_intAutoCoverageLisResult==-1)
                {
                    _intAutoCoverageLisResult=clsLisSetting.IntAutoCoverageLisResult();
                }

                return _intAutoCoverageLisResult;
            }
        }
        /// <summary>
        /// 仪器自动匹配指定项目ID
        /// </summary>
        private static string _strAutoMatchCustomApplyUnitID = "999999";
        public static string m_strAutoMatchCustomApplyUnitID
        {
            get
            {
                // In this class the field is only ever assigned "999999", so the property returns
                // that. The empty check would restore the default if the field were ever emptied.
                if (string.IsNullOrEmpty(_strAutoMatchCustomApplyUnitID))
                {
                    _strAutoMatchCustomApplyUnitID = "999999";
                }

                return _strAutoMatchCustomApplyUnitID;
            }
        }

        /// <summary>
        /// 仪器自动匹配指定项目名称
        /// </summary>
        private static string _strAutoMatchCustomApplyUnitName = "仪器项目";
        public static string m_strAutoMatchCustomApplyUnitName
        {
            get
            {
                // Same fallback as the ID above: a null or empty name is replaced by the default
                // label.
                if(string.IsNullOrEmpty(_strAutoMatchCustomApplyUnitName))
                {
                    _strAutoMatchCustomApplyUnitName = "仪器项目";
                }

                return _strAutoMatchCustomApplyUnitName;
            }
        }

        /// <summary>
        /// 需要登陆组合项目
        /// </summary>
        private static int _intNeedLoginCustomGroup = -1;
        public static int m_intNeedLoginCustomGroup
        {
            get
            {
                if (_intNeedLoginCustomGroup == -1)
                {
                     // Loaded once, like the other integer settings, and kept in the static field.
                     _intNeedLoginCustomGroup=clsLisSetting.IntNeedLoginCustomGroup();
                }

                return _intNeedLoginCustomGroup;
            }
        }
        /// <summary>
        /// Unlike the other settings, this is not loaded from clsLisSetting. It stays null until
        /// some caller assigns it through the setter, and it is then shared by every reader.
        /// </summary>
        private static jalmeDor.Lis.ValueObject.clsLISCustomGroup_VO _objLISCustomGroup;
        public static jalmeDor.Lis.ValueObject.clsLISCustomGroup_VO m_objLISCustomGroup
        {
            get
            {
                return _objLISCustomGroup;
            }
            set
            {
                _objLISCustomGroup = value;
            }
        }
        public static string m_strLISCustomGroupID
        {
            get
            {
                // Returns null while no group object has been set, so callers must handle null
                // before using the ID.
                if (_objLISCustomGroup != null)
                {
                    return _objLISCustomGroup.m_strCUSTOM_GROUP_ID_CHR;
                }
                return null;
            }
        }

        /// <summary>
        /// 需要登陆组合项目名称
        /// </summary>
        public static string m_strLISCustomGroupName
        {
            get
            {
                if (_objLISCustomGroup != null)
                {
                    // Mirrors the ID property: null when no group is set, otherwise the name field
                    // of the stored group.
                    return _objLISCustomGroup.m_strCUTOM_GROUP_NAME_CHR;
                }

                return  null;
            }
        }

        private static int _intShowDeviceDataAfterConfirm = -1;
        /// <summary>
        /// A bool has no spare value to mark "not loaded", so the int field beside it serves as the
        /// loaded flag.
        /// </summary>
        private static bool _blnShowDeviceDataAfterConfirm = false;
        /// <summary>
        /// 审核后查看设备原始数据
        /// </summary>
        public static bool m_blnShowDeviceDataAfterConfirm
        {
            get {
                if (_intShowDeviceDataAfterConfirm == -1)
                {
                    _blnShowDeviceDataAfterConfirm = clsLisSetting.BlnShowDeviceDataAfterConfirm();
                    // Setting the marker to 1 after loading means the setting is fetched only
                    // once, even when it returns false.
                    _intShowDeviceDataAfterConfirm = 1;
                }

                return _blnShowDeviceDataAfterConfirm;
            }
        }

        private static int _intSelectAppUnitModel = -1;
        /// <summary>
        ///  选择申请项目模式 0 单一  1 多项
        /// </summary>
        public static int m_intSelectAppUnitModel
        {
            get {
                if (_intSelectAppUnitModel == -1)
                {
                     _intSelectAppUnitModel = clsLisSetting.intSelectAppUnitModel();
                }

                return _intSelectAppUnitModel; 
            }
        }
        /// <summary>
        /// 返回时间间距算法
        /// </summary>
        public static int m_intGetConfirmDays(string p_strConFirm_dat)
        {
            try
            {
                // DateTime.Parse uses the current culture's formats. A null, empty or unparseable
                // string throws, and the catch below turns that into 0.
                DateTime l_dtCollTime = DateTime.Parse(p_strConFirm_dat);
                TimeSpan l_tsTemp = DateTime.Now - l_dtCollTime;
                // TimeSpan.Days gives whole days and drops any partial day. For example, 2 days
                // and 20 hours before now gives 2. A time in the future gives 0 or a negative
                // count.
                return l_tsTemp.Days;
            }
            catch
            {
                // Any failure returns 0, so a bad input cannot be told apart from a date less than
                // one day ago.
                return 0;
            }
        }
    }
}

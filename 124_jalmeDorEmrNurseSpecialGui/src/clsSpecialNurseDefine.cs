using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 心血管护理记录等的记录类型(打印工具按它读记录)
    /// </summary>
    public static class clsGlobalRecordsDefine
    {
        /// <summary>
        /// 日常护理记录单(心血管)
        /// </summary>
        public const int m_intRECORDS_PATHOLOGICAL_CARDIOVASCULAR = (int)enmRecordsType.Cardiovascular;
    }

    /// <summary>
    /// 本机的打印设置
    /// </summary>
    public static class clsLocalInfoXMLTool
    {
        /// <summary>
        /// 每次打印的记录份数(0 为全部)
        /// </summary>
        public static int m_IntPrintRecordNumber = 0;
    }

    /// <summary>
    /// 菜单(模块)与记录类型: 同一窗体由不同菜单打开时读不同类的记录
    /// </summary>
    public static class clsLogonHeaderVoTool
    {
        /// <summary>
        /// 日常护理记录单(内分泌科)的菜单ID(t_sys_module)
        /// </summary>
        public const string c_strMenuIDForEndocrineDataSheetScreen = "1576";

        /// <summary>
        /// 菜单ID对应的记录类型
        /// </summary>
        public static enmRecordsType s_enmGetRecordsType(string p_strMenuID)
        {
            switch (p_strMenuID)
            {
                case c_strMenuIDForEndocrineDataSheetScreen:
                default:
                    return enmRecordsType.EndocrineDivision;
            }
        }
    }

    /// <summary>
    /// 肾内科护理记录的记录类型
    /// </summary>
    public static class clsRenalParamter
    {
        public const int RenalMedicine = (int)enmRecordsType.RenalMedicine;
    }

    /// <summary>
    /// 病人列表: 记录窗体换病人时所取的住院次序(0 为本次住院)
    /// </summary>
    public static class ClsPatientListClass
    {
        public static int intForwardPatient = 0;
    }

    /// <summary>
    /// 多份记录的记录类型(乳腺护理记录)
    /// </summary>
    public enum enmMultiSointTrackType
    {
        MSMMARYGLANDRECORD = enmDiseaseTrackType.MSMMARYGLANDRECORD
    }

    /// <summary>
    /// 记录单表格: 滚动使某行可见
    /// </summary>
    public static class clsDataGridExtensions
    {
        /// <summary>
        /// 使第 p_intRowIndex 行可见(移为当前行)
        /// </summary>
        public static void EnsureVisible(this DataGrid p_dtgGrid, int p_intRowIndex)
        {
            if (p_dtgGrid == null || p_intRowIndex < 0 || p_dtgGrid.DataSource == null)
            {
                return;
            }
            System.Data.DataTable dtbSource = p_dtgGrid.DataSource as System.Data.DataTable;
            if (dtbSource != null && p_intRowIndex >= dtbSource.Rows.Count)
            {
                return;
            }
            p_dtgGrid.CurrentRowIndex = p_intRowIndex;
        }
    }
}

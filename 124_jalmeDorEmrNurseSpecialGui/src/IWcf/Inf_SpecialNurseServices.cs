using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.ValueObject;

namespace Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 呼吸内科护理记录: 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsBreathNurseRecorc_Service_Modify")]
    public interface Inf_clsBreathNurseRecorc_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 护理记录(CHHZ): 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsCHHZNurseRecord_Service_Modify")]
    public interface Inf_clsCHHZNurseRecord_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 日常护理记录单(心血管): 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsCardiovascular_Service_Modify")]
    public interface Inf_clsCardiovascular_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 大肠肛肠科护理记录: 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsDCJLNurseRecord_Service_Modify")]
    public interface Inf_clsDCJLNurseRecord_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 日常护理记录单(内分泌科): 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsEndocrineDivision_Service_Modify")]
    public interface Inf_clsEndocrineDivision_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 日常护理记录单(面肩痉挛): 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsFacialSecco_Service_Modify")]
    public interface Inf_clsFacialSecco_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 消化内科护理记录: 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsGastroenterologyNurseRecord_Service_Modify")]
    public interface Inf_clsGastroenterologyNurseRecord_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 普外科护理记录: 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsGeneralSurgeryNurseRecord_Service_Modify")]
    public interface Inf_clsGeneralSurgeryNurseRecord_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 妇科护理记录: 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsGynecologyNurseRecord_Service_Modify")]
    public interface Inf_clsGynecologyNurseRecord_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 日常护理记录单(手外科): 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsHandSurgery_Service_Modify")]
    public interface Inf_clsHandSurgery_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 日常护理记录单(血液内科): 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsHematologyDept_Service_Modify")]
    public interface Inf_clsHematologyDept_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 日常护理记录单(神经外科): 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsNeuroLogist_Service_Modify")]
    public interface Inf_clsNeuroLogist_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 新生儿科护理记录: 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsNewBabyNurseRecord_Service_Modify")]
    public interface Inf_clsNewBabyNurseRecord_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 新生儿科护理记录: 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsNewbornNurseRecord_Service_Modify")]
    public interface Inf_clsNewbornNurseRecord_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 耳鼻喉护理记录: 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsNurseRecordYX_Modify")]
    public interface Inf_clsNurseRecordYX_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 骨科护理记录: 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsOrthopedicsNurseRecord_Service_Modify")]
    public interface Inf_clsOrthopedicsNurseRecord_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 小儿外科护理记录: 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsPaediatricsNurseRecord_Service_Modify")]
    public interface Inf_clsPaediatricsNurseRecord_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 日常护理记录单(肾内科): 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsRenalMedicine_Service_Modify")]
    public interface Inf_clsRenalMedicine_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 日常护理记录单(胸外科): 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsThoracicSurgeons_Service_Modify")]
    public interface Inf_clsThoracicSurgeons_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 泌尿外科护理记录: 设置病人本类记录的自定义列名(p_strColumnIndex 为列, 如 "CUSTOM1_NAME"). 中间层 Emr.Nurse.Special.Svc.dll. Members: those the list form calls.
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsUrologyNurseRecord_Service_Modify")]
    public interface Inf_clsUrologyNurseRecord_Service_Modify
    {
        long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName);
    }

    /// <summary>
    /// 自定义护理记录单(frmUser / frmUser_Con, 表单由 XML 定义): 按表单的结构取一份记录的内容. 中间层 Emr.Nurse.Special.Svc.dll
    /// </summary>
    [ComImport("Emr.Nurse.Special.Svc.dll", "Emr.Nurse.Special.Svc.clsUser_Service")]
    public interface Inf_clsUser_Service
    {
        long m_lngGetRecordContentWithServCustom(string p_strHjalririaID, string p_strRegisterID, string p_strOpenDate, clsUser_VO p_objUseVO, ref clsTrackRecordContent p_objContent);
    }
}

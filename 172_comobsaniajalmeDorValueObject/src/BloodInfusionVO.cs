/*
 * Serializable flag enums for a blood bank: stock movements, blood-typing reports, where issued
 * blood goes, payment, blood use, transfusion applications and matching. Members without an
 * explicit value count up by one from the member before, so inserting a member renumbers every
 * later one.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    #region 字典类申明

    /// <summary>
    /// 血库的状态标志
    /// </summary>
    [Serializable]
    public enum enmBIS_StockStatus
    {
        /// <summary>
        /// Invalidation is 0, then In 1, Out 2, BlankOut 3, Return 4 and All 5.
        /// </summary>
        Invalidation = 0,
        In,
        Out,
        BlankOut,
        Return,
        All,
    }

    /// <summary>
    /// 血型鉴定的状态标志
    /// </summary>
    [Serializable]
    public enum enmBIS_ReportStatus
    {
        Invalidation = 0,
        FirstCheck,
        Recheck,
        Send,
    }

    /// <summary>
    /// 血液库存的出血去向
    /// </summary>
    [Serializable]
    public enum enmBIS_BloodOutWise
    {
        /// <summary>
        /// Here Out is 1, BlankOut 2 and Return 3, unlike the stock status enum, where Out is 2. A
        /// plain integer cast of Out (1) to the stock status therefore gives In.
        /// </summary>
        Out = 1,
        BlankOut,
        Return,
    }

    /// <summary>
    /// 患者的付费标志
    /// </summary>
    [Serializable]
    public enum enmBIS_PayFlag
    {
        Unpaid = 0,
        Paid,
    }

    /// <summary>
    /// 血液用途
    /// </summary>
    [Serializable]
    public enum enmBIS_BloodUsingDate
    {
        EmergencyUse = 1,
        UseByMatched,
        UseByOperating,
        StandBy,
    }

    /// <summary>
    /// 申请单所需要的输出标志
    /// </summary>
    [Serializable]
    public enum enmBIS_ApplyInputFlag
    {
        /// <summary>
        /// BloodBank is 0 and so is the default; Clinic is 1.
        /// </summary>
        BloodBank,
        Clinic,
    }

    /// <summary>
    /// 输血申请单状态标志
    /// </summary>
    [Serializable]
    public enum enmBIS_ApplyStatus
    {
        Invalidation = 0,
        Original,
        Send,
        Gathering,
        Receipt,
        Matched,
        /// <summary>
        /// BloodOut is set to 7 after Matched (5), so 6 has no named member in this enum.
        /// </summary>
        BloodOut = 7,
    }

    /// <summary>
    /// 配血要求标志
    /// </summary>
    [Serializable]
    public enum enmBIS_MatchRequiredFlag
    {
        Needless = 0,
        Needful,
    }

    /// <summary>
    /// 血制品种类标志
    /// </summary>
    [Serializable]
    public enum enmBIS_BloodElementFlag
    {
        BloodPlasma = 0,
        WholeBlood,
        ElementBlood,
    }

    /// <summary>
    /// 病人血型归属标志
    /// </summary>
    [Serializable]
    public enum enmBIS_PatientApanageFlag
    {
        /// <summary>
        /// No member is 0, so a default value of this enum matches none of Null, Native or
        /// OutLander.
        /// </summary>
        Null = -1,
        Native = 1,
        OutLander,
    }

    /// <summary>
    /// 是否输血过的标志
    /// </summary>
    [Serializable]
    public enum enmBIS_TransfusionHistoryFlag
    {
        Null = -1,
        No = 0,
        Yes,
    }

    /// <summary>
    /// 使用标志
    /// </summary>
    [Serializable]
    public enum enmBIS_UseFlag
    {
        /// <summary>
        /// Unuseful is 0, so it is the default value even though it is listed second.
        /// </summary>
        Useful = 1,
        Unuseful = 0,
    }

    #endregion
}

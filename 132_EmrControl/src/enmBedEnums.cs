namespace EmrControl
{
    // 床位表行转换(ctlBedSelection)中取不到值时的缺省值; 与 ctlAreaPatientSelected.m_objGetEmrBed_VO 的缺省值相同。

    /// <summary>床位状态</summary>
    public enum eBedStatus
    {
        Empty = 1,
    }

    /// <summary>性别</summary>
    public enum eGender
    {
        Unknown = 0,
    }

    /// <summary>床位类别</summary>
    public enum eINBreadClass
    {
        Odinary = 1,
    }

    /// <summary>病人病情状态 (3: 一般)</summary>
    public enum ePatientState
    {
        INSECHUDA = 3,
    }

    /// <summary>病人在院状态</summary>
    public enum eActivityPState
    {
        NORMAIL = 1,
    }
}

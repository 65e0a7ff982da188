namespace Emr.Editor
{
    /// <summary>
    /// 病历检索的一个查询条件：节点 (Node) 上按 CompareType 与 Value 比较；Title 是列表中显示的说明。
    /// </summary>
    class Condition
    {
        public cls_PropertyNodeItem Node { get; set; }
        public CompareType CompareType { get; set; }
        public object Value { get; set; }
        public string Title { get; set; }
    }

    /// <summary>
    /// 下拉框的一项：编号与名称（科室等），显示名称。
    /// </summary>
    public class clsDataInfo
    {
        public string m_strId { get; set; }
        public string m_strName { get; set; }

        public override string ToString()
        {
            return m_strName;
        }
    }

    /// <summary>
    /// 病历编辑的枚举。
    /// </summary>
    public class clsEditorModeEnum
    {
        /// <summary>
        /// 段落是否与病历中的数据保持一致 (m_intIsConsistent)：0 否，1 是。
        /// </summary>
        public enum enmIsConsistent
        {
            IsNType = 0,
            IsYType = 1
        }
    }

    /// <summary>
    /// 病历模板是否已确认 (clsCaseTemplateVO.m_intIfConfirm 取 0 或 1)。
    /// </summary>
    public enum EnmConfirm
    {
        UnConfirm = 0,
        Confirmed = 1
    }

    /// <summary>
    /// 模板审核状态 (clsCaseTempVerify_VO.m_intSatus：0 待审，1 通过，2 未通过，-1 停用，见 clsStatusConverter)。
    /// </summary>
    public enum EnmVerifyStatus
    {
        UnVerify = 0
    }
}

namespace jalmeDor.Base.Dict.Gui
{
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;

    /// <summary>
    /// The attribute binds by string to clsSvc_ChargeBillItem_Query. All three lookups take only
    /// the hjalriria id and fill a table through out.
    /// </summary>
    [ComImport("Base.Dict.Svc.dll", "jalmeDor.Base.Dict.Svc.clsSvc_ChargeBillItem_Query")]
    public interface Inf_clsSvc_ChargeBillItem_Query
    {
        /// <summary>
        /// 取出计价项目表
        /// </summary>
        long m_lngGetChargeItemList( string p_strHjalririaID, out DataTable p_dtbChargeItem);

        /// <summary>
        /// 取出科室表
        /// </summary>
        long m_lngGetDeptList( string p_strHjalririaID, out DataTable p_dtbDepartment);

        /// <summary>
        /// 取出计价方式表
        /// </summary>
        long m_lngGetCalcTypeList( string p_strHjalririaID, out DataTable p_dtbCalcType);
    }
}

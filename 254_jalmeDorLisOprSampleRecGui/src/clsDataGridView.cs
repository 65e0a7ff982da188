namespace jalmeDor.Lis.Opr.SampleRec.Gui
{
    /// <summary>
    /// 拆分条码时在各 DataGridView 之间拖拽的申请单元（frmSplitBarcode 的 DoDragDrop 数据）
    /// </summary>
    public class clsDataGridView
    {
        /// <summary>
        /// 申请单元名称
        /// </summary>
        public string m_strAppUnitName;
        /// <summary>
        /// 申请单元ID
        /// </summary>
        public string m_strAppUnitID;
    }
}

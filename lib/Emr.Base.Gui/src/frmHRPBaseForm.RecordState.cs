using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 记录窗体: 病历归档后只读, 以及能否显示记录内容(列表窗体载入记录前调用)
    /// </summary>
    public partial class frmHRPBaseForm
    {
        private bool m_blnIsReadOnly = false;

        /// <summary>
        /// 当前病人的病历已归档时为只读(只读时不能新增、修改)
        /// </summary>
        public bool m_BlnIsReadOnly
        {
            get { return m_blnIsReadOnly; }
        }

        /// <summary>
        /// 检查病历是否归档: 当前病人本次住院的病历已归档则窗体只读.
        /// 本程序尚无病历归档的存储(t_emr_trackrecord 不记归档), 故当前病人的记录总可修改.
        /// </summary>
        protected void m_mthIsReadOnly()
        {
            m_blnIsReadOnly = false;
            this.m_mthEnableReadOnlyMenu(!m_blnIsReadOnly);
        }

        /// <summary>
        /// 只读时禁用窗体上的新增/修改(子类按需重写)
        /// </summary>
        protected virtual void m_mthEnableReadOnlyMenu(bool p_blnEnable)
        {
        }

        /// <summary>
        /// 能否显示当前病人的记录内容: 没有选中病人时不能
        /// </summary>
        protected bool m_blnCanShowRecordContent()
        {
            return this.m_ObjCurrentEmrPatient != null;
        }
    }
}

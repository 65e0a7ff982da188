using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 窗体状态(住院病历窗体为住院状态)
    /// </summary>
    public enum enmFormState
    {
        None = 0,
        InpatientState = 1
    }

    /// <summary>
    /// 记录窗体的新增/修改/删除、病人与住院会话切换、作废记录的子类入口(110 住院病案首页各版本重写它们)
    /// </summary>
    public partial class frmHRPBaseForm
    {
        /// <summary>
        /// 当前窗体状态
        /// </summary>
        protected virtual enmFormState m_EnmCurrentFormState
        {
            get { return enmFormState.None; }
        }

        /// <summary>
        /// 文本改变时是否记为已修改
        /// </summary>
        protected virtual bool m_BlnCanTextChanged
        {
            get { return true; }
        }

        /// <summary>
        /// 当前是否为新增记录(否则为修改)
        /// </summary>
        protected virtual bool m_BlnIsAddNew
        {
            get { return true; }
        }

        /// <summary>
        /// 只设置病人信息(不载入记录)
        /// </summary>
        protected virtual void m_mthOnlySetPatientInfo(clsEmrPatient_VO p_objSelectedPatient)
        {
        }

        /// <summary>
        /// 按在床病人设置窗体
        /// </summary>
        protected virtual void m_mthSetPatientFormInfo(clsEmrInBedPatient_VO p_objSelectedPatient)
        {
        }

        /// <summary>
        /// 住院会话切换后载入该次住院的记录
        /// </summary>
        protected virtual void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
        }

        /// <summary>
        /// 新增记录, 返回 &gt;0 成功
        /// </summary>
        protected virtual long m_lngSubAddNew()
        {
            return 0;
        }

        /// <summary>
        /// 修改记录, 返回 &gt;0 成功
        /// </summary>
        protected virtual long m_lngSubModify()
        {
            return 0;
        }

        /// <summary>
        /// 删除记录, 返回 &gt;0 成功
        /// </summary>
        protected virtual long m_lngSubDelete()
        {
            return 0;
        }

        /// <summary>
        /// 保存成功之后
        /// </summary>
        protected virtual void m_mthAfterSuccessfulSave()
        {
        }

        /// <summary>
        /// 设置跳转(回车在控件间的次序)
        /// </summary>
        protected virtual void m_mthInitJump(clsJumpControl p_objJump)
        {
        }

        /// <summary>
        /// 给容器内的组合框挂上选项事件
        /// </summary>
        protected virtual void m_mthAssociateComboBoxItemEvent(System.Windows.Forms.Control p_ctlParent)
        {
        }

        /// <summary>
        /// 恢复(重用)一份作废的记录, 成功返回 true
        /// </summary>
        protected virtual bool m_blnSubReuse(clsInactiveRecordInfo_VO p_objSelectedValue)
        {
            return false;
        }

        /// <summary>
        /// 预览一份作废的记录
        /// </summary>
        protected virtual void m_mthSubPreviewInactiveRecord(IWin32Window p_infOwner, clsInactiveRecordInfo_VO p_objSelectedValue)
        {
        }

        /// <summary>
        /// 取当前病人的全部作废记录
        /// </summary>
        protected virtual clsInactiveRecordInfo_VO[] m_objSubGetAllInactiveInfo(clsInactiveRecordInfo_VO p_objSelectedValue)
        {
            return null;
        }
    }
}

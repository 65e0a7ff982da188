// 住院病人信息控件 (frmYBIpdManage.ucPatientInfo): 177 的 ucIpdPatientInfo 加上控制器另用的
// Status / IsChanged / m_mthFind(登记号, 查找方式) 与可写的 dtDayAccountDetial.
using System.Data;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public class ucYBIpdPatientInfo : jalmeDor.Ins.CPPJ3YB.Gui.ucIpdPatientInfo
    {
        private DataTable m_dtbDayAccount;

        /// <summary>
        /// 查找状态 (调用方在查找前置 0).
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 最近一次查找是否换了病人.
        /// </summary>
        public bool IsChanged { get; private set; }

        /// <summary>
        /// 费用明细 (查找病人时载入, 控制器重载费用后写回).
        /// </summary>
        public new DataTable dtDayAccountDetial
        {
            get { return m_dtbDayAccount ?? base.dtDayAccountDetial; }
            set { m_dtbDayAccount = value; }
        }

        /// <summary>
        /// 按住院登记号查找病人; p_intFindType 为查找方式 (按登记号查找时各方式相同).
        /// </summary>
        public void m_mthFind(string p_strRegisterID, int p_intFindType)
        {
            string strOldRegisterID = this.RegisterID;
            base.m_mthFind(p_strRegisterID);
            m_dtbDayAccount = null;
            IsChanged = this.RegisterID != strOldRegisterID;
        }
    }
}

// 门诊操作确认（如取消挂号）：frmOPSConfirm 的文件不在树中，按调用者（Opd.Register.Gui 的 clsControlRegister_HY）
// 所用写出：确认人以工号和密码验证（043 frmVerifyEmpByPwd），验证通过后 Empid 为确认人的员工 ID。
namespace jalmeDor.Opd.Base.Gui
{
    public class frmOPSConfirm : jalmeDor.Base.Login.frmVerifyEmpByPwd
    {
        public frmOPSConfirm(string p_strEmpID, string p_strEmpName, string p_strEmpNo)
            : base(p_strEmpNo, p_strEmpName)
        {
            this.Text = "操作确认";
        }

        /// <summary>确认人员工 ID（验证通过后有值）</summary>
        public string Empid
        {
            get { return m_StrEmpID; }
        }
    }
}

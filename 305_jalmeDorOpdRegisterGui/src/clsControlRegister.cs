using System.Windows.Forms;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 门诊挂号控制类（frmRegister 的控制类，即 clsControlRegister_HY），另有病人登记保存前的居民医保人员信息检查。
    /// </summary>
    public class clsControlRegister : clsControlRegister_HY
    {
        /// <summary>
        /// 居民医保人员信息：检查（没有则登记）病人的居民医保资料，返回 1 时病人登记继续保存。
        /// 居民医保中心是外部服务，不在这里：检查做不成，提示后返回 -1，居民医保病人的登记不保存。
        /// </summary>
        /// <param name="p_strType">查询类别</param>
        /// <param name="p_strIDCard">身份证号</param>
        /// <param name="p_strPatientID">病人ID</param>
        public long m_mthGetPersonInfo(string p_strType, string p_strIDCard, string p_strPatientID)
        {
            MessageBox.Show("无法连接居民医保中心，未能核对居民医保人员信息。", "病人登记", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return -1;
        }
    }
}

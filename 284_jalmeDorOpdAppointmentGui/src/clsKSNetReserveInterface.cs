using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace jalmeDor.Opd.Appointment.Gui
{
    /// <summary>
    /// Wraps two entry points of a native library, loaded from a path relative to the process's
    /// current directory. Both return 0 on success. With no CharSet given, strings are marshalled
    /// as ANSI. The callee writes its reply into p_strResult, so the caller must give that
    /// StringBuilder enough capacity before the call. Fee and flag values cross as strings, so
    /// their format is set by the library.
    /// </summary>
    public class clsKSNetReserveInterface
    {
        #region 预约、取消预约接口封装

        /// <summary>
        /// 网上预约挂号
        /// </summary>
        /// <param name="p_strSubHjalririaID">院区</param>
        /// <param name="p_strCardNo">卡号</param>
        /// <param name="p_strReserveOrderNo">预约设置流水号</param>
        /// <param name="p_strPatientPayTypeId">支付ＩＤ</param>
        /// <param name="p_strPatientPayTypeName">支付名</param>
        /// <param name="p_strIsToday">是否当天</param>
        /// <param name="p_strIsOnline">是否在线</param>
        /// <param name="p_strHisRegFee">挂号费</param>
        /// <param name="p_strChargeData">收费串</param>
        /// <param name="p_strOpEmpId">操作人Id</param>
        /// <param name="p_strOpEmpName">操作人名</param>
        /// <param name="p_strResult">返回结果</param>
        /// <returns>成功时，0</returns>
        [DllImport(@".\KSComWebFile\KSComWeb.dll", EntryPoint = "KSWebSignInWithFee")]
        public static extern int KSWebSignInWithFee(
            string  p_strSubHjalririaID,
            string p_strCardNo,
            string p_strReserveOrderNo,
            string p_strPatientPayTypeId,
            string p_strPatientPayTypeName,
            string p_strIsToday,
            string p_strIsOnline,
            string p_strHisRegFee,
            string p_strChargeData,
            string p_strOpEmpId,
            string p_strOpEmpName,
            [In, Out]StringBuilder p_strResult);

        /// <summary>
        /// 网上预约退号
        /// </summary>
        /// <param name="p_strSubHjalririaID">院区ID</param>
        /// <param name="p_strCardNo">卡号</param>
        /// <param name="p_strReserveOrderNo">预约订单流水号</param>
        /// <param name="p_intSignIn">是否已签到</param>
        /// <param name="p_strPatientPayTypeId">支付ＩＤ</param>
        /// <param name="p_strPatientPayTypeName">支付名</param>
        /// <param name="p_strOpEmpId">操作员id</param>
        /// <param name="p_strOpEmpName">操作员姓名</param>
        /// <param name="p_strResult">返回结果</param>
        /// <returns>成功时，0</returns>
        [DllImport(@".\KSComWebFile\KSComWeb.dll", EntryPoint = "KSWebOrderCancel")]
        public static extern int KSWebOrderCancel(
            string p_strSubHjalririaID,
            string p_strCardNo,
            string p_strReserveOrderNo,
            int p_intSignIn,
            string p_strPatientPayTypeId,
            string p_strPatientPayTypeName,
            string p_strOpEmpId,
            string p_strOpEmpName,
            [In, Out]StringBuilder p_strResult);

        #endregion
    }
}

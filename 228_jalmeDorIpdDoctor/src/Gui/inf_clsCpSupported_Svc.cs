/*
 * Declares a service contract whose attribute names a class in a separate assembly. Each member
 * returns a long status, takes the hjalriria id string as its last parameter and hands its data
 * back through out parameters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Security.Principal;

using jalmeDor;


using PinkieControls;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Login;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub;
using jalmeDor.Base.Gui;

using jalmeDor.Ipd.ValueObject;
using jalmeDor.Cp.ValueObject;


using jalmeDor.Ipd.Base.Gui;


namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 支持路径的医嘱 Svc
    /// </summary>
    [ComImport("Ipd.Nurse.Svc.dll", "jalmeDor.Ipd.Nurse.Svc.clsOrdersPrintSvc")]
    public interface inf_clsCpSupported_Svc
    {
        /// <summary>
        /// Looks up clsBIHArea records that match strCode and returns them through arrArea.
        /// </summary>
        long m_lngFindArea(IPrincipal p_objPrincipal, string strCode, out clsBIHArea[] arrArea, string p_strHjalririaID);

        /// <summary>
        /// 查找住院病人
        /// </summary>
        /// <param name="p_objPrincipal">安全标识</param>
        /// <param name="p_strFind">病人信息</param>
        /// <param name="m_dtStart">开始时间</param>
        /// <param name="m_dtEnd">结束时间</param>
        /// <param name="p_dtResultArr">返回结果集</param>
        /// <returns>错误信息</returns>
        long m_lngFindPatientListPrint(IPrincipal p_objPrincipal, string p_strFind, DateTime m_dtStart, DateTime m_dtEnd, out DataTable p_dtResultArr, string p_strHjalririaID);
        /// <summary>
        /// Gets the orders for one register id and returns them through arrOrder.
        /// </summary>
        long GetOrderByRegisterId(IPrincipal p_objPrincipal,
            string strRegisterId,
            out clsBIHOrder[] arrOrder,
            string p_strHjalririaID );
        /// <summary>
        /// Turns the rows of objDT into clsBIHOrder objects. Unlike the other members, it takes no
        /// principal.
        /// </summary>
        long m_lngGetOrderArrFromDataTableNew2(System.Data.DataTable objDT, out clsBIHOrder[] arrOrder, string p_strHjalririaID);
    }
}

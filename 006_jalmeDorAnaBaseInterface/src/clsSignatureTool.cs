/*
 * Binds electronic-signature behaviour to form controls through a late-bound object that the
 * constructor creates from Emr.Signature.Gui.dll. Each m_mthBind overload passes its arguments
 * unchanged to m_mthBindEmployeeSign on that object. The target method is matched at run time by
 * argument count and types: department ID comes before the verify flag, employee ID after it.
 * p_intType is not checked here, so codes such as 21 or 22 go straight through.
 */
using System.Windows.Forms;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Ana.Base.CommonInfo;

namespace jalmeDor.Ana.Base.Interface
{
    /// <summary>
    /// 病历电子签名类
    /// </summary>
    public class clsSignatureTool
    {
        #region 私有变量

        /// <summary>
        /// Created once per instance and shared by all three m_mthBind overloads; every call goes
        /// through dynamic, so signature mismatches appear only at run time.
        /// </summary>
        private object objTool;

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsSignatureTool() 
        {
            // Nothing is caught here, so any exception from creating the object leaves the
            // constructor and no tool is built.
            this.objTool = clsInstanceFactory.s_objCreateInstance("Emr.Signature.Gui.dll", "jalmeDor.Emr.Signature.Gui.clsEmrSignToolCollection");
        }
        #endregion

        #region 构造签名控件
        /// <summary>
        /// 构造签名控件
        /// </summary>
        /// <param name="p_ctlCall">触发绑定事件的控件</param>
        /// <param name="p_ctlTarget">签名目标控件</param>
        /// <param name="p_intType">签名类型0：权限I笔签名；1：权限II笔签名；21：权限III笔签名；22主治医师会诊签名；3：护士签名</param>
        /// <param name="p_blnVerify">是否验证页眉中当前签名人的姓名和签名人身份。</param>
        public void m_mthBind(Control p_ctlCall, Control p_ctlTarget, int p_intType, bool p_blnVerify)
        {
            ((dynamic)this.objTool).m_mthBindEmployeeSign(p_ctlCall, p_ctlTarget,p_intType, p_blnVerify);
        }

        /// <summary>
        /// 构造签名控件
        /// </summary>
        /// <param name="p_ctlCall">触发绑定事件的控件</param>
        /// <param name="p_ctlTarget">签名目标控件</param>
        /// <param name="p_intType">签名类型0：权限I笔签名；1：权限II笔签名；21：权限III笔签名；22主治医师会诊签名；3：护士签名</param>
        /// <param name="p_blnVerify">是否验证页眉中当前签名人的姓名和签名人身份。</param>
        /// <param name="p_employeeID">签名人员信息（为空不验证）</param>
        public void m_mthBind(Control p_ctlCall, Control p_ctlTarget, int p_intType, bool p_blnVerify,string p_employeeID)
        {
            ((dynamic)this.objTool).m_mthBindEmployeeSign(p_ctlCall, p_ctlTarget, p_intType, p_blnVerify, p_employeeID);
        }

        /// <summary>
        /// 构造签名控件
        /// </summary>
        /// <param name="p_ctlCall">触发绑定事件的控件</param>
        /// <param name="p_ctlTarget">签名目标控件</param>
        /// <param name="p_intType">签名类型0：权限I笔签名；1：权限II笔签名；21：权限III笔签名；22主治医师会诊签名；3：护士签名</param>
        /// <param name="p_strDeptID">科室ID</param>
        /// <param name="p_blnVerify">是否验证页眉中当前签名人的姓名和签名人身份。</param>
        public void m_mthBind(Control p_ctlCall, Control p_ctlTarget, int p_intType, string p_strDeptID, bool p_blnVerify)
        {
            ((dynamic)this.objTool).m_mthBindEmployeeSign(p_ctlCall, p_ctlTarget, p_intType,p_strDeptID, p_blnVerify);
        }

        #endregion
        
    }
}

/*
 * Holds two process-wide static values, a custom form menu initializer and the current patient,
 * each read and replaced through a static property. Both are null until set, and a value set from
 * anywhere is seen by every form.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;// 病人的VO
using jalmeDor;

namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>
    /// 为界面生成后提供的外部可操作按钮菜单初始化功能类
    /// </summary>
    /// <remarks>为了方便外部可操作按钮菜单的添加,请修改在该函数功能中进行；size大小与位置请在ctlCustomForm_Load(object sender, EventArgs e)；
    /// </remarks>
    public class clsExteriorFunctionInterface
    {
        /// <summary>
        /// 自定义功能的菜单
        /// </summary>
        static iCustomFormMenuInit ojbCustomFormMenuInit;
        /// <summary>
        /// 自定义功能的菜单的属性以来接口iCustomFormMenuInit
        /// </summary>
        public static iCustomFormMenuInit P_ojbCustomFormMenuInit
        {
            get { return ojbCustomFormMenuInit; }
            set { ojbCustomFormMenuInit = value; }
        }




        /// <summary>
        /// 界面的病人对象
        /// </summary>
        static clsEmrPatient_VO m_objCurrentPatient;
        /// <summary>
        /// 界面的病人对象的属性方法
        /// </summary>
        public static clsEmrPatient_VO s_ObjCurrentPatient
        {
            get { return m_objCurrentPatient; }
            set { m_objCurrentPatient = value; }
        }

        /// <summary>
        /// Instances hold nothing; all state is static.
        /// </summary>
        public clsExteriorFunctionInterface()
        { }
    }
}

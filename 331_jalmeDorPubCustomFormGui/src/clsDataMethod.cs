/*
 * Opens the user-defined data editor and custom form windows as children of the shared MDI parent
 * kept in clsGlobalValueTool. An external caller's request copies four patient identifiers into
 * the global patient. It then refuses to open a second window whose trimmed caption equals the
 * requested form name, and hands a new submit value to OpenGridCustom. Both OpenGridCustom
 * overloads show the form only when its m_blnRightForm flag is set after construction, give it the
 * global patient after Show, and return that flag.
 */
namespace jalmeDor.Pub.CustomForm.Gui{using System;using System.Collections.Generic;using System.Linq;using System.Text;using jalmeDor.Base.ValueObject;using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;

    /// <summary>
    /// 在任意模块可访问的方法
    /// </summary>
    public class clsDataMethod
    {
        /// <summary>
        /// 打开数据维护界面
        /// </summary>
        public void OpenGridUser()
        {
            frmUserDefinedEditor frm = new frmUserDefinedEditor();
            frm.MdiParent = clsGlobalValueTool.s_frmMDIParent;
            frm.Show();
        }

        /// <summary>
        /// 打开自定义
        /// </summary>
        /// <param name="clsCuSub"></param>
        public static bool OpenGridCustom(clsCustom_SubmitValue clsCuSub)
        {
            frmCustomFormBase frm = new frmCustomFormBase(clsCuSub);
            frm.MdiParent = clsGlobalValueTool.s_frmMDIParent;
            // If m_blnRightForm is false the form is built but never shown; the same flag is
            // returned so the caller knows whether a window appeared.
            if (frm.m_blnRightForm)
            {
                frm.MdiParent = clsGlobalValueTool.s_frmMDIParent;
                frm.Show();
                frm.m_mthSetPatient(clsGlobalValueTool.s_objGlobalPatient);
            }
            return frm.m_blnRightForm;
        }

        /// <summary>
        /// 打开自定义
        /// </summary>
        /// <param name="clsCuSub"></param>
        public static bool OpenGridCustom(clsCustom_SubmitValue clsCuSub, int IsAdmin)
        {
            frmCustomFormBase frm = new frmCustomFormBase(clsCuSub, IsAdmin);
            frm.MdiParent = clsGlobalValueTool.s_frmMDIParent;
            // Same flow as the single-argument overload; IsAdmin only goes to the form's
            // constructor.
            if (frm.m_blnRightForm)
            {
                frm.MdiParent = clsGlobalValueTool.s_frmMDIParent;
                frm.Show();
                frm.m_mthSetPatient(clsGlobalValueTool.s_objGlobalPatient);
            }
            return frm.m_blnRightForm;
        }

        /// <summary>
        /// 外接程序提供自定义维护表表单 
        /// </summary>
        /// <param name="m_strFormID">自定义维护表表单ID</param>
        /// <param name="p_objPatient">所要传入的患者basemodel</param>
        public void m_mthShowCustomFormForExternal(string m_strFormID,string p_strFormName,clsGlobalPatientBaseInfo_VO p_objPatient)
        {
            try
            {
                 //自定义护理单参数
                clsGlobalValueTool.s_objGlobalPatient = new clsGlobalPatientBaseInfo_VO();
                // A fresh patient object replaces the global one before the duplicate check below,
                // so it is replaced even when the method returns early; only department, area,
                // inpatient and register IDs are copied.
                clsGlobalValueTool.s_objGlobalPatient.m_strDeptID = p_objPatient.m_strDeptID;//科室ID
                clsGlobalValueTool.s_objGlobalPatient.m_strAreaID = p_objPatient.m_strAreaID;
                clsGlobalValueTool.s_objGlobalPatient.m_strInPatientID = p_objPatient.m_strInPatientID;//住院号
                clsGlobalValueTool.s_objGlobalPatient.m_strRegisterID= p_objPatient.m_strRegisterID;//挂号ID

                foreach (var item in clsGlobalValueTool.s_frmMDIParent.MdiChildren)
                {
                    // Only the caption is trimmed, not p_strFormName: a caption " Form A " matches
                    // "Form A", but a requested name "Form A " matches nothing.
                    if (item.Text.Trim() == p_strFormName)
                    {
                        System.Windows.Forms.MessageBox.Show("该" + item.Text.Trim() + "表单已经打开，不能重复被打开！", "提示");
                        return;
                    }
                }
                
                clsCustom_SubmitValue clsCuSub = new clsCustom_SubmitValue();
                // A null p_objPatient above, or a form id that is not an integer, throws; the
                // catch below logs it and no form opens.
                clsCuSub.m_intFormID = int.Parse(m_strFormID);
                clsCuSub.m_strFormName = p_strFormName;
                // The flag returned by OpenGridCustom is ignored, so a form that is not shown
                // gives no message here.
                clsDataMethod.OpenGridCustom(clsCuSub);
            }
            catch (Exception ex)
            {
                clsLogText m_objLog = new clsLogText();
                m_objLog.LogError(ex);

            }

        }

    }
}

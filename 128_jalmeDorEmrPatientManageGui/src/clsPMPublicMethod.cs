/*
 * Shares the current patient, department and area through static fields on frmHRPExplorer, so
 * every caller reads and writes the same selection and the last set wins. The base-info editor
 * instead takes the global patient from clsGlobalValueTool, opens a modal edit form for its
 * register ID and turns the dialog result into 1 or -1.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Base.ValueObject;

using jalmeDor.Emr.PatientManage.Gui;

using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;
// (jalmeDor.Emr.WPFUCExplorer: no part declares this namespace and nothing here uses it; the WPF explorer is Emr.WPFUCExplorer, 131)
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Emr.PatientManage.Gui
{
    /// <summary>
    /// HRP 流程 管理类
    /// </summary>
    public class clsPMPublicMethod
    {
        /// <summary>
        /// 设置当前的病人
        /// </summary>
        /// <param name="p_objPatient"></param>
        public void m_mthSetEmrCurrentPatient(jalmeDor.Emr.ValueObject.clsEmrInBedPatient_VO p_objPatient)
        {
            // The target is static, so the change is seen through the form type rather than
            // through one window instance.
            jalmeDor.Emr.PatientManage.Gui.frmHRPExplorer.objpCurrentPatient = p_objPatient;
        }
        /// <summary>
        /// 获得病人
        /// </summary>
        /// <returns></returns>
        public jalmeDor.Emr.ValueObject.clsEmrInBedPatient_VO m_mthGetEmrCurrentPatient()
        {
            return frmHRPExplorer.objpCurrentPatient;
        }
        public void m_mthSetEmrCurrentDept(jalmeDor.Emr.ValueObject.clsEmrDept_VO p_objDept)
        {
            frmHRPExplorer.objpCurrentDepartment = p_objDept;
        }
        public jalmeDor.Emr.ValueObject.clsEmrDept_VO m_mthGetEmrCurrentDept()
        {
            return frmHRPExplorer.objpCurrentDepartment;
        }
        public void m_mthSetEmrCurrentArea(jalmeDor.Emr.ValueObject.clsEmrDept_VO p_objDept)
        {
            // The area is held as a department value object, in a separate static field from the
            // current department.
            frmHRPExplorer.objpCurrentArea = p_objDept;
        }
        public jalmeDor.Emr.ValueObject.clsEmrDept_VO m_mthGetEmrCurrentArea()
        {
            return frmHRPExplorer.objpCurrentArea;
        }

        #region 病案首页

        /// <summary>
        /// 修改病人基本信息-弹出式页面
        /// </summary>
        /// <param name="p_frmParent">父窗体</param>
        /// <returns>成功：1  失败：-1</returns>
        public long m_lngEditCurrentPatientSimpleBaseInfo(Form p_frmParent)
        {
            long returnValue = 0;

            // Without a global patient there is no register ID to pass, so -1 is returned and no
            // dialog is shown.
            if (clsGlobalValueTool.s_objGlobalPatient == null)
            {
                return -1;
            }

            frmEditPatientBasInfo l_frmEditPatient = new frmEditPatientBasInfo(clsGlobalValueTool.s_objGlobalPatient.m_strRegisterID, false);
            // ShowDialog blocks until the form closes and makes p_frmParent its owner.
            DialogResult l_dlgResult = l_frmEditPatient.ShowDialog(p_frmParent);

            // Only OK counts as success; Cancel or any other close gives -1, the same code as a
            // missing patient, so callers cannot tell the two apart.
            if (l_dlgResult == DialogResult.OK)
            {
                returnValue = 1;
            }
            else
            {
                returnValue = -1;
            }

            return returnValue;
        }

        #endregion

    }
}

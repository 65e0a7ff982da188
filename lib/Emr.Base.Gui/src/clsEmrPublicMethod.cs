using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// EMR 公共方法: 提示框
    /// </summary>
    public partial class clsEmrPublicMethod
    {
        private const string c_strCaption = "电子病历";

        /// <summary>
        /// 信息提示框(确定)
        /// </summary>
        public static DialogResult ShowInformationMessageBox(string p_strMessage)
        {
            return MessageBox.Show(p_strMessage, c_strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 信息提示框(指定按钮)
        /// </summary>
        public static DialogResult ShowInformationMessageBox(string p_strMessage, MessageBoxButtons p_enmButtons)
        {
            return MessageBox.Show(p_strMessage, c_strCaption, p_enmButtons, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 病历记录可由创建者自由修改(不留修改痕迹)的时间, 单位小时
        /// </summary>
        public static int m_intEmrCanModifyTime = 6;

        /// <summary>
        /// 电子病历当前病人(插入检查/检验结果、段落模板取病人字段时用; 编辑器没有登记号时取它的登记号)
        /// </summary>
        public static clsEmrPatientBaseInfo_VO m_objGlobalPatient { get; set; }

        /// <summary>
        /// 把登录者设为默认签名人: 文本框显示职称+姓名, Tag 为该员工(clsEmrEmployeeBase_VO)
        /// </summary>
        public static void m_mthSetDefaulEmployee(System.Windows.Forms.Control p_ctl)
        {
            if (p_ctl == null)
            {
                return;
            }
            clsEmrEmployeeBase_VO objEmp = s_objFromGlobalEmployee(clsGlobalValueTool.m_ObjGlobalEmployee);
            if (objEmp == null)
            {
                return;
            }
            ListView lsv = p_ctl as ListView;
            if (lsv != null)
            {
                lsv.Items.Clear();
                ListViewItem item = new ListViewItem(objEmp.m_strGetTechnicalRankAndName.Trim());
                item.Tag = objEmp;
                lsv.Items.Add(item);
                return;
            }
            p_ctl.Text = objEmp.m_strGetTechnicalRankAndName.Trim();
            p_ctl.Tag = objEmp;
            p_ctl.Enabled = true;
        }

        /// <summary>
        /// 按员工号取员工(取不到时 p_objEmp 为 null). 返回值 &gt; 0 为取到
        /// </summary>
        public long m_lngGetEmpByID(string p_strEmpNo, out clsEmrEmployeeBase_VO p_objEmp)
        {
            p_objEmp = s_objGetEmrEmployee(p_strEmpNo);
            return p_objEmp == null ? 0 : 1;
        }

        /// <summary>
        /// 按员工号取员工(取不到时 p_objEmp 为 null). 返回值 &gt; 0 为取到
        /// </summary>
        public long m_lngGetEmpByNO(string p_strEmpNo, ref clsEmrEmployeeBase_VO p_objEmp)
        {
            p_objEmp = s_objGetEmrEmployee(p_strEmpNo);
            return p_objEmp == null ? 0 : 1;
        }

        /// <summary>
        /// 按员工号取员工(登录者直接取全局员工, 其余经全局数据中间层)
        /// </summary>
        public static clsEmrEmployeeBase_VO s_objGetEmrEmployee(string p_strEmpNo)
        {
            if (string.IsNullOrEmpty(p_strEmpNo))
            {
                return null;
            }
            clsGlobalEmployeeVO objLogin = clsGlobalValueTool.m_ObjGlobalEmployee;
            if (objLogin != null && (objLogin.m_strEMPNO_CHR == p_strEmpNo.Trim() || objLogin.m_strEMPID_CHR == p_strEmpNo.Trim()))
            {
                return s_objFromGlobalEmployee(objLogin);
            }
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria == null ? string.Empty : clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            return s_objFromGlobalEmployee(new clsGlobalValueTool().m_objGetEmployeeInfoByHjalririaID(p_strEmpNo.Trim(), strHjalririaID));
        }

        private static clsEmrEmployeeBase_VO s_objFromGlobalEmployee(clsGlobalEmployeeVO p_objEmp)
        {
            if (p_objEmp == null)
            {
                return null;
            }
            clsEmrEmployeeBase_VO objEmp = new clsEmrEmployeeBase_VO();
            objEmp.m_strEMPID_CHR = p_objEmp.m_strEMPID_CHR;
            objEmp.m_strEMPNO_CHR = p_objEmp.m_strEMPNO_CHR;
            objEmp.m_strLASTNAME_VCHR = p_objEmp.m_strLASTNAME_VCHR;
            objEmp.m_strTECHNICALRANK_CHR = p_objEmp.m_strTECHNICALRANK_CHR;
            objEmp.m_strTechnicalRank = p_objEmp.m_strTECHNICALRANK_CHR;
            objEmp.m_strDefaultDeptID = p_objEmp.m_strDEPTCODE_CHR;
            return objEmp;
        }
    }
}

using System.Windows.Forms;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Base.Gui
{
    public partial class clsEmrPublicMethod
    {
        /// <summary>
        /// 病历窗体的编辑状态(显示在窗体标题上, frmHRPBaseForm.m_mthChangeFormText); 中文名与英文名为同一状态的两种写法
        /// </summary>
        public enum enmFormEditStatus
        {
            None = 0,
            /// <summary>没有选中病人</summary>
            NoPatient = 1,
            /// <summary>新建记录</summary>
            New = 2,
            /// <summary>打开已有记录</summary>
            Open = 3,
            /// <summary>修改记录</summary>
            Modify = 4,
            /// <summary>可新建或修改</summary>
            EditOrNew = 5,
            /// <summary>只读</summary>
            ReadOnly = 6,
            /// <summary>可编辑</summary>
            Editable = 7,
            可编辑 = Editable,
            不可编辑 = ReadOnly,
            /// <summary>已修改未保存</summary>
            未保存 = 8,
            /// <summary>已保存</summary>
            已保存 = 9
        }

        /// <summary>
        /// 没有权限时的提示(中间层返回 -40)
        /// </summary>
        public static void s_mthShowNotPermitMessage()
        {
            ShowInformationMessageBox("对不起，您没有权限修改！");
        }

        /// <summary>
        /// 编辑状态在窗体标题上的说明
        /// </summary>
        public static string s_strFormEditStatusText(enmFormEditStatus p_enmStatus)
        {
            switch (p_enmStatus)
            {
                case enmFormEditStatus.NoPatient: return "未选择病人";
                case enmFormEditStatus.New: return "新建";
                case enmFormEditStatus.Open: return "打开";
                case enmFormEditStatus.Modify: return "修改";
                case enmFormEditStatus.EditOrNew: return "新建/修改";
                case enmFormEditStatus.ReadOnly: return "只读";
                case enmFormEditStatus.Editable: return "可编辑";
                case enmFormEditStatus.未保存: return "未保存";
                case enmFormEditStatus.已保存: return "已保存";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 登录员工是否有名为 p_strRoleName 的角色(如“病案室”)
        /// </summary>
        public static bool s_blnCheckLoginEmpRole(string p_strRoleName)
        {
            if (string.IsNullOrEmpty(p_strRoleName) || clsGlobalValueTool.m_ObjGlobalEmployee == null || clsGlobalValueTool.m_OblGlobalHjalriria == null)
            {
                return false;
            }
            jalmeDor.Base.Global.Data.clsGlobalRoleVO[] objRoleArr = new clsGlobalValueTool().m_objGetRoleEmp(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (objRoleArr == null)
            {
                return false;
            }
            foreach (jalmeDor.Base.Global.Data.clsGlobalRoleVO objRole in objRoleArr)
            {
                if (objRole != null && objRole.m_strNAME_VCHR != null && objRole.m_strNAME_VCHR.Trim() == p_strRoleName.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 询问(是/否)
        /// </summary>
        public static DialogResult ShowQuestionMessageBox(string p_strMessage)
        {
            return MessageBox.Show(p_strMessage, c_strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}

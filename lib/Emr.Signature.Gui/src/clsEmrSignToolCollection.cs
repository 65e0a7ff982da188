using System;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Login;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Signature.Gui
{
    /// <summary>
    /// 电子签名工具: binds a sign button to a signature box. Clicking the button signs with the
    /// login employee, or, when verification is asked for, with the employee who passes the
    /// employee number + password check (frmVerifyEmpByPwd). The signer (clsEmrEmployeeBase_VO)
    /// is put into the box: a text box gets the rank and name as Text and the employee as Tag
    /// (which the forms read back when saving), a list view gets one item per signer.
    /// </summary>
    public class clsEmrSignToolCollection
    {
        /// <summary>表单ID</summary>
        public string m_strFORMID_VCHR = string.Empty;
        /// <summary>表单记录ID</summary>
        public string m_strFORMRECORDID_VCHR = string.Empty;
        /// <summary>登记号</summary>
        public string m_strRegisterId = string.Empty;
        /// <summary>签名ID</summary>
        public string m_strSIGNIDID_VCHR = string.Empty;
        /// <summary>签名内容</summary>
        public string m_strSTRUCT_TXT = string.Empty;

        /// <summary>
        /// 构造签名控件
        /// </summary>
        /// <param name="p_ctlCall">触发签名的控件</param>
        /// <param name="p_ctlTarget">签名目标控件</param>
        /// <param name="p_intType">签名类型0：权限I笔签名；1：权限II笔签名；21：权限III笔签名；22主治医师会诊签名；3：护士签名</param>
        /// <param name="p_blnVerify">是否验证签名人身份(工号+密码)</param>
        public void m_mthBindEmployeeSign(Control p_ctlCall, Control p_ctlTarget, int p_intType, bool p_blnVerify)
        {
            m_mthBind(p_ctlCall, p_ctlTarget, p_blnVerify, null);
        }

        /// <summary>
        /// 构造签名控件
        /// </summary>
        /// <param name="p_employeeID">默认签名人员ID(验证时预填其工号)</param>
        public void m_mthBindEmployeeSign(Control p_ctlCall, Control p_ctlTarget, int p_intType, bool p_blnVerify, string p_employeeID)
        {
            m_mthBind(p_ctlCall, p_ctlTarget, p_blnVerify, p_employeeID);
        }

        /// <summary>
        /// 构造签名控件
        /// </summary>
        /// <param name="p_strDeptID">科室ID</param>
        public void m_mthBindEmployeeSign(Control p_ctlCall, Control p_ctlTarget, int p_intType, string p_strDeptID, bool p_blnVerify)
        {
            m_mthBind(p_ctlCall, p_ctlTarget, p_blnVerify, null);
        }

        /// <summary>
        /// 构造多个签名控件: 第 i 个按钮签到第 i 个签名框
        /// </summary>
        public void m_mthBindEmployeeSign(Control[] p_ctlCalls, Control[] p_ctlTargets, int[] p_intTypes, bool[] p_blnVerifys)
        {
            for (int i = 0; i < p_ctlCalls.Length; i++)
            {
                m_mthBindEmployeeSign(p_ctlCalls[i], p_ctlTargets[i], p_intTypes[i], p_blnVerifys[i]);
            }
        }

        private void m_mthBind(Control p_ctlCall, Control p_ctlTarget, bool p_blnVerify, string p_strEmployeeID)
        {
            if (p_ctlCall == null || p_ctlTarget == null) return;
            p_ctlCall.Click += delegate (object sender, EventArgs e)
            {
                clsEmrEmployeeBase_VO objSigner = m_objGetSigner(p_blnVerify, p_strEmployeeID);
                if (objSigner != null) m_mthSetSigner(p_ctlTarget, objSigner);
            };
        }

        private clsEmrEmployeeBase_VO m_objGetSigner(bool p_blnVerify, string p_strEmployeeID)
        {
            clsEmrEmployeeBase_VO objEmp = new clsEmrEmployeeBase_VO();
            jalmeDor.Base.Global.Data.clsGlobalEmployeeVO objLogin = clsGlobalValueTool.m_ObjGlobalEmployee;
            if (!p_blnVerify && objLogin != null)
            {
                objEmp.m_strEMPID_CHR = objLogin.m_strEMPID_CHR;
                objEmp.m_strEMPNO_CHR = objLogin.m_strEMPNO_CHR;
                objEmp.m_strLASTNAME_VCHR = objLogin.m_strLASTNAME_VCHR;
                objEmp.m_strTECHNICALRANK_CHR = objLogin.m_strTECHNICALRANK_CHR;
                objEmp.m_strTechnicalRank = objLogin.m_strTECHNICALRANK_CHR;
                objEmp.m_strDefaultDeptID = objLogin.m_strDEPTCODE_CHR;
                return objEmp;
            }
            string strEmpNo = string.Empty;
            string strEmpName = string.Empty;
            if (objLogin != null && (string.IsNullOrEmpty(p_strEmployeeID) || p_strEmployeeID == objLogin.m_strEMPID_CHR))
            {
                strEmpNo = objLogin.m_strEMPNO_CHR;
                strEmpName = objLogin.m_strLASTNAME_VCHR;
            }
            using (frmVerifyEmpByPwd frmVerify = new frmVerifyEmpByPwd(strEmpNo, strEmpName))
            {
                if (frmVerify.ShowDialog() != DialogResult.OK || !frmVerify.m_BlnIsPass) return null;
                objEmp.m_strEMPID_CHR = frmVerify.m_StrEmpID;
                objEmp.m_strEMPNO_CHR = frmVerify.m_StrEmpNo;
                objEmp.m_strLASTNAME_VCHR = frmVerify.m_StrEmpName;
                if (objLogin != null && objLogin.m_strEMPID_CHR == frmVerify.m_StrEmpID)
                {
                    objEmp.m_strTECHNICALRANK_CHR = objLogin.m_strTECHNICALRANK_CHR;
                    objEmp.m_strTechnicalRank = objLogin.m_strTECHNICALRANK_CHR;
                }
            }
            return objEmp;
        }

        private static void m_mthSetSigner(Control p_ctlTarget, clsEmrEmployeeBase_VO p_objSigner)
        {
            ListView lsvTarget = p_ctlTarget as ListView;
            if (lsvTarget != null)
            {
                foreach (ListViewItem itemOld in lsvTarget.Items)
                {
                    clsEmrEmployeeBase_VO objOld = itemOld.Tag as clsEmrEmployeeBase_VO;
                    if (objOld != null && objOld.m_strEMPID_CHR == p_objSigner.m_strEMPID_CHR) return;
                }
                ListViewItem item = new ListViewItem(p_objSigner.m_strGetTechnicalRankAndName.Trim());
                item.Tag = p_objSigner;
                lsvTarget.Items.Add(item);
                return;
            }
            p_ctlTarget.Text = p_objSigner.m_strGetTechnicalRankAndName.Trim();
            p_ctlTarget.Tag = p_objSigner;
        }
    }
}

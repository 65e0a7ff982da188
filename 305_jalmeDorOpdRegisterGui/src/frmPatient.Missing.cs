using System;
using System.Collections.Generic;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 旧系统病人档案（按旧卡号查到的病人号、姓名、费用类别及其编号），由 clsController_Patient 填写。
    /// </summary>
    public class clsOldPatient_VO
    {
        public string strPatientID = string.Empty;
        public string strPatientName = string.Empty;
        public string strPayTypeName = string.Empty;
        public string strPayTypeNO = string.Empty;
        public string strPatientCategory = string.Empty;
    }

    public partial class frmPatient
    {
        /// <summary>
        /// 费用类别页签切换后要做的事（m_mthTabPayType 挂在 EnvTabPayType 上）
        /// </summary>
        public delegate void envTabPayType();

        /// <summary>
        /// 是否必须输入项（参数 0047 列出的编号）
        /// </summary>
        internal bool m_blnIsMustInput(string p_strCode)
        {
            return _lstMustInputs != null && _lstMustInputs.Contains(p_strCode);
        }

        /// <summary>
        /// 记下必须输入项（参数 0047），保存时 m_blnIsMustInput 据此检查
        /// </summary>
        private void m_mthSetMustInputs(List<string> p_lstMustInputs)
        {
            _lstMustInputs = p_lstMustInputs ?? new List<string>();
        }

        /// <summary>
        /// 读卡准备：读卡器是设备，这里等操作员在卡号框刷卡/输入卡号
        /// </summary>
        private void m_mthReadyReadCard()
        {
            this.txtPatientid.Focus();
            this.txtPatientid.SelectAll();
        }

        /// <summary>
        /// 停止读卡（没有打开的读卡设备，无事可做）
        /// </summary>
        private void m_mthStopReadCard()
        {
        }

        /// <summary>
        /// 医保读卡（行政身份编号 p_strPayTypeID）：按身份证号取参保人信息填入界面
        /// </summary>
        public void m_mthGxjsReadCard(string strPayTypeID)
        {
            jalmeDor.Ins.Interface.clsInsInterface objInterface_Insurance = new jalmeDor.Ins.Interface.clsInsInterface();
            jalmeDor.Ins.ValueObject.clsXAYB_Person objXayb_person = new jalmeDor.Ins.ValueObject.clsXAYB_Person();
            objInterface_Insurance.m_lngInsGetPersonInfo("015", strPayTypeID, this.txtIDCard.Text.Trim(), "", ref objXayb_person, false, true, 1);
            cobPaytypeid.txtValuse = "";
            this.txtInsuranceID.Text = objXayb_person.m_strYbkh;
            this.txtPatientName.Text = objXayb_person.m_strName;
            this.cboSex.Text = objXayb_person.m_strSex;
            this.m_Age.Text = objXayb_person.m_strAge;
            cobPaytypeid.Focus();
        }

        /// <summary>
        /// 取记帐单位列表到 lsvUnite（单位编号、单位名称）
        /// </summary>
        private void m_GetUnits()
        {
            System.Data.DataTable dtbUnits = null;
            objController.m_lngGetUnits(out dtbUnits);
            this.lsvUnite.Items.Clear();
            if (dtbUnits == null || dtbUnits.Columns.Count == 0)
                return;
            if (this.lsvUnite.Columns.Count == 0)
            {
                this.lsvUnite.Columns.Add("单位编号", 100);
                this.lsvUnite.Columns.Add("单位名称", 200);
            }
            foreach (System.Data.DataRow dr in dtbUnits.Rows)
            {
                System.Windows.Forms.ListViewItem objItem = new System.Windows.Forms.ListViewItem(dr[0].ToString().Trim());
                objItem.SubItems.Add(dtbUnits.Columns.Count > 1 ? dr[1].ToString().Trim() : string.Empty);
                this.lsvUnite.Items.Add(objItem);
            }
        }

        /// <summary>
        /// 显示/隐藏详细资料区
        /// </summary>
        private void m_SetVissible(bool p_blnVisible)
        {
            this.gpbParticular.Visible = p_blnVisible;
        }

        /// <summary>
        /// 全角转半角
        /// </summary>
        private string ToDBC(string p_strInput)
        {
            char[] arrChar = p_strInput.ToCharArray();
            for (int i = 0; i < arrChar.Length; i++)
            {
                if (arrChar[i] == '\u3000')
                    arrChar[i] = ' ';
                else if (arrChar[i] > '\uFF00' && arrChar[i] < '\uFF5F')
                    arrChar[i] = (char)(arrChar[i] - 65248);
            }
            return new string(arrChar);
        }

        /// <summary>
        /// 离开身份证号框：由身份证号算出生日期、年龄和性别
        /// </summary>
        internal void txtIDCard_Leave(object sender, EventArgs e)
        {
            objController.m_blnIDCardToAge();
        }

        private void TxtIDCard_LostFocus(object sender, EventArgs e)
        {
            txtIDCard_Leave(sender, e);
        }

        /// <summary>
        /// 院友名牌（扩展卡，参数 9302）：打开名牌选择
        /// </summary>
        private void btnExtendCard_Click(object sender, EventArgs e)
        {
            if (m_objExtendCardSuppoer_Query == null)
                return;
            m_objExtendCardSuppoer_Query.Focus();
            m_objExtendCardSuppoer_Query.DroppedDown = true;
        }

        /// <summary>
        /// 名牌选中后在查询框按下的键：回车即按当前查询方式查询
        /// </summary>
        private void m_txtFieltValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                m_txtFieltValue_KeyPress(sender, new System.Windows.Forms.KeyPressEventArgs('\r'));
        }
    }
}

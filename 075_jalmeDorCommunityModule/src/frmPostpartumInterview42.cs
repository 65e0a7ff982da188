/*
 * Displays one postpartum 42-day visit record. The constructor builds the controls and, when given
 * a value object, copies its fields into them. For each exam item, code 1 checks the normal radio
 * button and code 2 checks the abnormal one and also fills its combo box; any other code leaves
 * both unchecked. The two blood pressure boxes check their own text on every change, turning red
 * when out of range and cutting off characters that are not digits.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using System.Data.SqlClient;
using jalmeDor.CommunityModule;
namespace jalmeDor.CommunityModule
{
    public partial class frmPostpartumInterview42 : Form
    {
       public  frmPostpartumInterview42(clsPostpartuminterview42_VO p_objVO)
        {
            InitializeComponent();
            // A null value object skips filling, so every control keeps its designer default.
            if (p_objVO != null) m_mthShowInfo(p_objVO);
        }
        #region 产后42天访视记录

        /// <summary>
        /// 显示产后42天 信息
        /// </summary>
        /// <param name="objVO"></param>
        private void m_mthShowInfo(clsPostpartuminterview42_VO objVO)
        {
            // MinValue stands for no date, and the picker is left blank. The format string matches
            // the mask "0000年90月90日".
            if (objVO.m_dtmINTERVIEWDATE_DAT != DateTime.MinValue)
                m_dtpPPVDate.Text = objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日");
            m_txtListPPVVisitor.Text = objVO.m_strINTERVIEWER_CHR;
            // A stored zero is shown as an empty box rather than "0"; the diastolic line below
            // does the same.
            m_txtMsys.Text = objVO.m_intMSYSTOLICPR_INT == 0 ? "" : objVO.m_intMSYSTOLICPR_INT.ToString();
            m_txtMdias.Text = objVO.m_intMDIASTOLICPR_INT == 0 ? "" : objVO.m_intMDIASTOLICPR_INT.ToString();
            m_txtHealthInfo.Text = objVO.m_strHEALTHINFO_VCHR;
            m_txtMindInfo.Text = objVO.m_strMINDINFO_VCHR;
            if (objVO.m_intBREAST_INT == 1)
            {
                m_rdbRFZC.Checked = true;
            }
            else if (objVO.m_intBREAST_INT == 2)
            {
                m_rdbRFYC.Checked = true;
                m_cboRFYC.Text = objVO.m_strBREAST_VCHR;
            }
            if (objVO.m_intUTERINA_INT == 1)
            {
                m_rdbELZC.Checked = true;
            }
            else if (objVO.m_intUTERINA_INT == 2)
            {
                m_rdbELYC.Checked = true;
                m_cboELYC.Text = objVO.m_strUTERINA_VCHR;
            }
            if (objVO.m_intUTERUS_INT == 1)
            {
                m_rdbZGZC.Checked = true;
            }
            else if (objVO.m_intUTERUS_INT == 2)
            {
                m_rdbZGYC.Checked = true;
                m_cboZGYC.Text = objVO.m_strUTERUS_VCHR;
            }
            if (objVO.m_intWOUND_INT == 1)
            {
                m_rdbSKZC.Checked = true;
            }
            else if (objVO.m_intWOUND_INT == 2)
            {
                m_rdbSKYC.Checked = true;
                m_cboSKYC.Text = objVO.m_strWOUND_VCHR;
            }
            m_txtOtherInfo.Text = objVO.m_strOTHER_VCHR;
            if (objVO.m_intCLASS_INT == 1)
            {
                m_rdbFLYHF.Checked = true;
            }
            else if (objVO.m_intCLASS_INT == 2)
            {
                m_rdbFLWHF.Checked = true;
                m_cboFLWHF.Text = objVO.m_strCLASS_VCHR;
            }
            // Each character of the guidance string is a flag, read by its position, so the string
            // must have at least four characters. For example, "1010" checks the first and third
            // boxes.
            if (objVO.m_strGUIDANCE_VCHR[0] == '1')
                m_chkZDXBJ.Checked = true;
            if (objVO.m_strGUIDANCE_VCHR[1] == '1')
                m_chkZDBY.Checked = true;
            if (objVO.m_strGUIDANCE_VCHR[2] == '1')
                m_chkZDCMRWY.Checked = true;
            if (objVO.m_strGUIDANCE_VCHR[3] == '1')
            {
                // Free-text guidance is shown only when the fourth flag is set.
                m_chkZDQT.Checked = true;
                m_cboZDQT.Text = objVO.m_strOTHERGUIDANCE_VCHR;
            }
            // Code 1 checks the first option; code 2 checks the referral option and fills in the
            // reason and the organisation with department.
            if (objVO.m_intDISPOSE_INT == 1)
                m_rdbCLJA.Checked = true;
            else if (objVO.m_intDISPOSE_INT == 2)
            {
                m_rdbCLZZ.Checked = true;
                m_cboZZYY.Text = objVO.m_strTURNDIAGNOSEREASON_VCHR;
                m_cboZZJGJKS.Text = objVO.m_strTURNDIAGNOSEORGANDEPT_VCHR;
            }
        }

        #endregion

        /// <summary>
        /// The colour is reset to black first, then set to red outside 90–139. For example, 85 and
        /// 140 turn red, and 120 stays black. Empty text counts as 0, so it is also marked red.
        /// </summary>
        private void m_txtMsys_TextChanged(object sender, EventArgs e)
        {
            m_txtMsys.ForeColor = Color.Black;
            try
            {
                int m = m_txtMsys.Text == "" ? 0 : Convert.ToInt32(m_txtMsys.Text.ToString());
                if (m > 139 || m < 90)
                {
                    m_txtMsys.ForeColor = Color.Red;
                }
            }
            catch (Exception err)
            {
                // Non-numeric or overflowing text drops its last trimmed character; "12a" becomes
                // "12". Setting Text raises this handler again before the message appears.
                if (m_txtMsys.Text.ToString().Trim().Length > 1)
                {
                    m_txtMsys.Text = m_txtMsys.Text.ToString().Trim().Substring(0, m_txtMsys.Text.ToString().Trim().Length - 1);
                }
                else
                {
                    m_txtMsys.Text = "";
                }
                MessageBox.Show("该文本框中只能输入数字！");
            }
        }        

        private void m_txtMdias_TextChanged(object sender, EventArgs e)
        {
            m_txtMdias.ForeColor = Color.Black;
            try
            {
                int m = m_txtMdias.Text == "" ? 0 : Convert.ToInt32(m_txtMdias.Text.ToString());
                // Same pattern as the systolic box, but the normal range is 60–89.
                if (m > 89 || m < 60)
                {
                    m_txtMdias.ForeColor = Color.Red;
                }
            }
            catch (Exception err)
            {
                if (m_txtMdias.Text.ToString().Trim().Length > 1)
                {
                    m_txtMdias.Text = m_txtMdias.Text.ToString().Trim().Substring(0, m_txtMdias.Text.ToString().Trim().Length - 1);
                }
                else
                {
                    m_txtMdias.Text = "";
                }
                MessageBox.Show("该文本框中只能输入数字！");
            }
        }
    }
}

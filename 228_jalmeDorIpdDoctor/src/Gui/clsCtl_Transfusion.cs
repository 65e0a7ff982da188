/*
 * Runs the inpatient blood transfusion application form. m_mthInit reads system parameter 3004,
 * shows the patient's details, loads any saved application plus its lab results through
 * clsDcl_Transfusion, and fills the form and the result grid. m_intExists, m_objMain and
 * m_objResult are set by that load and later read by m_intSave. m_intSave either adds a new
 * application together with the results or updates the main record. m_mthRecResult asks the
 * service to receive results again, then runs m_mthInit once more.
 */
using System;
using System.Collections.Generic;
using jalmeDor;

using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Info;
using System.Drawing;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 血液申请Controller
    /// </summary>
    /// <remarks>
    /// 考虑Svc的Domain根据Svc需要创建，一般不需要创建对应多个Svc的Domain。
    /// Domain是为了分层，将部分功能代码从Svc下放到Domain类中去。
    /// </remarks>
    public class clsCtl_Transfusion : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 窗体
        /// </summary>
        private frmTransfusion_Apply m_objViewer;

        /// <summary>
        /// 设置窗体属性
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The form must be a frmTransfusion_Apply, and this has to run before m_mthInit, which
            // reads every control through m_objViewer.
            m_objViewer = (frmTransfusion_Apply)frmMDI_Child_Base_in;
        }
        private clsDcl_Transfusion m_objSvc = null;
        private clsTranfusionResult_VO[] m_objResult = null;
        private clsTranfusionMain_VO m_objMain = null;

        /// <summary>
        /// Set by the load in m_mthInit. Zero means no saved application exists yet: it chooses the
        /// "new" title and makes m_intSave add a record instead of updating one.
        /// </summary>
        private int m_intExists = 0;
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_Transfusion()
        {
            m_objSvc = new clsDcl_Transfusion();
        }

        /// <summary>
        /// 初始化我们
        /// </summary>
        internal void m_mthInit()
        {
            // System parameter "3004" for the current hjalriria is a ';'-separated list. The list
            // is passed to the service both for loading and for re-receiving results.
            m_objViewer.m_strAppUnitArr = clsGlobalParameterSettingTool.s_strGetSysParameterValue("3004", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(';');
            // The patient text boxes are filled only when patient info exists.
            if (m_objViewer.m_objPatientInfo != null)
            {
                m_objViewer.txtName.Text = m_objViewer.m_objPatientInfo.m_strPatientName;
                m_objViewer.txtSex.Text = m_objViewer.m_objPatientInfo.m_strSex;
                m_objViewer.txtInpatientID.Text = m_objViewer.m_objPatientInfo.m_strInHjalririaNo;
                m_objViewer.txtAge.Text = m_objViewer.m_objPatientInfo.m_strAge;
                m_objViewer.txtBedNo.Text = m_objViewer.m_objPatientInfo.m_strBedName;
                m_objViewer.txtDept.Text = m_objViewer.m_objPatientInfo.m_strDeptName;
                m_objViewer.txtDosg.Text = m_objViewer.m_objPatientInfo.m_strDiagnose;
                m_objViewer.txtPaytype.Text = m_objViewer.m_objPatientInfo.m_strPayTypeName;
            }

            //查询数据
            if (m_objSvc.m_lngGetTransfusion(m_objViewer.m_objOrder.m_strOrderID, m_objViewer.m_objPatientInfo.m_strInHjalririaNo, m_objViewer.m_strAppUnitArr, out m_objMain, out m_objResult, out m_objViewer.m_strAppTmp, out m_intExists) > 0)
            {
                // A new application shows the results but has no saved main record. The three
                // combos start at index 0, so save validation passes unless the user clears them.
                if (m_intExists == 0)
                {
                    m_objViewer.Text = "住院输血申请单 ----- <新制>";
                    m_mthFillResult();
                    m_objViewer.cobBirth.SelectedIndex = 0;
                    m_objViewer.cobHis.SelectedIndex = 0;
                    m_objViewer.cobPregnat.SelectedIndex = 0;
                }
                else
                {
                    // A saved application shows its print number in the title and gets the saved
                    // values back before the results are shown.
                    m_objViewer.Text = "住院输血申请单 ----- <已保存>" + m_objMain.m_strPrintNo;
                    m_mthFillMain();
                    m_mthFillResult();
                }
            }
            else
            {
                // When the load does not return a positive code, the title and fields keep what
                // they had.
                MessageBox.Show(m_objViewer, "未接收到检验结果，申请单不能保存。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// 写入内容
        /// </summary>
        internal void m_mthFillMain()
        {
            // Restores the saved main record into the controls. m_intHis is applied as an index,
            // while the other values are written as text.
            if (m_objMain == null)
                return;
            m_objViewer.cobAppType.Text = m_objMain.m_strAppType;
            m_objViewer.cobBirth.Text = m_objMain.m_intChildBirth.ToString();
            m_objViewer.cobHis.SelectedIndex = m_objMain.m_intHis;
            m_objViewer.cobPregnat.Text = m_objMain.m_intPregnat.ToString();
            m_objViewer.cobUsage.Text = m_objMain.m_strUsage.ToString();
            m_objViewer.txtBlood.Text = m_objMain.m_intBlood.ToString();
            m_objViewer.txtDosPlatelet.Text = m_objMain.m_intDosPlat.ToString();
            m_objViewer.txtGetPlatelet.Text = m_objMain.m_intGetPlat.ToString();
            m_objViewer.txtPrecipt.Text = m_objMain.m_intPrecipt.ToString();
            m_objViewer.txtRBC.Text = m_objMain.m_intRBC.ToString();
            m_objViewer.dtpTranDate.Value = m_objMain.m_dtmTrandate;
            m_objViewer.txtTlasma.Text = m_objMain.m_intTlasma.ToString();
        }

        /// <summary>
        /// 写入Result
        /// </summary>
        internal void m_mthFillResult()
        {
            if (m_objResult == null)
                return;
            // The results are grouped in the order given by m_strAppTmp. A type listed twice would
            // show its group twice.
            List<string> m_strType = new List<string>(m_objViewer.m_strAppTmp);
            List<clsTranfusionResult_VO> m_glsResult;
            for (int i = 0; i < m_strType.Count; i++)
            {
                m_glsResult = new List<clsTranfusionResult_VO>();
                for (int j = 0; j < m_objResult.Length; j++)
                {
                    if (m_strType[i] == m_objResult[j].m_strApply)
                    {
                        m_glsResult.Add(m_objResult[j]);
                    }
                }
                // Types with no matching result add no rows. A group gets a header row showing the
                // first result's check content in dark red, bold, 11 point, followed by its item
                // rows.
                if (m_glsResult.Count > 0)
                {
                    int intRow = m_objViewer.dgvResult.Rows.Add();
                    m_objViewer.dgvResult.Rows[intRow].Cells[1].Value = " " + m_glsResult[0].m_strCheckContent;
                    m_objViewer.dgvResult.Rows[intRow].DefaultCellStyle.ForeColor = Color.DarkRed;
                    m_objViewer.dgvResult.Rows[intRow].DefaultCellStyle.Font = new Font(m_objViewer.dgvResult.DefaultCellStyle.Font.FontFamily, 11f, FontStyle.Bold);
                    m_mthSubFillResult(m_glsResult);
                }
            }
        }

        /// <summary>
        /// 生成列表
        /// </summary>
        /// <param name="m_glsResult"></param>
        internal void m_mthSubFillResult(List<clsTranfusionResult_VO> m_glsResult)
        {
            // With fewer than three results everything goes on one row, in columns colname0 and
            // colresult0 and the next pair, and no unit is shown.
            if (m_glsResult.Count < 3)
            {
                int intRow = m_objViewer.dgvResult.Rows.Add();
                for (int i = 0; i < m_glsResult.Count; i++)
                {
                    m_objViewer.dgvResult.Rows[intRow].Cells["colname" + i.ToString()].Value = m_glsResult[i].m_strItemName.ToString();
                    m_objViewer.dgvResult.Rows[intRow].Cells["colresult" + i.ToString()].Value = m_glsResult[i].m_strResult.ToString();
                }
            }
            else
            {
                // This is ceiling(count / 3) rows of three items. For 7 results, (7 + 2) / 3 = 3
                // rows holding 3, 3 and 1 items. The unit is appended to the result only in this
                // branch.
                int intPage = (m_glsResult.Count + 2) / 3, intCount = 0;
                for (int j = 0; j < intPage; j++)
                {
                    int intRow = m_objViewer.dgvResult.Rows.Add();
                    for (int i = 0; i < 3 && intCount < m_glsResult.Count; i++)
                    {
                        m_objViewer.dgvResult.Rows[intRow].Cells["colname" + i.ToString()].Value = m_glsResult[intCount].m_strItemName.ToString();
                        m_objViewer.dgvResult.Rows[intRow].Cells["colresult" + i.ToString()].Value = m_glsResult[intCount].m_strResult.ToString() + " " + m_glsResult[intCount].m_strItemUnit.ToString();
                        intCount++;
                    }
                }
            }
        }

        /// <summary>
        /// 保存我们
        /// </summary>
        internal int m_intSave()
        {
            // Returns 0 when the user cancels or a check fails, -1 when the service call fails,
            // and 1 on success.
            int intIsSave = 0;
            // Missing results do not block the save; the user is asked to confirm first.
            if (m_objResult == null)
            {
                if (MessageBox.Show(m_objViewer, "未接收到检验结果，要保存申请单吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return intIsSave;
                }
            }
            // The checks run in the order below and stop at the first failure. That control gets
            // the focus, and the combos also open their drop-down.
            if (m_objViewer.cobBirth.SelectedIndex < 0)
            {
                MessageBox.Show(m_objViewer, "请选择产次！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.cobBirth.Focus();
                m_objViewer.cobBirth.DroppedDown = true;
                return intIsSave;
            }
            if (m_objViewer.cobHis.SelectedIndex < 0)
            {
                MessageBox.Show(m_objViewer, "请选择输血史！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.cobHis.Focus();
                m_objViewer.cobHis.DroppedDown = true;
                return intIsSave;
            }
            if (m_objViewer.cobPregnat.SelectedIndex < 0)
            {
                MessageBox.Show(m_objViewer, "请选择孕次！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.cobPregnat.Focus();
                m_objViewer.cobPregnat.DroppedDown = true;
                return intIsSave;
            }
            // Usage and application type are checked by their trimmed text, so a typed value is
            // accepted as well as a listed one.
            if (m_objViewer.cobUsage.Text.Trim() == "")
            {
                MessageBox.Show(m_objViewer, "请选择输血目的！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.cobUsage.Focus();
                return intIsSave;
            }
            if (m_objViewer.cobAppType.Text.Trim() == "")
            {
                MessageBox.Show(m_objViewer, "请选择输血方式！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.cobAppType.Focus();
                return intIsSave;
            }

            clsTranfusionMain_VO m_objMain = new clsTranfusionMain_VO();
            // The selected indexes of the combos, not their text, are stored for birth count,
            // transfusion history and pregnancy count.
            m_objMain.m_intChildBirth = m_objViewer.cobBirth.SelectedIndex;
            m_objMain.m_intHis = m_objViewer.cobHis.SelectedIndex;
            m_objMain.m_intPregnat = m_objViewer.cobPregnat.SelectedIndex;
            m_objMain.m_strUsage = m_objViewer.cobUsage.Text.Trim();
            m_objMain.m_strAppType = m_objViewer.cobAppType.Text.Trim();
            string strMessBox = "";
            // Each amount goes through m_dblConvertTextToDouble. A negative return means the text
            // was rejected, and strMessBox holds the reason.
            double dblText = m_dblConvertTextToDouble(m_objViewer.txtBlood, out strMessBox);
            //全血
            if (dblText < 0)
            {
                MessageBox.Show(m_objViewer, strMessBox, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.txtBlood.Focus();
                m_objViewer.txtBlood.SelectAll();
                return intIsSave;
            }
            m_objMain.m_intBlood = dblText;
            //悬浮红细胞
            dblText = m_dblConvertTextToDouble(m_objViewer.txtRBC, out strMessBox);
            if (dblText < 0)
            {
                MessageBox.Show(m_objViewer, strMessBox, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.txtRBC.Focus();
                m_objViewer.txtRBC.SelectAll();
                return intIsSave;
            }
            m_objMain.m_intRBC = dblText;
            //机采血小板
            dblText = m_dblConvertTextToDouble(m_objViewer.txtDosPlatelet, out strMessBox);
            if (dblText < 0)
            {
                MessageBox.Show(m_objViewer, strMessBox, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.txtDosPlatelet.Focus();
                m_objViewer.txtDosPlatelet.SelectAll();
                return intIsSave;
            }
            m_objMain.m_intDosPlat = dblText;
            //退储血小板
            dblText = m_dblConvertTextToDouble(m_objViewer.txtGetPlatelet, out strMessBox);
            if (dblText < 0)
            {
                MessageBox.Show(m_objViewer, strMessBox, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.txtGetPlatelet.Focus();
                m_objViewer.txtGetPlatelet.SelectAll();
                return intIsSave;
            }
            m_objMain.m_intGetPlat = dblText;
            //新鲜冰冻血浆
            dblText = m_dblConvertTextToDouble(m_objViewer.txtTlasma, out strMessBox);
            if (dblText < 0)
            {
                MessageBox.Show(m_objViewer, strMessBox, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.txtTlasma.Focus();
                m_objViewer.txtTlasma.SelectAll();
                return intIsSave;
            }
            m_objMain.m_intTlasma = dblText;
            //冷沉淀
            dblText = m_dblConvertTextToDouble(m_objViewer.txtPrecipt, out strMessBox);
            if (dblText < 0)
            {
                MessageBox.Show(m_objViewer, strMessBox, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.txtPrecipt.Focus();
                m_objViewer.txtPrecipt.SelectAll();
                return intIsSave;
            }
            m_objMain.m_intPrecipt = dblText;

            // The order ID, transfusion date, creator and register ID come from the form. The
            // application date is the current time.
            m_objMain.m_strOrderID = m_objViewer.m_objOrder.m_strOrderID;
            m_objMain.m_dtmTrandate = m_objViewer.dtpTranDate.Value;
            m_objMain.m_dtmAppDate = DateTime.Now;
            m_objMain.m_strCreatorID = m_objViewer.LoginInfo.m_strEmpID;
            m_objMain.m_strCreator = m_objViewer.LoginInfo.m_strEmpName;
            m_objMain.m_strRegisterID = m_objViewer.m_objPatientInfo.m_strRegisterID;
            long lngInt = -1;
            // A new application is added together with the lab results. An existing one updates
            // only the main record.
            if (m_intExists == 0)
            {
                // An empty result array is sent as null.
                if (m_objResult == null || m_objResult.Length < 1)
                {
                    m_objResult = null;
                }
                lngInt = m_objSvc.m_lngAddTransfusionApp(m_objResult, m_objMain);
            }
            else
            {
                lngInt = m_objSvc.m_lngUpdateTransfusion(m_objMain);
            }

            if (lngInt < 0)
            {
                MessageBox.Show(m_objViewer, "保存失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// Turns a text box's content into a non-negative amount. Empty or whitespace text gives 0
        /// with no message; unparsable or negative text gives -1 with a message. For example ""
        /// gives 0, "3.5" gives 3.5, "abc" gives -1 and "-2" gives -1, which is why callers treat
        /// any value below zero as an error.
        /// </summary>
        internal double m_dblConvertTextToDouble(TextBox p_strText, out string strMessBox)
        {
            strMessBox = "";
            if (string.IsNullOrEmpty(p_strText.Text.ToString().Trim()))
            {
                return 0;
            }
            double data = -1;
            // Parsing uses double.TryParse with the current culture's number format.
            bool ret = double.TryParse(p_strText.Text.ToString().Trim(), out data);
            if (!ret)
            {
                strMessBox = "请输入正确的数据！";
                return -1;
            }
            else if (data < 0)
            {
                strMessBox = "不能输入负数，请重新输入！";
                return -1;
            }
            return data;
        }

        /// <summary>
        /// 刷新检验结果
        /// </summary>
        internal void m_mthRecResult()
        {
            // The grid is cleared first because m_mthFillResult only adds rows. On success
            // m_mthInit reloads and fills everything again; on failure the grid stays empty and a
            // message is shown.
            m_objViewer.dgvResult.Rows.Clear();
            long lngRes = m_objSvc.m_lngRecItemResult(m_objViewer.m_objPatientInfo.m_strInHjalririaNo, m_objViewer.m_objOrder.m_strOrderID, m_objViewer.m_strAppUnitArr);
            if (lngRes < 0)
            {
                MessageBox.Show(m_objViewer, "获取数据失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else m_mthInit();
        }
    }
}

/*
 * Handles three jobs for the prescription dispensing controller. First, it binds up to eight
 * function-key slots to employees: it checks a slot's employee number and password, saves the
 * binding through m_objDomain, records it in the shared SaveEmp array and rebuilds the window
 * title from that array. Second, it collapses prescription item rows before display. In mode "0"
 * it sums matching rows for the western pharmacy; in any other mode it groups rows per recipe line
 * into clsRecipeMedcineDetail objects. Third, it moves the date picker to today when the day rolls
 * over, and loads the refresh and dispense timer intervals from configuration, using 10 when no
 * value is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Gui;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// <br>[功能说明] 处方发药控制器</br>
    /// </summary>
    public partial class clsCtl_OPMedStoreWinOnline : clsController_Base
    {
        /// <summary>
        /// 医生调班设置
        /// </summary>
        /// <param name="m_intFlage"></param>
        public void m_mthGetName(int m_intFlage)
        {
            // Filled by the employee lookup through its out parameter; nothing below reads it.
            string strError = string.Empty;//设置员工的报错信息
            // Stays 0 when the lookup returns null, so the success test further down fails and the
            // error message is shown.
            long lgSetKeyInt = 0;           //医生调班的结果

            #region 院区，工号安全性临时处理

            // In 院区 mode, a non-empty number in the first slot's box must equal the logged-in
            // employee's number. On a mismatch the method returns before any slot is processed and
            // before the title is rebuilt. Only m_txtEmpNo1 is checked, whatever m_intFlage is.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.院区)
            {
                if (m_objViewer.m_txtEmpNo1.Text.Trim() != "")
                {
                    if (clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo != m_objViewer.m_txtEmpNo1.Text.Trim())
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo1, "输入的工号与登录的员工工号不相符，请检查！");
                        return;
                    }
                }
            }

            #endregion


            // Each m_intFlage value from 1 to 8 picks one slot and uses a fixed set of values for
            // it. For example, 3 uses m_txtEmpNo3 and m_txtPwd3, the key label "F3", domain index
            // 2 and SaveEmp[2]. Any other value skips straight to the title rebuild.
            if (m_intFlage == 1)
            {
                // The test is on the untrimmed text, so a box holding only spaces still goes on to
                // the lookup.
                if (m_objViewer.m_txtEmpNo1.Text != "")
                {
                    // Looks the employee up by the typed number and password; a null result means
                    // the credentials did not match.
                    clsGlobalEmployeeVO objGlobalEmployeeVO = new clsGlobalValueTool().m_objGetEmployeeInfo(m_objViewer.m_txtEmpNo1.Text, m_objViewer.m_txtPwd1.Text, out strError);
                    if (objGlobalEmployeeVO != null)
                    {
                        // Passes the logged-in employee's ID, the looked-up employee's ID, the
                        // typed number, the last name, the key label and the zero-based slot
                        // index. A result above 0 means the binding was saved.
                        lgSetKeyInt = m_objDomain.m_lngSaveOneKeySendMedicine(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, objGlobalEmployeeVO.m_strEMPID_CHR, m_objViewer.m_txtEmpNo1.Text, objGlobalEmployeeVO.m_strLASTNAME_VCHR, "F1",0);
                    }
                    // A failed lookup and a save that returns 0 or less both land in the else
                    // branch, so both are reported as a wrong number or password.
                    if (objGlobalEmployeeVO != null && lgSetKeyInt > 0)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo1, "设置成功！");
                        // SaveEmp is written only after a successful save, so a failed attempt
                        // keeps the slot's previous employee, and that employee is still shown in
                        // the title.
                        this.SaveEmp[0].empID = objGlobalEmployeeVO.m_strEMPID_CHR;
                        this.SaveEmp[0].empName = objGlobalEmployeeVO.m_strLASTNAME_VCHR;
                        this.SaveEmp[0].empNo = m_objViewer.m_txtEmpNo1.Text;
                    }
                    else
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo1, "工号或密码错误！");
                    }
                }
                else
                {
                    // With an empty number nothing is looked up or saved, and focus goes back to
                    // the box so the user can type one.
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo1, "请先输入工号！");
                    m_objViewer.m_txtEmpNo1.Focus();
                }

            }
            else if (m_intFlage == 2)
            {
                if (m_objViewer.m_txtEmpNo2.Text != "")
                {
                    // Same steps as slot 1, using the second box pair, label "F2" and index 1.
                    clsGlobalEmployeeVO objGlobalEmployeeVO = new clsGlobalValueTool().m_objGetEmployeeInfo(m_objViewer.m_txtEmpNo2.Text, m_objViewer.m_txtPwd2.Text, out strError);
                    if (objGlobalEmployeeVO != null)
                    {
                        lgSetKeyInt = m_objDomain.m_lngSaveOneKeySendMedicine(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, objGlobalEmployeeVO.m_strEMPID_CHR, m_objViewer.m_txtEmpNo2.Text, objGlobalEmployeeVO.m_strLASTNAME_VCHR, "F2", 1);
                    }
                    if (objGlobalEmployeeVO != null && lgSetKeyInt > 0)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo2, "设置成功！");

                        // Slot 2 maps to SaveEmp[1]; every slot's array index is its key number
                        // minus one.
                        SaveEmp[1].empID = objGlobalEmployeeVO.m_strEMPID_CHR;
                        SaveEmp[1].empName = objGlobalEmployeeVO.m_strLASTNAME_VCHR;
                        SaveEmp[1].empNo = m_objViewer.m_txtEmpNo2.Text;

                    }
                    else
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo2, "工号或密码错误！");
                    }
                }
                else
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo2, "请先输入工号！");
                    m_objViewer.m_txtEmpNo2.Focus();
                }
            }
            else if (m_intFlage == 3)
            {
                if (m_objViewer.m_txtEmpNo3.Text != "")
                {
                    // Same steps for slot 3: label "F3", index 2, stored in SaveEmp[2].
                    clsGlobalEmployeeVO objGlobalEmployeeVO = new clsGlobalValueTool().m_objGetEmployeeInfo(m_objViewer.m_txtEmpNo3.Text, m_objViewer.m_txtPwd3.Text, out strError);
                    if (objGlobalEmployeeVO != null)
                    {
                        lgSetKeyInt = m_objDomain.m_lngSaveOneKeySendMedicine(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, objGlobalEmployeeVO.m_strEMPID_CHR, m_objViewer.m_txtEmpNo3.Text, objGlobalEmployeeVO.m_strLASTNAME_VCHR, "F3", 2);
                    }
                    if (objGlobalEmployeeVO != null && lgSetKeyInt > 0)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo3, "设置成功！");

                        SaveEmp[2].empID = objGlobalEmployeeVO.m_strEMPID_CHR;
                        SaveEmp[2].empName = objGlobalEmployeeVO.m_strLASTNAME_VCHR;
                        SaveEmp[2].empNo = m_objViewer.m_txtEmpNo3.Text;
                    }
                    else
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo3, "工号或密码错误！");
                    }
                }
                else
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo3, "请先输入工号！");
                    m_objViewer.m_txtEmpNo3.Focus();
                }
            }
            else if (m_intFlage == 4)
            {
                if (m_objViewer.m_txtEmpNo4.Text != "")
                {
                    // Same steps for slot 4: label "F4", index 3, stored in SaveEmp[3].
                    clsGlobalEmployeeVO objGlobalEmployeeVO = new clsGlobalValueTool().m_objGetEmployeeInfo(m_objViewer.m_txtEmpNo4.Text, m_objViewer.m_txtPwd4.Text, out strError);
                    if (objGlobalEmployeeVO != null)
                    {
                        lgSetKeyInt = m_objDomain.m_lngSaveOneKeySendMedicine(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, objGlobalEmployeeVO.m_strEMPID_CHR, m_objViewer.m_txtEmpNo4.Text, objGlobalEmployeeVO.m_strLASTNAME_VCHR, "F4", 3);
                    }
                    if (objGlobalEmployeeVO != null && lgSetKeyInt > 0)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo4, "设置成功！");
                        SaveEmp[3].empID = objGlobalEmployeeVO.m_strEMPID_CHR;
                        SaveEmp[3].empName = objGlobalEmployeeVO.m_strLASTNAME_VCHR;
                        SaveEmp[3].empNo = m_objViewer.m_txtEmpNo4.Text;
                    }
                    else
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo4, "工号或密码错误！");
                    }
                }
                else
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo4, "请先输入工号！");
                    m_objViewer.m_txtEmpNo4.Focus();
                }
            }

            else if (m_intFlage == 5)
            {
                if (m_objViewer.m_txtEmpNo5.Text != "")
                {
                    // Same steps for slot 5: label "F5", index 4, stored in SaveEmp[4].
                    clsGlobalEmployeeVO objGlobalEmployeeVO = new clsGlobalValueTool().m_objGetEmployeeInfo(m_objViewer.m_txtEmpNo5.Text, m_objViewer.m_txtPwd5.Text, out strError);
                    if (objGlobalEmployeeVO != null)
                    {
                        lgSetKeyInt = m_objDomain.m_lngSaveOneKeySendMedicine(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, objGlobalEmployeeVO.m_strEMPID_CHR, m_objViewer.m_txtEmpNo5.Text, objGlobalEmployeeVO.m_strLASTNAME_VCHR, "F5", 4);
                    }
                    if (objGlobalEmployeeVO != null && lgSetKeyInt > 0)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo5, "设置成功！");
                        SaveEmp[4].empID = objGlobalEmployeeVO.m_strEMPID_CHR;
                        SaveEmp[4].empName = objGlobalEmployeeVO.m_strLASTNAME_VCHR;
                        SaveEmp[4].empNo = m_objViewer.m_txtEmpNo5.Text;
                    }
                    else
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo5, "工号或密码错误！");
                    }
                }
                else
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo5, "请先输入工号！");
                    m_objViewer.m_txtEmpNo5.Focus();
                }
            }
            else if (m_intFlage == 6)
            {
                if (m_objViewer.m_txtEmpNo6.Text != "")
                {
                    // Same steps for slot 6: label "F6", index 5, stored in SaveEmp[5].
                    clsGlobalEmployeeVO objGlobalEmployeeVO = new clsGlobalValueTool().m_objGetEmployeeInfo(m_objViewer.m_txtEmpNo6.Text, m_objViewer.m_txtPwd6.Text, out strError);
                    if (objGlobalEmployeeVO != null)
                    {
                        lgSetKeyInt = m_objDomain.m_lngSaveOneKeySendMedicine(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, objGlobalEmployeeVO.m_strEMPID_CHR, m_objViewer.m_txtEmpNo6.Text, objGlobalEmployeeVO.m_strLASTNAME_VCHR, "F6", 5);
                    }
                    if (objGlobalEmployeeVO != null && lgSetKeyInt > 0)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo6, "设置成功！");
                        SaveEmp[5].empID = objGlobalEmployeeVO.m_strEMPID_CHR;
                        SaveEmp[5].empName = objGlobalEmployeeVO.m_strLASTNAME_VCHR;
                        SaveEmp[5].empNo = m_objViewer.m_txtEmpNo6.Text;
                    }
                    else
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo6, "工号或密码错误！");
                    }
                }
                else
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo6, "请先输入工号！");
                    m_objViewer.m_txtEmpNo6.Focus();
                }
            }
            else if (m_intFlage == 7)
            {
                if (m_objViewer.m_txtEmpNo7.Text != "")
                {
                    // Same steps for slot 7: label "F7", index 6, stored in SaveEmp[6].
                    clsGlobalEmployeeVO objGlobalEmployeeVO = new clsGlobalValueTool().m_objGetEmployeeInfo(m_objViewer.m_txtEmpNo7.Text, m_objViewer.m_txtPwd7.Text, out strError);
                    if (objGlobalEmployeeVO != null)
                    {
                        lgSetKeyInt = m_objDomain.m_lngSaveOneKeySendMedicine(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, objGlobalEmployeeVO.m_strEMPID_CHR, m_objViewer.m_txtEmpNo7.Text, objGlobalEmployeeVO.m_strLASTNAME_VCHR, "F7", 6);
                    }
                    if (objGlobalEmployeeVO != null && lgSetKeyInt > 0)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo7, "设置成功！");
                        SaveEmp[6].empID = objGlobalEmployeeVO.m_strEMPID_CHR;
                        SaveEmp[6].empName = objGlobalEmployeeVO.m_strLASTNAME_VCHR;
                        SaveEmp[6].empNo = m_objViewer.m_txtEmpNo7.Text;
                    }
                    else
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo7, "工号或密码错误！");
                    }
                }
                else
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo7, "请先输入工号！");
                    m_objViewer.m_txtEmpNo7.Focus();
                }
            }
            else if (m_intFlage == 8)
            {
                if (m_objViewer.m_txtEmpNo8.Text != "")
                {
                    // Same steps for slot 8: label "F8", index 7, stored in SaveEmp[7]; this is
                    // the last slot the title can show.
                    clsGlobalEmployeeVO objGlobalEmployeeVO = new clsGlobalValueTool().m_objGetEmployeeInfo(m_objViewer.m_txtEmpNo8.Text, m_objViewer.m_txtPwd8.Text, out strError);
                    if (objGlobalEmployeeVO != null)
                    {
                        lgSetKeyInt = m_objDomain.m_lngSaveOneKeySendMedicine(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, objGlobalEmployeeVO.m_strEMPID_CHR, m_objViewer.m_txtEmpNo8.Text, objGlobalEmployeeVO.m_strLASTNAME_VCHR, "F8", 7);
                    }
                    if (objGlobalEmployeeVO != null && lgSetKeyInt > 0)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo8, "设置成功！");
                        SaveEmp[7].empID = objGlobalEmployeeVO.m_strEMPID_CHR;
                        SaveEmp[7].empName = objGlobalEmployeeVO.m_strLASTNAME_VCHR;
                        SaveEmp[7].empNo = m_objViewer.m_txtEmpNo8.Text;
                    }
                    else
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo8, "工号或密码错误！");
                    }
                }
                else
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo8, "请先输入工号！");
                    m_objViewer.m_txtEmpNo8.Focus();
                }
            }

            // The title shows the first m_intSettingCount slots, and slots past that count are
            // left out even if they are set. Slots with an empty name are skipped. The first entry
            // has no leading space and later ones do. For example, with a count of 3 and names
            // "A", empty and "C", the title becomes the form text followed by " F1:A F3:C". A
            // count outside 1 to 8 leaves the title as it was.
            switch (m_objViewer.m_intSettingCount)
            {
                // A single slot gives the form text, one space, then "F1:name", or just a trailing
                // space when slot 1 is empty.
                case 1: m_objViewer.Text = string.Format("{0} {1}", m_objViewer.m_strFormText, string.Format("{0}", (string.IsNullOrEmpty(SaveEmp[0].empName) ? string.Empty : "F1:" + SaveEmp[0].empName))); break;
                // If slot 1 is empty here, the outer space and the " F2:" prefix together put two
                // spaces before F2.
                case 2: m_objViewer.Text = string.Format("{0} {1}", m_objViewer.m_strFormText, string.Format("{0}{1}", (string.IsNullOrEmpty(SaveEmp[0].empName) ? string.Empty : "F1:" + SaveEmp[0].empName), (string.IsNullOrEmpty(SaveEmp[1].empName) ? string.Empty : " F2:" + SaveEmp[1].empName))); break;
                case 3: m_objViewer.Text = string.Format("{0} {1}", m_objViewer.m_strFormText, string.Format("{0}{1}{2}", (string.IsNullOrEmpty(SaveEmp[0].empName) ? string.Empty : "F1:"+SaveEmp[0].empName), (string.IsNullOrEmpty(SaveEmp[1].empName) ? string.Empty : " F2:"+SaveEmp[1].empName), (string.IsNullOrEmpty(SaveEmp[2].empName) ? string.Empty : " F3:"+SaveEmp[2].empName))); break;
                case 4: m_objViewer.Text = string.Format("{0} {1}", m_objViewer.m_strFormText, string.Format("{0}{1}{2}{3}", (string.IsNullOrEmpty(SaveEmp[0].empName) ? string.Empty :"F1:"+ SaveEmp[0].empName), (string.IsNullOrEmpty(SaveEmp[1].empName) ? string.Empty :" F2:"+ SaveEmp[1].empName), (string.IsNullOrEmpty(SaveEmp[2].empName) ? string.Empty :" F3:"+ SaveEmp[2].empName), (string.IsNullOrEmpty(SaveEmp[3].empName) ? string.Empty :" F4:"+ SaveEmp[3].empName))); break;
                case 5: m_objViewer.Text = string.Format("{0} {1}", m_objViewer.m_strFormText, string.Format("{0}{1}{2}{3}{4}", (string.IsNullOrEmpty(SaveEmp[0].empName) ? string.Empty : "F1:"+ SaveEmp[0].empName), (string.IsNullOrEmpty(SaveEmp[1].empName) ? string.Empty : " F2:"+SaveEmp[1].empName), (string.IsNullOrEmpty(SaveEmp[2].empName) ? string.Empty : " F3:"+SaveEmp[2].empName), (string.IsNullOrEmpty(SaveEmp[3].empName) ? string.Empty : " F4:"+SaveEmp[3].empName), (string.IsNullOrEmpty(SaveEmp[4].empName) ? string.Empty :" F5:"+ SaveEmp[4].empName))); break;
                case 6: m_objViewer.Text = string.Format("{0} {1}", m_objViewer.m_strFormText, string.Format("{0}{1}{2}{3}{4}{5}", (string.IsNullOrEmpty(SaveEmp[0].empName) ? string.Empty : "F1:" + SaveEmp[0].empName), (string.IsNullOrEmpty(SaveEmp[1].empName) ? string.Empty : " F2:" + SaveEmp[1].empName), (string.IsNullOrEmpty(SaveEmp[2].empName) ? string.Empty : " F3:" + SaveEmp[2].empName), (string.IsNullOrEmpty(SaveEmp[3].empName) ? string.Empty : " F4:" + SaveEmp[3].empName), (string.IsNullOrEmpty(SaveEmp[4].empName) ? string.Empty : " F5:" + SaveEmp[4].empName), (string.IsNullOrEmpty(SaveEmp[5].empName) ? string.Empty : " F6:" + SaveEmp[5].empName))); break;
                case 7: m_objViewer.Text = string.Format("{0} {1}", m_objViewer.m_strFormText, string.Format("{0}{1}{2}{3}{4}{5}{6}", (string.IsNullOrEmpty(SaveEmp[0].empName) ? string.Empty : "F1:" + SaveEmp[0].empName), (string.IsNullOrEmpty(SaveEmp[1].empName) ? string.Empty : " F2:" + SaveEmp[1].empName), (string.IsNullOrEmpty(SaveEmp[2].empName) ? string.Empty : " F3:" + SaveEmp[2].empName), (string.IsNullOrEmpty(SaveEmp[3].empName) ? string.Empty : " F4:" + SaveEmp[3].empName), (string.IsNullOrEmpty(SaveEmp[4].empName) ? string.Empty : " F5:" + SaveEmp[4].empName), (string.IsNullOrEmpty(SaveEmp[5].empName) ? string.Empty : " F6:" + SaveEmp[5].empName), (string.IsNullOrEmpty(SaveEmp[6].empName) ? string.Empty : " F7:" + SaveEmp[6].empName))); break;
                case 8: m_objViewer.Text = string.Format("{0} {1}", m_objViewer.m_strFormText, string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", (string.IsNullOrEmpty(SaveEmp[0].empName) ? string.Empty : "F1:" + SaveEmp[0].empName), (string.IsNullOrEmpty(SaveEmp[1].empName) ? string.Empty : " F2:" + SaveEmp[1].empName), (string.IsNullOrEmpty(SaveEmp[2].empName) ? string.Empty : " F3:" + SaveEmp[2].empName), (string.IsNullOrEmpty(SaveEmp[3].empName) ? string.Empty : " F4:" + SaveEmp[3].empName), (string.IsNullOrEmpty(SaveEmp[4].empName) ? string.Empty : " F5:" + SaveEmp[4].empName), (string.IsNullOrEmpty(SaveEmp[5].empName) ? string.Empty : " F6:" + SaveEmp[5].empName), (string.IsNullOrEmpty(SaveEmp[6].empName) ? string.Empty : " F7:" + SaveEmp[6].empName), (string.IsNullOrEmpty(SaveEmp[7].empName) ? string.Empty : " F8:" + SaveEmp[7].empName))); break;
                // Counts with no matching case leave m_objViewer.Text untouched.
                default:break;
            }

        }

        /// <summary>
        /// Both parameters are ref, so the caller's table is replaced by the merged copy. Mode "0"
        /// merges rows for the western pharmacy only and leaves the list parameter alone. Any other
        /// mode merges rows per recipe line and gives the caller a new list parameter.
        /// </summary>
        private void m_mthDataTableToDataTable(ref DataTable objItems, ref List<clsRecipeMedcineDetail> m_objMedDeductList)
        {
            // In mode "0" with a store name that does not contain "西药房", objItems is returned
            // unchanged.
            if (m_objViewer.m_strSecondLevelMode == "0")
            {
                //只需要处理在西药房的情况，为方便医生核对清单，对同一药品（同剂底号）相同药房号相同用药、频次的药品不合单。
                if (m_objViewer.m_txtMedStore.Text.Trim().Contains("西药房"))
                {
                    // Clone copies only the schema, so dtTemp starts empty and gains one row per
                    // distinct key.
                    System.Data.DataTable dtTemp = objItems.Clone();
                    bool blFlag = false;
                    System.Data.DataRow drNew = null;
                    // Each source row is compared with every row kept so far, so the work grows
                    // with rows times distinct keys. Output rows keep the order in which each key
                    // first appears.
                    for (int i = 0; i < objItems.Rows.Count; i++)
                    {
                        blFlag = false;
                        for (int j = 0; j < dtTemp.Rows.Count; j++)
                        {
                            // Rows match when itemid_chr, ROWNO_CHR, USAGENAME_VCHR and
                            // FREQNAME_CHR are equal after ToString and Trim. A DBNull turns into
                            // "", so two null values count as equal.
                            if (dtTemp.Rows[j]["itemid_chr"].ToString().Trim() == objItems.Rows[i]["itemid_chr"].ToString().Trim() && dtTemp.Rows[j]["ROWNO_CHR"].ToString().Trim() == objItems.Rows[i]["ROWNO_CHR"].ToString().Trim() && dtTemp.Rows[j]["USAGENAME_VCHR"].ToString().Trim() == objItems.Rows[i]["USAGENAME_VCHR"].ToString().Trim() && dtTemp.Rows[j]["FREQNAME_CHR"].ToString().Trim() == objItems.Rows[i]["FREQNAME_CHR"].ToString().Trim())
                            {
                                blFlag = true;
                                // A value is added only when both the source row and the kept row
                                // have one; if either is DBNull, the kept value stays as it is.
                                // For example, QTY_DEC values of 2 and 3 for the same key leave 5
                                // in the first row.
                                if (objItems.Rows[i]["QTY_DEC"] != DBNull.Value && dtTemp.Rows[j]["QTY_DEC"] != DBNull.Value)
                                {
                                    dtTemp.Rows[j]["QTY_DEC"] = Convert.ToDouble(objItems.Rows[i]["QTY_DEC"]) + Convert.ToDouble(dtTemp.Rows[j]["QTY_DEC"]);
                                }
                                if (objItems.Rows[i]["TOLPRICE_MNY"] != DBNull.Value && dtTemp.Rows[j]["TOLPRICE_MNY"] != DBNull.Value)
                                {
                                    dtTemp.Rows[j]["TOLPRICE_MNY"] = Convert.ToDouble(objItems.Rows[i]["TOLPRICE_MNY"]) + Convert.ToDouble(dtTemp.Rows[j]["TOLPRICE_MNY"]);
                                }
                                if (objItems.Rows[i]["DAYS_INT"] != DBNull.Value && dtTemp.Rows[j]["DAYS_INT"] != DBNull.Value)
                                {
                                    // DAYS_INT is summed like the quantity and price, so two
                                    // matching rows of 3 days each show 6.
                                    dtTemp.Rows[j]["DAYS_INT"] = Convert.ToDouble(objItems.Rows[i]["DAYS_INT"]) + Convert.ToDouble(dtTemp.Rows[j]["DAYS_INT"]);
                                }
                                // Only the first kept row with the same key can match, because
                                // each key is kept once.
                                break;
                            }
                        }
                        // The first row with a new key is copied whole through ItemArray, and
                        // later rows with that key fold into it.
                        if (!blFlag)
                        {
                            drNew = dtTemp.NewRow();
                            drNew.ItemArray = objItems.Rows[i].ItemArray;
                            dtTemp.Rows.Add(drNew);
                        }
                    }
                    // Hands the merged table back to the caller through the ref parameter.
                    objItems = dtTemp;

                }
            }
            else
            {
                // Replaces the caller's list with a new one. Below, one entry is added for each
                // row added to dtTemp, in the same order, so list entry j describes row j of
                // dtTemp.
                m_objMedDeductList = new List<clsRecipeMedcineDetail>();
                System.Data.DataTable dtTemp = objItems.Clone();
                bool blFlag = false;
                System.Data.DataRow drNew = null;

                for (int i = 0; i < objItems.Rows.Count; i++)
                {
                    blFlag = false;
                    for (int j = 0; j < dtTemp.Rows.Count; j++)
                    {
                        // Rows are grouped by outpatrecipeid_chr, rowno_vchr2 and medicineid_chr.
                        // Unlike mode "0", quantities in the kept row are not summed.
                        if (dtTemp.Rows[j]["outpatrecipeid_chr"].ToString().Trim() == objItems.Rows[i]["outpatrecipeid_chr"].ToString().Trim() && dtTemp.Rows[j]["rowno_vchr2"].ToString().Trim() == objItems.Rows[i]["rowno_vchr2"].ToString().Trim() && dtTemp.Rows[j]["medicineid_chr"].ToString().Trim() == objItems.Rows[i]["medicineid_chr"].ToString().Trim())
                        {
                            blFlag = true;

                            // One detail is made for each extra row with the same key, keeping
                            // that row's own lot, amounts and rack.
                            clsMedicneDetail objMedDetail = new clsMedicneDetail();
                            objMedDetail.m_strMedName = objItems.Rows[i]["itemname_vchr"].ToString().Trim();//药品名称
                            // An empty or DBNull chargetype_int, ipamount_dec, opamount_dec or
                            // packqty_dec turns into "". Converting "" throws FormatException,
                            // which stops the whole merge.
                            objMedDetail.ChargeType = Convert.ToInt16(objItems.Rows[i]["chargetype_int"].ToString().Trim());
                            objMedDetail.IPAmount = Convert.ToDecimal(objItems.Rows[i]["ipamount_dec"].ToString().Trim()); // 发药数量

                            objMedDetail.LotNo = objItems.Rows[i]["lotno_vchr"].ToString().Trim();//批次
                            objMedDetail.OPAmount = Convert.ToDecimal(objItems.Rows[i]["opamount_dec"].ToString().Trim());//处方量

                            objMedDetail.PackQty = Convert.ToDecimal(objItems.Rows[i]["packqty_dec"].ToString().Trim());
                            objMedDetail.strStoragerackcode_vchr = objItems.Rows[i]["storagerackcode_vchr"].ToString().Trim();
                            objMedDetail.strStoragerackname_vchr = objItems.Rows[i]["storagerackname_vchr"].ToString().Trim();

                            objMedDetail.strItemID = objItems.Rows[i]["itemid_chr"].ToString().Trim();
                            objMedDetail.strPharmacyNote_vchr = objItems.Rows[i]["pharmacynote_vchr"].ToString().Trim();
                            objMedDetail.strRemark_vchr = objItems.Rows[i]["remark_vchr"].ToString().Trim();
                            this.m_objMedDeductList[j].m_objMedDetailList.Add(objMedDetail);
                            break;
                        }
                    }
                    // A new key adds its row to dtTemp and starts a group. The group holds the key
                    // values and a detail list whose first entry comes from this row. For example,
                    // two rows for the same recipe line with lots A and B leave one table row
                    // carrying lot A's values and a group holding two details.
                    if (!blFlag)
                    {
                        drNew = dtTemp.NewRow();
                        drNew.ItemArray = objItems.Rows[i].ItemArray;
                        dtTemp.Rows.Add(drNew);

                        clsRecipeMedcineDetail objMed = new clsRecipeMedcineDetail();
                        objMed.RecipeID = objItems.Rows[i]["outpatrecipeid_chr"].ToString().Trim();
                        objMed.MedicineID = objItems.Rows[i]["medicineid_chr"].ToString().Trim();
                        objMed.strRowNO2 = objItems.Rows[i]["rowno_vchr2"].ToString().Trim();
                        // The detail list is created here, so every group holds at least this
                        // first detail.
                        objMed.m_objMedDetailList = new List<clsMedicneDetail>();

                        clsMedicneDetail objMedDetail = new clsMedicneDetail();
                        objMedDetail.m_strMedName = objItems.Rows[i]["itemname_vchr"].ToString().Trim();//药品名称
                        // The same conversions as for a matching row apply, so bad numeric text
                        // throws here as well.
                        objMedDetail.ChargeType = Convert.ToInt16(objItems.Rows[i]["chargetype_int"].ToString().Trim());
                        objMedDetail.IPAmount = Convert.ToDecimal(objItems.Rows[i]["ipamount_dec"].ToString().Trim()); // 发药数量

                        objMedDetail.LotNo = objItems.Rows[i]["lotno_vchr"].ToString().Trim();//批次
                        objMedDetail.OPAmount = Convert.ToDecimal(objItems.Rows[i]["opamount_dec"].ToString().Trim());//处方量

                        objMedDetail.PackQty = Convert.ToDecimal(objItems.Rows[i]["packqty_dec"].ToString().Trim());

                        objMedDetail.strStoragerackcode_vchr = objItems.Rows[i]["storagerackcode_vchr"].ToString().Trim();
                        objMedDetail.strStoragerackname_vchr = objItems.Rows[i]["storagerackname_vchr"].ToString().Trim();
                        

                        objMedDetail.strItemID = objItems.Rows[i]["itemid_chr"].ToString().Trim();
                        objMedDetail.strPharmacyNote_vchr = objItems.Rows[i]["pharmacynote_vchr"].ToString().Trim();
                        objMedDetail.strRemark_vchr = objItems.Rows[i]["remark_vchr"].ToString().Trim();
                        objMed.m_objMedDetailList.Add(objMedDetail);

                        // Added in step with dtTemp.Rows.Add above, which keeps the list and the
                        // table aligned by index.
                        m_objMedDeductList.Add(objMed);

                    }

                }
                // The caller gets one row per recipe line, and the per-lot details are in the
                // list.
                objItems = dtTemp;
            }
        }

        /// <summary>
        /// The local time seen by the last call of m_mthSetDate.
        /// </summary>
        private DateTime m_dtSetDateLastCheck = DateTime.Now;

        /// <summary>
        /// 判断扫描的当前时间
        /// </summary>
        public void m_mthSetDate()
        {
            // Reads the date currently chosen on the view's date picker.
            DateTime dtDateTime = m_objViewer.DateTimeMana.Value;
            // Uses the local machine clock, not a server query.
            DateTime daServertime = DateTime.Now;
            // The reset fires on the first call after the day has changed since the previous
            // call, whatever second that call runs in.
            if (daServertime.Date != m_dtSetDateLastCheck.Date)
            {
                // Changes the picker only when it is not already on the new day. For example, if
                // the last call ran at 23:59:58 on day 1 and this call runs at 00:00:03 on day 2,
                // a picker still on day 1 is set to the current time. A date chosen by hand in the
                // middle of a day is left alone until the next day starts.
                if (dtDateTime.Date != daServertime.Date)
                {
                    m_objViewer.DateTimeMana.Value = daServertime;
                }
            }
            // Updated on every call, so the reset fires once for each change of day and not on
            // every call during the new day.
            m_dtSetDateLastCheck = daServertime;

        }

        /// <summary>
        /// 初始化刷新时间
        /// </summary>
        public void m_mthInitRefreshTime()
        {
            string strRefreshTime = string.Empty;
            // Reads the refresh time from the main configuration; an empty string means no value
            // was found.
            strRefreshTime = clsXmlReader.m_mthNodeKeyValue("Main.register.MedStoreRefreshTime", "value", XmlConfig.MainConfig, true);
            if (strRefreshTime != "")
            {
                // decimal.Parse throws on text that is not a number. NumericUpDown.Value throws
                // ArgumentOutOfRangeException for a value outside the control's Minimum and
                // Maximum.
                m_objViewer.m_nudRefershTime.Value = decimal.Parse(strRefreshTime);
            }
            else
            {
                // With no configured value the refresh time defaults to 10.
                m_objViewer.m_nudRefershTime.Value = 10;
            }
        }
      
        /// <summary>
        /// 初始化发药读秒
        /// </summary>
        public void m_mthInitDispenseTime()
        {
            string strDispenseTime = "";

            // The configured value is read in whole seconds.
            strDispenseTime = clsXmlReader.m_mthNodeKeyValue("Main.MedicineStore.MedStoreDispenseTime", "value", XmlConfig.MainConfig, true);
            if (strDispenseTime != string.Empty)
            {
                // Converts seconds to milliseconds, so "15" gives 15000. int.Parse throws on a
                // decimal or other non-integer text.
                m_objViewer.m_timerDispense.Interval = int.Parse(strDispenseTime) * 1000;
            }
            else
            {
                // With no configured value the interval defaults to 10 seconds (10000
                // milliseconds).
                m_objViewer.m_timerDispense.Interval = 10 * 1000;
            }
        }
    }
}

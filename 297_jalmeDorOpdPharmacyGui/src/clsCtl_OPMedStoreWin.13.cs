/*
 * Verifies an employee number and password for one of eight numbered slots, records the verified
 * employee through m_objDomain.m_lngSaveOneKeySendMedicine, and shows the filled slots in the
 * window title. The slots live in SaveEmp, indexes 0 to 7 for keys F1 to F8. A slot changes only
 * after a lookup and a save both succeed, and the title is rebuilt from SaveEmp after every
 * attempt. m_mthDataTableToDataTable rewrites a caller's item table through ref parameters, either
 * summing repeated drug lines or grouping rows into per-recipe deduction entries, depending on
 * m_objViewer.m_strSecondLevelMode. The last two methods move the date picker to today just after
 * midnight and load the refresh interval from the application XML config.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;
using System.Messaging;
using System.Collections.Generic;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWin : clsController_Base
    {
        /// <summary>
        /// 验证工号密码
        /// </summary>
        public void m_mthGetName(int m_intFlage)
        {
            string msg;
            // lngRes stays 0 unless a save runs, so a failed lookup also fails the success test
            // below.
            long lngRes = 0;
            // For this hjalriria only, a non-empty slot 1 number must equal the logged-in
            // employee's number. The check reads slot 1 whatever m_intFlage is, and a mismatch
            // stops before any binding or title update.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.bridabex)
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
            // Flag n reads m_txtEmpNo n and m_txtPwd n, saves under key "Fn" with index n-1, and
            // on success fills SaveEmp[n-1]. A flag outside 1 to 8 matches no branch and goes
            // straight to the title rebuild.
            if (m_intFlage == 1)
            {
                // This emptiness test uses the raw text, unlike the trimmed check above, so a
                // number made only of spaces passes it and is sent to the lookup.
                if (m_objViewer.m_txtEmpNo1.Text != "")
                {
                    // A new clsGlobalValueTool is made for each lookup and its reference is
                    // cleared right after; only the returned employee object is kept.
                    clsGlobalValueTool objGlobal = new clsGlobalValueTool();
                    // The lookup takes number and password together, and a null result covers both
                    // an unknown number and a wrong password, so a single message reports either.
                    clsGlobalEmployeeVO objVO = objGlobal.m_objGetEmployeeInfo(m_objViewer.m_txtEmpNo1.Text, m_objViewer.m_txtPwd1.Text, out  msg);
                    objGlobal = null;
                    if (objVO != null)
                    {
                        // The save pairs the logged-in employee's ID with the verified employee's
                        // ID, number and last name; "F1" and 0 tie the record to slot 1.
                        lngRes = m_objDomain.m_lngSaveOneKeySendMedicine(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, objVO.m_strEMPID_CHR, m_objViewer.m_txtEmpNo1.Text, objVO.m_strLASTNAME_VCHR, "F1", 0);
                    }
                    // Success needs both a found employee and a positive save result; a zero or
                    // negative result shows the same wrong number or password message even when
                    // the credentials were valid.
                    if (objVO != null && lngRes > 0)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo1, "设置成功！");
                        // SaveEmp[0] is written only after the save succeeds, so on failure the
                        // slot keeps whoever was set before, and the title below still shows that
                        // name.
                        SaveEmp[0].empID = objVO.m_strEMPID_CHR;
                        SaveEmp[0].empName = objVO.m_strLASTNAME_VCHR;
                        SaveEmp[0].empNo = m_objViewer.m_txtEmpNo1.Text;
                    }
                    else
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo1, "工号或密码错误！");
                    }
                }
                else
                {
                    // An empty number shows a prompt and moves focus back to the box; no lookup or
                    // save happens, but the title is still rebuilt.
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo1, "请先输入工号！");
                    m_objViewer.m_txtEmpNo1.Focus();
                }
            }
            else if (m_intFlage == 2)
            {
                // Slots 2 and later get no comparison with the logged-in employee; only slot 1 is
                // checked against it above.
                if (m_objViewer.m_txtEmpNo2.Text != "")
                {
                    clsGlobalValueTool objGlobal = new clsGlobalValueTool();
                    clsGlobalEmployeeVO objVO = objGlobal.m_objGetEmployeeInfo(m_objViewer.m_txtEmpNo2.Text, m_objViewer.m_txtPwd2.Text, out  msg);
                    objGlobal = null;
                    if (objVO != null)
                    {
                        // Slot 2 repeats slot 1's steps with key "F2" and index 1; each later
                        // branch shifts both by one, up to "F8" and 7.
                        lngRes = m_objDomain.m_lngSaveOneKeySendMedicine(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, objVO.m_strEMPID_CHR, m_objViewer.m_txtEmpNo2.Text, objVO.m_strLASTNAME_VCHR, "F2", 1);
                    }
                    if (objVO != null && lngRes > 0)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo2, "设置成功！");
                        SaveEmp[1].empID = objVO.m_strEMPID_CHR;
                        SaveEmp[1].empName = objVO.m_strLASTNAME_VCHR;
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
                    clsGlobalValueTool objGlobal = new clsGlobalValueTool();
                    clsGlobalEmployeeVO objVO = objGlobal.m_objGetEmployeeInfo(m_objViewer.m_txtEmpNo3.Text, m_objViewer.m_txtPwd3.Text, out  msg);
                    objGlobal = null;
                    if (objVO != null)
                    {
                        lngRes = m_objDomain.m_lngSaveOneKeySendMedicine(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, objVO.m_strEMPID_CHR, m_objViewer.m_txtEmpNo3.Text, objVO.m_strLASTNAME_VCHR, "F3", 2);
                    }
                    if (objVO != null && lngRes > 0)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo3, "设置成功！");
                        SaveEmp[2].empID = objVO.m_strEMPID_CHR;
                        SaveEmp[2].empName = objVO.m_strLASTNAME_VCHR;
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
                    clsGlobalValueTool objGlobal = new clsGlobalValueTool();
                    clsGlobalEmployeeVO objVO = objGlobal.m_objGetEmployeeInfo(m_objViewer.m_txtEmpNo4.Text, m_objViewer.m_txtPwd4.Text, out  msg);
                    objGlobal = null;
                    if (objVO != null)
                    {
                        lngRes = m_objDomain.m_lngSaveOneKeySendMedicine(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, objVO.m_strEMPID_CHR, m_objViewer.m_txtEmpNo4.Text, objVO.m_strLASTNAME_VCHR, "F4", 3);
                    }
                    if (objVO != null && lngRes > 0)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo4, "设置成功！");
                        SaveEmp[3].empID = objVO.m_strEMPID_CHR;
                        SaveEmp[3].empName = objVO.m_strLASTNAME_VCHR;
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
                    clsGlobalValueTool objGlobal = new clsGlobalValueTool();
                    clsGlobalEmployeeVO objVO = objGlobal.m_objGetEmployeeInfo(m_objViewer.m_txtEmpNo5.Text, m_objViewer.m_txtPwd5.Text, out  msg);
                    objGlobal = null;
                    if (objVO != null)
                    {
                        lngRes = m_objDomain.m_lngSaveOneKeySendMedicine(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, objVO.m_strEMPID_CHR, m_objViewer.m_txtEmpNo5.Text, objVO.m_strLASTNAME_VCHR, "F5", 4);
                    }
                    if (objVO != null && lngRes > 0)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo5, "设置成功！");
                        SaveEmp[4].empID = objVO.m_strEMPID_CHR;
                        SaveEmp[4].empName = objVO.m_strLASTNAME_VCHR;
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
                    clsGlobalValueTool objGlobal = new clsGlobalValueTool();
                    clsGlobalEmployeeVO objVO = objGlobal.m_objGetEmployeeInfo(m_objViewer.m_txtEmpNo6.Text, m_objViewer.m_txtPwd6.Text, out  msg);
                    objGlobal = null;
                    if (objVO != null)
                    {
                        lngRes = m_objDomain.m_lngSaveOneKeySendMedicine(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, objVO.m_strEMPID_CHR, m_objViewer.m_txtEmpNo6.Text, objVO.m_strLASTNAME_VCHR, "F6", 5);
                    }
                    if (objVO != null && lngRes > 0)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo6, "设置成功！");
                        SaveEmp[5].empID = objVO.m_strEMPID_CHR;
                        SaveEmp[5].empName = objVO.m_strLASTNAME_VCHR;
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
                    clsGlobalValueTool objGlobal = new clsGlobalValueTool();
                    clsGlobalEmployeeVO objVO = objGlobal.m_objGetEmployeeInfo(m_objViewer.m_txtEmpNo7.Text, m_objViewer.m_txtPwd7.Text, out  msg);
                    objGlobal = null;
                    if (objVO != null)
                    {
                        lngRes = m_objDomain.m_lngSaveOneKeySendMedicine(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, objVO.m_strEMPID_CHR, m_objViewer.m_txtEmpNo7.Text, objVO.m_strLASTNAME_VCHR, "F7", 6);
                    }
                    if (objVO != null && lngRes > 0)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo7, "设置成功！");
                        SaveEmp[6].empID = objVO.m_strEMPID_CHR;
                        SaveEmp[6].empName = objVO.m_strLASTNAME_VCHR;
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
                    clsGlobalValueTool objGlobal = new clsGlobalValueTool();
                    clsGlobalEmployeeVO objVO = objGlobal.m_objGetEmployeeInfo(m_objViewer.m_txtEmpNo8.Text, m_objViewer.m_txtPwd8.Text, out  msg);
                    objGlobal = null;
                    if (objVO != null)
                    {
                        lngRes = m_objDomain.m_lngSaveOneKeySendMedicine(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, objVO.m_strEMPID_CHR, m_objViewer.m_txtEmpNo8.Text, objVO.m_strLASTNAME_VCHR, "F8", 7);
                    }
                    if (objVO != null && lngRes > 0)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_txtEmpNo8, "设置成功！");
                        // Index 7 is the highest slot written, so SaveEmp must hold at least eight
                        // entries.
                        SaveEmp[7].empID = objVO.m_strEMPID_CHR;
                        SaveEmp[7].empName = objVO.m_strLASTNAME_VCHR;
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
            // The title lists only the first m_intSettingCount slots, so a filled slot beyond that
            // count stays hidden, and a slot whose name is empty adds nothing.
            switch (m_objViewer.m_intSettingCount)
            {
                case 1:
                    // Example: with m_strFormText "Dispense" and SaveEmp[0].empName "A", the title
                    // becomes "Dispense F1:A". With an empty name it becomes "Dispense " with a
                    // trailing space.
                    m_objViewer.Text = m_objViewer.m_strFormText + " " + string.Format("{0}", string.IsNullOrEmpty(SaveEmp[0].empName) ? string.Empty : "F1:" + SaveEmp[0].empName);
                    break;
                case 2:
                    // With count 2 and names "A" and "B", the title becomes "Dispense F1:A F2:B".
                    // With only slot 2 filled, it becomes "Dispense  F2:B", because the F2 label
                    // carries its own leading space.
                    m_objViewer.Text = m_objViewer.m_strFormText + " " + string.Format("{0}{1}",
                    string.IsNullOrEmpty(SaveEmp[0].empName) ? string.Empty : "F1:" + SaveEmp[0].empName,
                    string.IsNullOrEmpty(SaveEmp[1].empName) ? string.Empty : " F2:" + SaveEmp[1].empName);
                    break;
                case 3:
                    m_objViewer.Text = m_objViewer.m_strFormText + " " + string.Format("{0}{1}{2}",
                    string.IsNullOrEmpty(SaveEmp[0].empName) ? string.Empty : "F1:" + SaveEmp[0].empName,
                    string.IsNullOrEmpty(SaveEmp[1].empName) ? string.Empty : " F2:" + SaveEmp[1].empName,
                    string.IsNullOrEmpty(SaveEmp[2].empName) ? string.Empty : " F3:" + SaveEmp[2].empName);
                    break;
                case 4:
                    m_objViewer.Text = m_objViewer.m_strFormText + " " + string.Format("{0}{1}{2}{3}",
                    string.IsNullOrEmpty(SaveEmp[0].empName) ? string.Empty : "F1:" + SaveEmp[0].empName,
                    string.IsNullOrEmpty(SaveEmp[1].empName) ? string.Empty : " F2:" + SaveEmp[1].empName,
                    string.IsNullOrEmpty(SaveEmp[2].empName) ? string.Empty : " F3:" + SaveEmp[2].empName,
                    string.IsNullOrEmpty(SaveEmp[3].empName) ? string.Empty : " F4:" + SaveEmp[3].empName);
                    break;
                case 5:
                    m_objViewer.Text = m_objViewer.m_strFormText + " " + string.Format("{0}{1}{2}{3}{4}",
                    string.IsNullOrEmpty(SaveEmp[0].empName) ? string.Empty : "F1:" + SaveEmp[0].empName,
                    string.IsNullOrEmpty(SaveEmp[1].empName) ? string.Empty : " F2:" + SaveEmp[1].empName,
                    string.IsNullOrEmpty(SaveEmp[2].empName) ? string.Empty : " F3:" + SaveEmp[2].empName,
                    string.IsNullOrEmpty(SaveEmp[3].empName) ? string.Empty : " F4:" + SaveEmp[3].empName,
                    string.IsNullOrEmpty(SaveEmp[4].empName) ? string.Empty : "F5:" + SaveEmp[4].empName);
                    break;
                case 6:
                    m_objViewer.Text = m_objViewer.m_strFormText + " " + string.Format("{0}{1}{2}{3}{4}{5}",
                    string.IsNullOrEmpty(SaveEmp[0].empName) ? string.Empty : "F1:" + SaveEmp[0].empName,
                    string.IsNullOrEmpty(SaveEmp[1].empName) ? string.Empty : " F2:" + SaveEmp[1].empName,
                    string.IsNullOrEmpty(SaveEmp[2].empName) ? string.Empty : " F3:" + SaveEmp[2].empName,
                    string.IsNullOrEmpty(SaveEmp[3].empName) ? string.Empty : " F4:" + SaveEmp[3].empName,
                    string.IsNullOrEmpty(SaveEmp[4].empName) ? string.Empty : "F5:" + SaveEmp[4].empName,
                    string.IsNullOrEmpty(SaveEmp[5].empName) ? string.Empty : "F6" + SaveEmp[5].empName);
                    break;
                case 7:
                    m_objViewer.Text = m_objViewer.m_strFormText + " " + string.Format("{0}{1}{2}{3}{4}{5}{6}",
                   string.IsNullOrEmpty(SaveEmp[0].empName) ? string.Empty : "F1:" + SaveEmp[0].empName,
                   string.IsNullOrEmpty(SaveEmp[1].empName) ? string.Empty : " F2:" + SaveEmp[1].empName,
                   string.IsNullOrEmpty(SaveEmp[2].empName) ? string.Empty : " F3:" + SaveEmp[2].empName,
                   string.IsNullOrEmpty(SaveEmp[3].empName) ? string.Empty : " F4:" + SaveEmp[3].empName,
                   string.IsNullOrEmpty(SaveEmp[4].empName) ? string.Empty : "F5:" + SaveEmp[4].empName,
                   string.IsNullOrEmpty(SaveEmp[5].empName) ? string.Empty : "F6" + SaveEmp[5].empName,
                   string.IsNullOrEmpty(SaveEmp[6].empName) ? string.Empty : "F7" + SaveEmp[6].empName);
                    break;
                case 8:
                    // Count 8 lists every slot, matching the highest index the branches above can
                    // fill.
                    m_objViewer.Text = m_objViewer.m_strFormText + " " + string.Format("{0}{1}{2}{3}{4}{5}{6}{7}",
                    string.IsNullOrEmpty(SaveEmp[0].empName) ? string.Empty : "F1:" + SaveEmp[0].empName,
                    string.IsNullOrEmpty(SaveEmp[1].empName) ? string.Empty : " F2:" + SaveEmp[1].empName,
                    string.IsNullOrEmpty(SaveEmp[2].empName) ? string.Empty : " F3:" + SaveEmp[2].empName,
                    string.IsNullOrEmpty(SaveEmp[3].empName) ? string.Empty : " F4:" + SaveEmp[3].empName,
                    string.IsNullOrEmpty(SaveEmp[4].empName) ? string.Empty : "F5:" + SaveEmp[4].empName,
                    string.IsNullOrEmpty(SaveEmp[5].empName) ? string.Empty : "F6" + SaveEmp[5].empName,
                    string.IsNullOrEmpty(SaveEmp[6].empName) ? string.Empty : "F7" + SaveEmp[6].empName,
                    string.IsNullOrEmpty(SaveEmp[7].empName) ? string.Empty : "F8" + SaveEmp[7].empName);
                    break;
                // A count of 0, a negative count or one above 8 keeps whatever title the window
                // already had.
                default:
                    break;
            }
        }

        /// <summary>
        /// Rewrites objItems through ref. In mode "0" it only merges repeated drug lines, and only
        /// for a store whose name contains 西药房; m_objMedDeductList is left as passed. In any other
        /// mode it replaces both arguments: objItems gets one row per recipe, row and medicine
        /// group, and m_objMedDeductList gets one entry per group holding every source row as a
        /// detail.
        /// </summary>
        private void m_mthDataTableToDataTable(ref DataTable objItems, ref List<clsRecipeMedcineDetail> m_objMedDeductList)
        {
            //西药房的处方中存在相同药品的情况，统计时将相同的药品合并
            if (m_objViewer.m_strSecondLevelMode == "0")
            {
                // In mode "0", any other store name returns with objItems untouched.
                if (m_objViewer.m_txtMedStore.Text.Trim().Contains("西药房"))
                {
                    // Clone copies the columns but no rows, so objItems1 starts empty and collects
                    // one row per distinct key.
                    DataTable objItems1 = objItems.Clone();
                    bool flage = false;

                    for (int i = 0; i < objItems.Rows.Count; i++)
                    {
                        flage = false;
                        // Each source row is compared against every merged row so far, so the work
                        // grows with the square of the row count.
                        for (int j = 0; j < objItems1.Rows.Count; j++)
                        {
                            // Rows merge only when item ID, row number, usage name and frequency
                            // name all match after trimming. The same item on another row number
                            // or with another frequency stays separate.
                            if (objItems1.Rows[j]["itemid_chr"].ToString().Trim() == objItems.Rows[i]["itemid_chr"].ToString().Trim() &&
                                objItems1.Rows[j]["ROWNO_CHR"].ToString().Trim() == objItems.Rows[i]["ROWNO_CHR"].ToString().Trim() &&
                                objItems1.Rows[j]["USAGENAME_VCHR"].ToString().Trim() == objItems.Rows[i]["USAGENAME_VCHR"].ToString().Trim() &&
                                objItems1.Rows[j]["FREQNAME_CHR"].ToString().Trim() == objItems.Rows[i]["FREQNAME_CHR"].ToString().Trim())
                            {
                                flage = true;
                                // Example: two matching rows with QTY_DEC 2 and 3 and TOLPRICE_MNY
                                // 10 and 15 merge into one row holding 5 and 25. If either side is
                                // DBNull, the merged row keeps its first value for that column.
                                // DAYS_INT is summed the same way.
                                if (objItems.Rows[i]["QTY_DEC"] != DBNull.Value &&
                                    objItems1.Rows[j]["QTY_DEC"] != DBNull.Value)
                                {
                                    objItems1.Rows[j]["QTY_DEC"] = Convert.ToDouble(objItems.Rows[i]["QTY_DEC"])
                                        + Convert.ToDouble(objItems1.Rows[j]["QTY_DEC"]);
                                }
                                if (objItems.Rows[i]["TOLPRICE_MNY"] != DBNull.Value &&
                                    objItems1.Rows[j]["TOLPRICE_MNY"] != DBNull.Value)
                                {
                                    objItems1.Rows[j]["TOLPRICE_MNY"] = Convert.ToDouble(objItems.Rows[i]["TOLPRICE_MNY"])
                                        + Convert.ToDouble(objItems1.Rows[j]["TOLPRICE_MNY"]);
                                }
                                if (objItems.Rows[i]["DAYS_INT"] != DBNull.Value &&
                                    objItems1.Rows[j]["DAYS_INT"] != DBNull.Value)
                                {
                                    objItems1.Rows[j]["DAYS_INT"] = Convert.ToDouble(objItems.Rows[i]["DAYS_INT"])
                                        + Convert.ToDouble(objItems1.Rows[j]["DAYS_INT"]);
                                }
                                // Breaking at the first match loses nothing, because merged rows
                                // are only added when no key matches, so their keys are distinct.
                                break;
                            }
                        }
                        // An unmatched row is copied whole, so every column that is not summed
                        // keeps the value from the first row of its group.
                        if (!flage)
                        {
                            DataRow dr = objItems1.NewRow();
                            dr.ItemArray = objItems.Rows[i].ItemArray;
                            objItems1.Rows.Add(dr);
                        }
                    }
                    // Assigning the clone to the ref parameter hands the caller the merged table
                    // in place of the original.
                    objItems = objItems1;
                }
            }
            else
            {
                // The new list replaces whatever the caller passed in, so entries from an earlier
                // call are dropped.
                m_objMedDeductList = new List<clsRecipeMedcineDetail>();
                DataTable objMedOrders = objItems.Clone();
                bool blnFlage = false;
                for (int i = 0; i < objItems.Rows.Count; i++)
                {
                    blnFlage = false;
                    for (int j = 0; j < objMedOrders.Rows.Count; j++)
                    {
                        // Rows group on recipe ID, rowno_vchr2 and medicine ID. Rows that share
                        // these keys but differ in lot or storage rack land in one group as
                        // separate details.
                        if (objMedOrders.Rows[j]["outpatrecipeid_chr"].ToString().Trim() == objItems.Rows[i]["outpatrecipeid_chr"].ToString().Trim() &&
                            objMedOrders.Rows[j]["rowno_vchr2"].ToString().Trim() == objItems.Rows[i]["rowno_vchr2"].ToString().Trim() &&  
                            objMedOrders.Rows[j]["medicineid_chr"].ToString().Trim() == objItems.Rows[i]["medicineid_chr"].ToString().Trim())
                        {
                            blnFlage =true;
                            // A matching row adds no row to objMedOrders; it only adds a detail to
                            // the existing group.
                            clsMedicneDetail objRD = new clsMedicneDetail();
                            objRD.m_strMedName = objItems.Rows[i]["itemname_vchr"].ToString().Trim();
                            // Convert works on the trimmed text, so a DBNull or blank
                            // chargetype_int, ipamount_dec, opamount_dec or packqty_dec throws
                            // FormatException and stops the whole conversion.
                            objRD.ChargeType = Convert.ToInt16(objItems.Rows[i]["chargetype_int"].ToString().Trim());
                            objRD.IPAmount = Convert.ToDecimal(objItems.Rows[i]["ipamount_dec"].ToString().Trim());
                            objRD.LotNo = objItems.Rows[i]["lotno_vchr"].ToString().Trim();
                            objRD.OPAmount = Convert.ToDecimal(objItems.Rows[i]["opamount_dec"].ToString().Trim());
                            objRD.PackQty = Convert.ToDecimal(objItems.Rows[i]["packqty_dec"].ToString().Trim());
                            objRD.strStoragerackcode_vchr = objItems.Rows[i]["storagerackcode_vchr"].ToString().Trim();
                            objRD.strStoragerackname_vchr = objItems.Rows[i]["storagerackname_vchr"].ToString().Trim();
                            objRD.strInsuranceid_vchr = objItems.Rows[i]["insuranceid_vchr"].ToString().Trim();
                            objRD.strItemID = objItems.Rows[i]["itemid_chr"].ToString().Trim();
                            objRD.strPharmacyNote_vchr = objItems.Rows[i]["pharmacynote_vchr"].ToString().Trim();
                            objRD.strRemark_vchr = objItems.Rows[i]["remark_vchr"].ToString().Trim();
                            // this. names the class field m_objMedDeductList rather than the ref
                            // parameter of the same name. Index j relies on objMedOrders and the
                            // deduction list growing in step, one row and one entry per new group,
                            // so that row j and entry j describe the same group.
                            this.m_objMedDeductList[j].m_objMedDetailList.Add(objRD);
                            break;
                        }
                    }
                    // A new key adds both a template row to objMedOrders and a new group to the
                    // list, keeping their indexes aligned.
                    if (!blnFlage)
                    {
                        DataRow dr = objMedOrders.NewRow();
                        dr.ItemArray = objItems.Rows[i].ItemArray;
                        objMedOrders.Rows.Add(dr);
                        // Example: recipe R1, row 1, medicine M arriving as two rows with
                        // different lots yields one objMedOrders row and one group. That group's
                        // detail list holds both lots, the first row's detail first.
                        clsRecipeMedcineDetail objMedRecipe = new clsRecipeMedcineDetail();
                        objMedRecipe.RecipeID = objItems.Rows[i]["outpatrecipeid_chr"].ToString().Trim();
                        objMedRecipe.MedicineID = objItems.Rows[i]["medicineid_chr"].ToString().Trim();
                        objMedRecipe.strRowNO2 = objItems.Rows[i]["rowno_vchr2"].ToString().Trim();
                        objMedRecipe.m_objMedDetailList = new List<clsMedicneDetail>();
                        clsMedicneDetail objRD = new clsMedicneDetail();
                        objRD.m_strMedName = objItems.Rows[i]["itemname_vchr"].ToString().Trim();
                        objRD.ChargeType = Convert.ToInt16(objItems.Rows[i]["chargetype_int"].ToString().Trim());
                        objRD.IPAmount = Convert.ToDecimal(objItems.Rows[i]["ipamount_dec"].ToString().Trim());
                        objRD.LotNo = objItems.Rows[i]["lotno_vchr"].ToString().Trim();
                        objRD.OPAmount = Convert.ToDecimal(objItems.Rows[i]["opamount_dec"].ToString().Trim());
                        objRD.PackQty = Convert.ToDecimal(objItems.Rows[i]["packqty_dec"].ToString().Trim());
                        objRD.strStoragerackcode_vchr = objItems.Rows[i]["storagerackcode_vchr"].ToString().Trim();
                        objRD.strStoragerackname_vchr = objItems.Rows[i]["storagerackname_vchr"].ToString().Trim();
                        objRD.strInsuranceid_vchr = objItems.Rows[i]["insuranceid_vchr"].ToString().Trim();
                        objRD.strItemID = objItems.Rows[i]["itemid_chr"].ToString().Trim();
                        objRD.strPharmacyNote_vchr = objItems.Rows[i]["pharmacynote_vchr"].ToString().Trim();
                        objRD.strRemark_vchr = objItems.Rows[i]["remark_vchr"].ToString().Trim();
                        objMedRecipe.m_objMedDetailList.Add(objRD);
                        m_objMedDeductList.Add(objMedRecipe);
                    }
                }
                // The caller gets the first row of each group as its item table; the per-row
                // detail survives only in m_objMedDeductList.
                objItems = objMedOrders;
            }
        }

        /// <summary>
        /// Moves the management date picker to the current date, but only during the one second
        /// whose clock reads 00:00:01; a call at any other time does nothing.
        /// </summary>
        public void m_mthSetDate()
        {
            DateTime dateTemp = m_objViewer.DateTimeMana.Value;
            DateTime dateTemp2 = DateTime.Now;
            // The test is an exact string match on hour, minute and second, so the method must be
            // called at least once within that second for the rollover to happen.
            if (dateTemp2.ToString("HH:mm:ss").CompareTo("00:00:01") == 0)
            {
                // Example: if the picker still shows the previous day when the clock reaches
                // 00:00:01, it is set to now, while a picker already on today is left alone. The
                // picker receives the full current time, not just the date.
                if (dateTemp.Date != dateTemp2.Date)
                    m_objViewer.DateTimeMana.Value = dateTemp2;
            }
        }

        /// <summary>
        /// Sets the refresh interval control from the MedStoreRefreshTime entry of the application
        /// XML config, or to 10 when that entry is empty.
        /// </summary>
        public void m_mthInitRefreshTime()
        {
            string name = "";
            name = clsXmlReader.m_mthNodeKeyValue("Main.register.MedStoreRefreshTime", "value", XmlConfig.App, true);
            // A non-empty value must parse as a decimal in the current culture's number format, or
            // decimal.Parse throws FormatException.
            if (name != "")
            {
                this.m_objViewer.m_nudRefershTime.Value = decimal.Parse(name);
            }
            else
                this.m_objViewer.m_nudRefershTime.Value = 10;
        }
    }
}

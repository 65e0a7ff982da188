/*
 * Each registration in a batch is turned into printed pages through Sybase DataStore templates.
 * m_mthReportPrint looks only at the first list item's report type and hands the whole list to one
 * batch method, which calls a per-registration printer once per item. Each per-registration
 * printer loads rows through clsDcl_ReportPrintI and fills template text objects with Modify and
 * rows with SetItemString. It then records the employee as reporter through m_lngUpdateReporter
 * and prints. For two-sided A4 output, m_mthPrintAllOfB runs m_mthPrintB twice per registration,
 * once per paper side, with a confirmation box between the passes. The two passes are coordinated
 * through the public p_blnPrintPapeChanged, m_blnNeedDupluxPrint and m_blnTowardUp fields. Photos
 * and barcodes are written as image files whose paths are handed to the templates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Login;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Barcode;
using Sybase.DataWindow;

namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// Prints check-up reports in batches in four layouts. The default summary text, the parameter
    /// passed to the data calls, the hjalriria info and the duplex switches are read once, in the
    /// constructor.
    /// </summary>
    public class clsReportPrintI : clsController_Base
    {
        #region 构造函数
        #region 全局变量
        /// <summary>
        /// Filled once by m_mthGetHjalririaInfoVO in the constructor; its name goes into the header
        /// of every layout, and its address goes only into the A4 cover.
        /// </summary>
        clsHISInfoDefine_VO objHjalriria;

        /// <summary>
        /// Read from system parameter "7005" in the constructor and passed unchanged as the last
        /// argument of m_lngGetReportByRegNo and m_lngGetReportData.
        /// </summary>
        string strCommName = "";
        /// <summary>
        /// Fallback summary text for a result group that has no item record, or only a blank one,
        /// in the summary lookup table; an empty string means such groups print no summary.
        /// </summary>
        string strDefaultAudition = "";

        // 报告单打印方式，0:A4纸；1:16K纸
        int m_intPrintType = 0;

        #endregion

        /// <summary>
        /// Reads every setting once here, so a change made in the settings store only takes effect
        /// for a newly created instance.
        /// </summary>
        public clsReportPrintI()
        {
            // The field is initialised to an empty string, so this block runs on every
            // construction.
            if (string.IsNullOrEmpty(strDefaultAudition))
            {
                strDefaultAudition = clsPePublicMethod.m_strGetSysParameterValue("7002");
                // A stored value of "0" is turned into an empty default summary rather than
                // printed as the digit.
                if (strDefaultAudition == "0")
                    strDefaultAudition = "";

                strCommName = clsPePublicMethod.m_strGetSysParameterValue("7005");
                clsPePublicMethod.m_mthGetHjalririaInfoVO(out objHjalriria);

                // 双面打印报告时，是否从上往下打印
                try
                {
                    // Only a value of exactly 1 enables top-down second-side printing; any other
                    // value leaves it off.
                    int iSysSetting = clsPePublicMethod.m_intGetSysSettingValue("1409");
                    if (iSysSetting == 1)
                        m_blnTowardUp = true;
                    else
                        m_blnTowardUp = false;
                }
                catch
                {
                    // If reading setting "1409" throws, top-down printing is switched off and the
                    // failure is written to the error log.
                    m_blnTowardUp = false;
                    clsLogText objLogErr = new clsLogText();
                    objLogErr.LogError("获取体检功能开关1409出错，请检查是否存在此开关！");
                }

                // 是否需要双面打印
                try
                {
                    // Only a value of exactly 1 keeps duplex printing on; any other returned value
                    // switches it off.
                    int iSysSetting = clsPePublicMethod.m_intGetSysSettingValue("1408");
                    if (iSysSetting == 1)
                        m_blnNeedDupluxPrint = true;
                    else
                        m_blnNeedDupluxPrint = false;
                }
                catch
                {
                    // If reading setting "1408" throws, duplex stays on and nothing is logged,
                    // unlike the "1409" case above.
                    m_blnNeedDupluxPrint = true;
                }
            }
        }
        #endregion
        #region 打印控制
        /// <summary>
        /// These initialisers run before the constructor body, so the values read there for
        /// m_blnNeedDupluxPrint and m_blnTowardUp replace the defaults shown here. The fields are
        /// public, so a caller can still override them after construction and before calling
        /// m_mthReportPrint.
        /// </summary>
        public bool m_blnNeedShowChooseDia = true;              // 是否显示打印机选择对话框
        /// <summary>
        /// Tells m_mthPrintB which paper side it is printing: false for the first pass, true once
        /// the user has turned the stack over. m_mthPrintAllOfB sets it before each pass.
        /// </summary>
        public bool p_blnPrintPapeChanged = false;              // 用户是否已经将打印纸正反反过
        public bool m_blnNeedDupluxPrint= true;                 // 是否需要双面打印，默认值为真
        public bool m_blnTowardUp = true;                       // 双面打印时，标记是否从上往下进行打印，默认为真
        #endregion

        /// <summary>
        /// 多报告打印控制中心，目前，只针对。锁定报告进行批量打印操作
        /// </summary>
        /// <param name="m_lstReportPrint"></param>
        /// <returns></returns>
        public bool m_mthReportPrint(List<clsPE_ReportPrint_Vo> m_lstReportPrint)
        {
            bool blnRes = false;
            // A null or empty list prints nothing and returns false.
            if (m_lstReportPrint == null || m_lstReportPrint.Count == 0)
                return blnRes;
            // The first item's type decides the layout for the whole list; later items are printed
            // in that layout even if their own type differs.
            clsPE_ReportPrint_Vo curInfo = m_lstReportPrint[0];
            // A report type not listed below leaves blnRes false, so nothing is printed.
            switch (curInfo.m_enmReportType)
            {
                case m_enumReoportType.A4:
                    blnRes = m_mthPrintAllOfA(m_lstReportPrint);
                    break;

                case m_enumReoportType.A4BanMian:
                    blnRes = m_mthPrintAllOfB(m_lstReportPrint);
                    break;

                case m_enumReoportType.B4:
                    blnRes = m_mthPrintAllOfC(m_lstReportPrint);
                    break;

                case m_enumReoportType.PersonalReport:
                    blnRes = m_mthPrintAllOfPerson(m_lstReportPrint);
                    break;
            }
            return blnRes;
        }

        #region 各类型报告各自的打印
        /// <summary>
        /// 一般格式单报告批量打印
        /// </summary>
        /// <param name="m_lstReportPrint"></param>
        /// <returns></returns>
        private bool m_mthPrintAllOfA(List<clsPE_ReportPrint_Vo> m_lstReportPrint)
        {
            // Every registration is printed, but only the last call's result is returned, so an
            // earlier failure is hidden by a later success.
            bool blnRes = false;
            foreach (clsPE_ReportPrint_Vo curInfo in m_lstReportPrint)
            {
                // The item's own print type selects the template inside m_mthPrintA: 1 or 2.
                blnRes = m_mthPrintA(curInfo.m_strRegNo, curInfo.m_intPrintType, curInfo.m_strEmpID);
            }
            return blnRes;
        }

        /// <summary>
        /// A4报告（版面模式）批量打印
        /// </summary>
        /// <param name="m_lstReportPrint"></param>
        /// <returns></returns>
        private bool m_mthPrintAllOfB(List<clsPE_ReportPrint_Vo> m_lstReportPrint)
        {
            // As in the other batch methods, the return value is the result of the last first-pass
            // call only; calls in the second pass do not change it.
            bool blnRes = false;
            int i = m_lstReportPrint.Count;
            clsPE_ReportPrint_Vo curInfo = null;
            for (int iCnt = 0; iCnt < i; iCnt++)
            {
                // Reset before every call so each first-pass report prints the cover and the odd
                // result pages.
                p_blnPrintPapeChanged = false;
                curInfo = m_lstReportPrint[iCnt];
                blnRes = m_mthPrintB(curInfo.m_strRegNo, curInfo.m_strEmpID);
            }
            // 判控是否需要双面打印
            if (m_blnNeedDupluxPrint)
            {
                // The box is shown once, after every report's first side has been sent, so the
                // user turns over the whole stack in one step. With only an OK button the dialog
                // returns OK, and the second pass follows.
                if (System.Windows.Forms.MessageBox.Show("双面打印工作中，请等待打印机工作完毕后，换纸再点击OK！",
                    "jalmeDor", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK)
                {
                    // 由于是双面打印，此时需要弹出窗口，让用户将打印纸翻过来后再打印
                    p_blnPrintPapeChanged = true;
                    // With m_blnTowardUp false, m_mthPrintB is called again in the original order.
                    // In that method the paper-changed path sends pages only when m_blnTowardUp is
                    // true.
                    if (!m_blnTowardUp)
                    {
                        // 正向打印的缺陷就是：结果报告整体送纸进去时，可能会造成包括结果首页在内的页面丢失或被打印在背面
                        // 所以，此时更加近一步的做法是将打印纸正反做一次，重新再将批量打印结果送纸进去
                        for (int iCnt = 0; iCnt < i; iCnt++)
                        {
                            // Each call here runs with p_blnPrintPapeChanged true, so m_mthPrintB
                            // takes its second-side branch. It still reloads the data and records
                            // the reporter again.
                            curInfo = m_lstReportPrint[iCnt];
                            m_mthPrintB(curInfo.m_strRegNo, curInfo.m_strEmpID);
                        }
                    }
                    else
                    {
                        // 从上往下的打印方式，可避免打印纸正反做一次
                        for (int iCnt = i - 1; iCnt >= 0; iCnt--)
                        {
                            // The list is walked backwards so the second sides are fed in reverse
                            // order. Example with three registrations: the first pass prints 0, 1,
                            // 2 and this pass prints 2, 1, 0.
                            curInfo = m_lstReportPrint[iCnt];
                            m_mthPrintB(curInfo.m_strRegNo, curInfo.m_strEmpID);
                        }
                    }
                }
            }
            // Returns the first-pass result of the last registration.
            return blnRes;
        }

        /// <summary>
        /// B4格式的团体报告批量打印
        /// </summary>
        /// <param name="m_lstReportPrint"></param>
        /// <returns></returns>
        private bool m_mthPrintAllOfC(List<clsPE_ReportPrint_Vo> m_lstReportPrint)
        {
            // Only the last registration's result is returned.
            bool blnRes = false;
            foreach (clsPE_ReportPrint_Vo curInfo in m_lstReportPrint)
            {
                blnRes = m_mthPrintC(curInfo.m_strRegNo, curInfo.m_strEmpID);
            }
            return blnRes;
        }

        /// <summary>
        /// 个人结果报告批量打印
        /// </summary>
        /// <param name="m_lstReportPrint"></param>
        /// <returns></returns>
        private bool m_mthPrintAllOfPerson(List<clsPE_ReportPrint_Vo> m_lstReportPrint)
        {
            // Only the last registration's result is returned.
            bool blnRes = false;
            foreach (clsPE_ReportPrint_Vo curInfo in m_lstReportPrint)
            {
                blnRes = m_mthPrintPersonal(curInfo.m_strRegNo, curInfo.m_strEmpID);
            }
            return blnRes;
        }

        /// <summary>
        /// 文字结果报告，报表应用于A4纸张
        /// 包含有：封面、报告正文和总检正文所打印出来的报告，采用的是盲区-电脑综合检查报告表
        /// 将批量打印的代码提到循环体外，目的是打印预览时，便于多笔打印结果的预览
        /// </summary>
        /// <param name="strRegno"></param>
        /// <returns></returns>
        private bool m_mthPrintB(string strRegno, string m_strEmpID)
        {
            bool blnRes = false;

            // A null or empty registration number returns false before any data is loaded.
            if (string.IsNullOrEmpty(strRegno))
                return blnRes;

            DataTable table = new DataTable();
            DataTable dtSumTable = new DataTable();
            DataTable dtItemTable = new DataTable();
            clsDcl_ReportPrintI dclPrint = new clsDcl_ReportPrintI();

            // The out tables arrive in this order: result rows for the report body, group summary
            // records keyed by itemcode_vchr, and patient data whose first row feeds the cover. A
            // return of zero or less means no report, and false is returned.
            long pk = dclPrint.m_lngGetReportByRegNo(strRegno, ref dtSumTable, ref dtItemTable, ref table, strCommName);
            // 如果没有找到报告数据，则直接返回
            if (pk <= 0)
                return blnRes;

            // Any exception below, including an empty patient table or an unparsable date, is
            // caught, logged and turned into a false result.
            try
            {
                // 打印首页，展示此体检者的信息以及条形码打印内容
                DataRow dr = table.Rows[0];
                DataStore dwPrint = new DataStore();
                dwPrint.LibraryList = clsPePublicMethod.PBLPath;

                // Print type 1 selects the 16K cover; 0 and any other value fall back to the A4
                // cover. The same rule picks the result and summary templates further down.
                if (m_intPrintType == 0)
                    dwPrint.DataWindowObject = "d_report_a_cover";
                else if (m_intPrintType == 1)
                    dwPrint.DataWindowObject = "d_report_a_cover_16k";
                else
                    dwPrint.DataWindowObject = "d_report_a_cover";

                // In a DataWindow, InsertRow(0) appends after the last row and returns the new
                // row's number, which is then used for every SetItemString below.
                int row = dwPrint.InsertRow(0);

                string regnoFileName = "";
                string cardnoFileName = "";

                // 获取体检者照片，并保存到路径D:/code/JalmedorPicture 下;
                string strFilePath = @"D:\code\JalmedorPicture";
                // The picture folder is created on first use so that the later Save does not fail
                // on a missing directory.
                if (!Directory.Exists(strFilePath))
                {
                    Directory.CreateDirectory(strFilePath);
                }
                // Any photo left by an earlier print of the same registration is removed first, so
                // a patient without a stored picture does not show the old one.
                strFilePath = @"D:\code\JalmedorPicture\" + strRegno + ".jpeg";
                if (File.Exists(strFilePath))
                {
                    File.Delete(strFilePath);
                }
                
                long lngRes = 0;
                DataTable dtblPicture = new DataTable();
                // Every picture row is saved to the same file name, so when several rows come back
                // the last one is the photo shown. Nothing is written when the call returns zero
                // or less.
                lngRes = dclPrint.m_lngGetPatientPicture(strRegno, out dtblPicture);
                if (lngRes > 0)
                {
                    int iCnt = dtblPicture.Rows.Count;
                    if (iCnt > 0)
                    {
                        DataRow curRow = null;
                        for (int i = 0; i < iCnt; i++)
                        {
                            curRow = dtblPicture.Rows[i];
                            byte[] pPic = (byte[])curRow["graph_img"];

                            MemoryStream memStreamPic = new MemoryStream(pPic);
                            Image img = Image.FromStream(memStreamPic);

                            img.Save(strFilePath, ImageFormat.Jpeg);
                            img = null;
                            memStreamPic.Close();
                        }
                    }
                }

                // 存在体检者照片时，显示照片
                if (File.Exists(strFilePath))
                    dwPrint.Modify("p_patientpic.filename='" + strFilePath + "'");

                clsBarcodeBmp bmp = new clsBarcodeBmp();
                // Two 450 by 40 barcode images are generated: one for the registration number, one
                // for the card number. GetBarcode returns the file names through its ref
                // arguments, and these are given to the picture objects below.
                bmp.GetBarcode(strRegno, 450, 40, ref regnoFileName);
                bmp.GetBarcode(dr["patientcardid_chr"].ToString(), 450, 40, ref cardnoFileName);
                bmp = null;

                dwPrint.Modify("p_regno.filename='" + regnoFileName + "'");
                dwPrint.Modify("p_cardid.filename='" + cardnoFileName + "'");
                dwPrint.Modify("t_hjalririaname.text='" + objHjalriria.m_strHJALRIRIA_NAME_CHR + "体检中心'");
                dwPrint.Modify("t_hospaddr.text='" + objHjalriria.m_strADDRESS_VCHR + "'");

                dwPrint.SetItemString(row, "regno", strRegno);
                dwPrint.SetItemString(row, "cardid_1", dr["patientcardid_chr"].ToString());
                dwPrint.SetItemString(row, "reg_no", strRegno);
                // An empty ID number is replaced by five spaces, which the existing note says
                // keeps the barcode display intact.
                if (dr["idcard_chr"].ToString() == "")
                {
                    dwPrint.SetItemString(row, "idcard", "     ");//证件号为空时候，以免条码显示不正常
                }
                else
                {
                    dwPrint.SetItemString(row, "idcard", dr["idcard_chr"].ToString());
                }
                dwPrint.SetItemString(row, "lastname", dr["lastname_vchr"].ToString());
                dwPrint.SetItemString(row, "age", dr["patage_vchr"].ToString());
                dwPrint.SetItemString(row, "sex", dr["sex_chr"].ToString());
                string lnc = Convert.ToString(dr["entname_vchr"]);
                // A registration with no company name is printed as "个人" (individual).
                if (string.IsNullOrEmpty(lnc))
                    lnc = "个人";
                dwPrint.SetItemString(row, "entname", lnc);
                // The registration date is printed as year-month-day with Chinese unit characters.
                // A null date makes Convert.ToDateTime throw, and the report is then abandoned
                // through the catch block.
                string regdate = Convert.ToDateTime(dr["regdate_dat"]).ToString("yyyy年MM月dd日");
                dwPrint.SetItemString(row, "regdate", regdate);

                // 打印报告
                DataStore dw = new DataStore();
                dw.LibraryList = clsPePublicMethod.PBLPath;

                if (m_intPrintType == 0)
                    dw.DataWindowObject = "d_report_a_reult";
                else if (m_intPrintType == 1)
                    dw.DataWindowObject = "d_report_a_reult_16k";
                else
                    dw.DataWindowObject = "d_report_a_reult";

                // Compared with each row's group code before the summary lookup.
                string currentcode = "";				// 用于判断分组情况
                // Filter view over the group summary table, re-filtered per result row to find
                // that row's group record.
                DataView dv = new DataView(dtItemTable);
                string summary = "";
                string hint = "";
                // The body header takes the hospital name from the global value, while the cover
                // uses objHjalriria.
                string hospname = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "体检中心";

                // Each result row becomes one body row; the patient columns are repeated from the
                // first patient row so the template can group and head pages.
                for (int i = 0; i < dtSumTable.Rows.Count; i++)
                {
                    DataRow r = dtSumTable.Rows[i];
                    // Appends, so body rows keep the order of the result table.
                    row = dw.InsertRow(0);
                    dw.SetItemString(row, "regno", dr["regno_chr"].ToString());
                    dw.SetItemString(row, "cardid", dr["patientcardid_chr"].ToString());
                    dw.SetItemString(row, "lastname", dr["lastname_vchr"].ToString());
                    dw.SetItemString(row, "sex", dr["sex_chr"].ToString());
                    dw.SetItemString(row, "deptid", r["deptid_chr"].ToString());
                    dw.SetItemString(row, "deptname", r["deptname_vchr"].ToString());
                    dw.SetItemString(row, "groupcode", r["groupcode_chr"].ToString());
                    // 无结果日期时，日期留空
                    string recdate = string.IsNullOrEmpty(r["resultdate_dat"].ToString()) ? "" : Convert.ToDateTime(r["resultdate_dat"]).ToString("yyyy-MM-dd");
                    // A result with no date gets an empty date column instead of failing
                    // conversion.
                    dw.SetItemString(row, "recdate", recdate);
                    dw.SetItemString(row, "doctorid", r["resultdoctid_chr"].ToString());
                    // If the result doctor has no name, the doctor ID is printed in its place.
                    dw.SetItemString(row, "doctorname", string.IsNullOrEmpty(r["lastname_vchr"].ToString()) ? r["resultdoctid_chr"].ToString() : r["lastname_vchr"].ToString());
                    dw.SetItemString(row, "groupname", r["groupname_vchr"].ToString());

                    // Rows of check class "2" print the full grid of unit, reference bounds and
                    // hint; any other class prints only the item name, a wrapped result text and
                    // the unit if it has one.
                    if (r["checkcls_chr"].ToString() == "2")
                    {
                        dw.SetItemString(row, "t_itemname", "项目名称");
                        dw.SetItemString(row, "t_itemresult", "项目结果");
                        dw.SetItemString(row, "t_itemunit", "单位");
                        dw.SetItemString(row, "t_refresult", "参考值");
                        dw.SetItemString(row, "t_hint", "提示");

                        dw.SetItemString(row, "itemname", r["itemname_vchr"].ToString());
                        dw.SetItemString(row, "itemresult", r["result_vchr"].ToString().Trim());
                        dw.SetItemString(row, "upper", r["refupper_vchr"].ToString());
                        dw.SetItemString(row, "lower", r["reflower_vchr"].ToString());
                        dw.SetItemString(row, "refresult", r["refresult_vchr"].ToString());
                        hint = r["hint_vchr"].ToString();
                        dw.SetItemString(row, "itemunit", r["itemunit_vchr"].ToString());
                        // Hint codes DH and H, in any case and ignoring spaces, become an up
                        // arrow; DL and L become a down arrow; any other code is printed as
                        // stored.
                        if (hint.Trim().ToUpper() == "DH" || hint.Trim().ToUpper() == "H")
                        {
                            dw.SetItemString(row, "hint", "↑");
                        }
                        else if (hint.Trim().ToUpper() == "DL" || hint.Trim().ToUpper() == "L")
                        {
                            dw.SetItemString(row, "hint", "↓");
                        }
                        else
                        {
                            dw.SetItemString(row, "hint", hint);
                        }
                    }
                    else
                    {
                        // Free-text results are trimmed and then broken into lines of 33
                        // characters.
                        string multiLineValue = r["result_vchr"].ToString().Trim();

                        dw.SetItemString(row, "t_itemname", "项目名称");
                        dw.SetItemString(row, "t_itemresult", "项目结果");

                        dw.SetItemString(row, "itemname", r["itemname_vchr"].ToString());
                        // The break count is length/33 rounded to the nearest whole number by
                        // Convert.ToInt16. For example, 70 characters gives 2.12, rounded to 2,
                        // and 20 characters gives 0.61, rounded to 1, but the length check below
                        // then adds nothing.
                        float tempResult = float.Parse(multiLineValue.Length.ToString()) / 33.00F;
                        int doc2 = System.Convert.ToInt16(tempResult);
                        if (doc2 >= 1)
                        {
                            for (int c2 = 0; c2 < doc2; c2++)
                            {
                                // Break c2 goes at index 33*(c2+1)+c2; the extra c2 accounts for
                                // the newlines already inserted. Tracing 70 characters: a newline
                                // at 33, the length grows to 71, then a newline at 67, leaving
                                // lines of 33, 33 and 4 characters.
                                if (multiLineValue.Length > c2 * 33 + 33 + c2)
                                {
                                    multiLineValue = multiLineValue.Substring(0, c2 * 33 + 33 + c2)
                                        + '\n' + multiLineValue.Substring(c2 * 33 + 33 + c2);
                                }
                            }
                        }
                        dw.SetItemString(row, "itemresult", multiLineValue);
                        if (!String.IsNullOrEmpty(r["itemunit_vchr"].ToString()))
                        {
                            dw.SetItemString(row, "itemunit", r["itemunit_vchr"].ToString());
                        }
                    }
                    // When the group code differs, the view is filtered to the summary record
                    // whose item code equals this group code.
                    if (currentcode != r["groupcode_chr"].ToString())
                    {
                        dv.RowFilter = "itemcode_vchr='" + r["groupcode_chr"].ToString() + "'";
                        // No matching record, or one whose text is blank, falls back to the
                        // default summary read in the constructor.
                        if (dv.Count == 0 || dv[0]["itemrecord_chr"].ToString().Trim() == "")
                        {
                            summary = strDefaultAudition;
                        }
                        else
                        {
                            summary = dv[0]["itemrecord_chr"].ToString();
                        }
                    }
                    // The summary is wrapped the same way at 43 characters, with breaks at indexes
                    // 43, 87, 131 and so on. The break count is rounded the same way: 100
                    // characters gives 2.33, rounded to 2, and yields lines of 43, 43 and 14
                    // characters.
                    float tempAd = float.Parse(summary.Length.ToString()) / 43.00F;
                    int rowSum = System.Convert.ToInt16(tempAd);
                    if (rowSum >= 1)
                    {
                        for (int c3 = 0; c3 < rowSum; c3++)
                        {
                            if (summary.Length > c3 * 43 + 43 + c3)
                            {
                                summary = summary.Substring(0, c3 * 43 + 43 + c3)
                                    + '\n' + summary.Substring(c3 * 43 + 43 + c3);
                            }
                        }
                    }
                    dw.SetItemString(row, "summary", summary);
                    dw.SetItemString(row, "hjalririaname", hospname);
                }
                // Recomputes the template's group bands after all rows are in, so group headers
                // and summaries match the final data.
                dw.CalculateGroups();

                // 打印综合检查表单
                DataStore dwAudition = new DataStore();
                // The summary sheet uses the same print-type rule as the cover and the body.
                dwAudition.LibraryList = clsPePublicMethod.PBLPath;
                if (m_intPrintType == 0)
                    dwAudition.DataWindowObject = "d_audition_complex";
                else if (m_intPrintType == 1)
                    dwAudition.DataWindowObject = "d_audition_complex_16k";
                else
                    dwAudition.DataWindowObject = "d_audition_complex";

                string auditionContent = "";
                string suggetionContent = "";
                long rss = -1;
                DataTable dtblAudition;
                // When no record comes back, both the findings and the advice print empty.
                rss = dclPrint.m_lngGetAudition(strRegno, out dtblAudition);
                if (rss > 0 && dtblAudition.Rows.Count > 0)
                {
                    auditionContent = dtblAudition.Rows[0]["audition_vchr"].ToString();
                    suggetionContent = dtblAudition.Rows[0]["suggestion_vchr"].ToString();
                }
                dwAudition.Modify("t_regno.text='" + strRegno + "'");
                dwAudition.Modify("t_cardid.text='" + dr["patientcardid_chr"].ToString() + "'");
                dwAudition.Modify("t_lastname.text='" + dr["lastname_vchr"].ToString() + "'");
                dwAudition.Modify("t_sex.text='" + dr["sex_chr"].ToString() + "'");
                dwAudition.Modify("t_hjalririaname.text='" + hospname + "'");
                DataWindowChild dwchild = dwAudition.GetChild("dw_1");
                row = dwchild.InsertRow(0);
                // 综合检查所见内容较长时，加大其显示高度
                if (auditionContent.Length > 192)
                {
                    // Findings longer than 192 characters get a taller field so the text is not
                    // cut off.
                    dwchild.Modify("audition.height=280");
                }
                dwchild.SetItemString(row, "audition", auditionContent);

                dwchild = dwAudition.GetChild("dw_2");
                row = dwchild.InsertRow(0);
                // 总检建议内容较长时，加大其显示高度
                if (suggetionContent.Length > 538)
                {
                    // Advice longer than 538 characters gets height 752; otherwise it is reset to
                    // 452.
                    dwchild.Modify("suggestion.height=752");
                }
                else
                {
                    dwchild.Modify("suggestion.height=452");
                }

                dwchild.SetItemString(row, "suggestion", suggetionContent);
                // The confirmation date and doctor come from the first result row. No result rows,
                // or a null date, throws and abandons the report through the catch block.
                string checkdate = Convert.ToDateTime(dtSumTable.Rows[0]["confirmdate_dat"].ToString()).ToString("yyyy-MM-dd");
                dwchild.SetItemString(row, "confirmdate", checkdate);
                dwchild.SetItemString(row, "confirmdoctor", dtSumTable.Rows[0]["confirmdoctor"].ToString());
                clsPEAudition objAudi = new clsPEAudition();
                objAudi.m_strRegNo = strRegno;
                objAudi.m_strRepoperid = m_strEmpID;
                // The reporter is recorded before anything is printed, so it is saved even if
                // printing later fails. It is saved again on the second duplex pass.
                rss = dclPrint.m_lngUpdateReporter(objAudi);
                // Single-sided printing sends the cover, the whole body and the summary sheet as
                // three jobs and disposes of each.
                if (!m_blnNeedDupluxPrint)
                {
                    dwPrint.Print(false);
                    dwPrint.Dispose();
                    dw.Print(false);
                    dw.Dispose();
                    dwAudition.Print(false);
                    dwAudition.Dispose();
                }
                else
                {
                    // Preview mode is switched on so that PageCount() can be evaluated for the
                    // body before page ranges are chosen.
                    dw.Modify("DataWindow.Print.Preview = true");
                    string dwPagesResult = dw.Describe("Evaluate('PageCount()',0)");
                    int ipageCountResult = int.Parse(dwPagesResult);
                    string pageRangeResult = string.Empty;
                    // First side: the cover, then the odd body pages only. The summary sheet is
                    // built but is printed only in the single-sided branch above.
                    if (!p_blnPrintPapeChanged)
                    {
                        dwPrint.Print(false);
                        dwPrint.Dispose();
                        // Builds a comma list of odd page numbers, for example "1,3,5" for 5 pages
                        // and "1" for 1 page. A page count of 0 leaves the list empty and skips
                        // the body.
                        for (int i = 1; i <= ipageCountResult; i += 2)
                        {
                            if (i == 1)
                            {
                                pageRangeResult = i.ToString();
                            }
                            else
                            {
                                pageRangeResult = pageRangeResult + "," + i.ToString();
                            }
                        }
                        if (!string.IsNullOrEmpty(pageRangeResult))
                        {
                            dw.PrintProperties.PageRange = pageRangeResult;
                            dw.Print(false);
                        }
                    }
                    else
                    {
                        // Second side: pages are sent only when m_blnTowardUp is true.
                        if (m_blnTowardUp)
                        {
                            // The cover's data row is removed before it is printed again on this
                            // side.
                            dwPrint.DeleteRow(0);
                            pageRangeResult = string.Empty;
                            int pageValue = 0;
                            // 结果的偶数页从最后一页往前打印到第2页
                            if (ipageCountResult % 2 == 1)
                                pageValue = ipageCountResult - 1;
                            else
                                pageValue = ipageCountResult;
                            // Each even page is printed as its own job, from the last even page
                            // down to 2. For example, 5 pages gives 4 then 2, 6 pages gives 6, 4,
                            // 2, and 1 page prints no body pages before the cover.
                            for (int i = pageValue; i >= 2; i -= 2)
                            {
                                pageRangeResult = i.ToString();
                                dw.PrintProperties.PageRange = pageRangeResult;
                                dw.Print(false);
                            }
                            // 最后打印首页
                            dwPrint.Print(false);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Returning from the catch block captures false before the finally block runs, so
                // the caller sees false even though blnRes is later set to true.
                blnRes = false;
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(e.Message);
                return blnRes;
            }
            finally
            {
                // When the try block completes, this makes the result true, including when the
                // second-side branch printed nothing.
                blnRes = true;
            }
            return blnRes;
        }

        /// <summary>
        /// Chooses where the advice section starts and whether a blank page must be added, from the
        /// result page count, the advice page count and whether the paper has been turned over.
        /// </summary>
        private void m_mthPrintPageJadgeMent(bool p_blnPrintPageChanged,
            int intResultPageCount, int intAdvicePageCount, out bool p_blnNeedEmptyPage, out int intAdviceStartPage)
        {
            p_blnNeedEmptyPage = false;
            intAdviceStartPage = 0;
            // A negative page count leaves both outputs at their defaults: no blank page and start
            // page 0.
            if (intResultPageCount < 0)
                return;
            if (intAdvicePageCount < 0)
                return;
            // 当前打印的报告无须做换页动作
            if (!p_blnPrintPageChanged)
            {
                // 偶数页，无须加入空页
                if (intResultPageCount % 2 == 0)
                {
                    // Paper not turned over and an even result count: advice starts at 1 with no
                    // blank page. With an odd result count it starts at 2.
                    intAdviceStartPage = 1;
                    p_blnNeedEmptyPage = false;// 是否需要加入空页
                    return;
                }
                // 奇数页，无须加入空页
                else
                {
                    intAdviceStartPage = 2;
                    p_blnNeedEmptyPage = false;
                    return;
                }
            }
            else
            {
                // 当前打印方式需要调整纸张
                // 结果为偶数页
                if (intResultPageCount % 2 == 0)
                {
                    // Paper turned over and an even result count: advice starts at 2, and a blank
                    // page is needed only when the advice count is odd. For example, 4 result
                    // pages and 3 advice pages give start 2 and a blank page.
                    intAdviceStartPage = 2;
                    if (intAdvicePageCount % 2 == 0)
                    {
                        p_blnNeedEmptyPage = false;
                        return;
                    }
                    else
                    {
                        p_blnNeedEmptyPage = true;
                        return;
                    }
                }
                // 结果为奇数页
                else
                {
                    // Paper turned over and an odd result count: advice starts at 1, and a blank
                    // page is needed only when the advice count is even.
                    intAdviceStartPage = 1;
                    if (intAdvicePageCount % 2 == 0)
                    {
                        p_blnNeedEmptyPage = true;
                        return;
                    }
                    else
                    {
                        p_blnNeedEmptyPage = false;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 文字结果报告，报表应用于A4纸张
        /// 包含有：封面、报告正文和总检正文所打印出来的报告，采用是异特-检验报告表
        /// </summary>
        /// <param name="strRegno"></param>
        /// <param name="Flag"></param>
        /// <param name="p_strEmpID"></param>
        /// <returns></returns>
        private bool m_mthPrintA(string strRegno, int Flag, string p_strEmpID)
        {
            // Prints a single-page grid report. Patient and header data go into fixed text
            // objects, and up to 35 result lines fill objects st_a1 to st_d35.
            bool blnRes = false;
            string audition = "";
            long lngRes = -1;
            if (string.IsNullOrEmpty(strRegno))
                return blnRes;
            clsDcl_ReportPrintI dclPrint = new clsDcl_ReportPrintI();
            try
            {
                DataTable dtblRead;
                DataTable dtblData;
                // Loads the patient data and the result lines in one call, using the common name
                // parameter read in the constructor.
                lngRes = dclPrint.m_lngGetReportData(strRegno, out dtblData, out dtblRead, strCommName);
                // Printing happens only when the call succeeds and both tables have rows;
                // otherwise nothing is printed but true is still returned.
                if (lngRes > 0 && lngRes > 0 && dtblData.Rows.Count > 0 && dtblRead.Rows.Count > 0)
                {
                    DataStore dw = new DataStore();
                    dw.LibraryList = clsPePublicMethod.PBLPath;

                    // Print type 1 selects d_report_mou and 2 selects d_report; any other value
                    // assigns no template.
                    if (Flag == 1)
                    {
                        dw.DataWindowObject = "d_report_mou";
                    }
                    else if (Flag == 2)
                    {
                        dw.DataWindowObject = "d_report";
                    }
                    // Adds the single row, row 1, that receives the combined findings text below.
                    dw.InsertRow(0);
                    string regnoFileName = "";

                    clsBarcodeBmp bmp = new clsBarcodeBmp();
                    bmp.GetBarcode(strRegno, 450, 40, ref regnoFileName);
                    bmp = null;
                    DataRow dr = dtblData.Rows[0];
                    dw.Modify("p_regno.filename = '" + regnoFileName + "'");

                    dw.Modify("t_hjalririaname.text='" + objHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                    dw.Modify("st_reg_no.text = '" + strRegno + "'");
                    dw.Modify("st_cardno.text = 'No." + dr["patientcardid_chr"].ToString().Trim() + "'");
                    dw.Modify("st_name.text = '" + dr["lastname_vchr"].ToString().Trim() + "'");
                    dw.Modify("st_sex.text = '" + dr["sex_chr"].ToString().Trim() + "'");
                    dw.Modify("st_age.text = '" + dr["patage_vchr"].ToString().Trim() + "'");
                    dw.Modify("st_idcard.text = '" + dr["idcard_chr"].ToString().Trim() + "'");
                    dw.Modify("st_lnc.text = '" + dr["entname_vchr"].ToString().Trim() + "'");
                    dw.Modify("st_job.text = '" + dr["wtname_vchr"].ToString().Trim() + "'");
                    // The year, month and day printed are those of the moment of printing, not the
                    // registration date.
                    DateTime date = System.DateTime.Now;
                    dw.Modify("st_year.text = '" + date.Year.ToString() + "'");
                    dw.Modify("st_month.text = '" + date.Month.ToString() + "'");
                    dw.Modify("st_day.text = '" + date.Day.ToString() + "'");

                    // 文字结果报告的需要打印的标题
                    dw.Modify("st_a.text = '体检项目'");
                    dw.Modify("st_b.text = ' 结 果'");
                    dw.Modify("st_c.text = ' 单位'");
                    dw.Modify("st_d.text = ' 参考范围'");

                    // Findings and advice are joined with one space into the single "con" column
                    // of row 1.
                    audition = dr["audition_vchr"].ToString().Trim() + " " + dr["suggestion_vchr"].ToString().Trim();
                    dw.SetItemString(1, "con", audition);
                    // Numbers the next free result slot; it advances only when a row is actually
                    // printed.
                    int no = 1;
                    for (int i = 0; i < dtblRead.Rows.Count; i++)
                    {
                        dr = dtblRead.Rows[i];
                        string itemname = dr["itemname_vchr"].ToString().Trim();
                        string result = dr["result_vchr"].ToString().Trim();
                        string itemunit = dr["itemunit_vchr"].ToString().Trim();
                        string reflower = dr["reflower_vchr"].ToString().Trim();
                        string refupper = dr["refupper_vchr"].ToString().Trim();
                        string hint = dr["hint_vchr"].ToString().Trim();
                        string boldflag = dr["boldflag_chr"].ToString().Trim();
                        // Rows with a blank result are skipped and do not take up a slot.
                        if (result != null && result != "")
                        {
                            // Hint codes become an arrow as in the other layouts, but any other
                            // code is blanked here rather than printed.
                            if (hint.ToUpper() == "DH" || hint.ToUpper() == "H")
                            {
                                hint = "↑";
                            }
                            else if (hint.ToUpper() == "DL" || hint.ToUpper() == "L")
                            {
                                hint = "↓";
                            }
                            else
                                hint = "";

                            // Item names are cut to 16 characters, and '~' is then shown as a
                            // space.
                            if (itemname.Length > 16)
                            {
                                itemname = itemname.Substring(0, 16);
                            }
                            // 将~用空格替换
                            itemname = itemname.Replace('~', ' ');
                            dw.Modify("st_a" + no.ToString() + ".text = '" + itemname + "'");
                            // The hint arrow is placed after the result, separated by ten spaces.
                            dw.Modify("st_b" + no.ToString() + ".text = '" + result + "          " + hint + "'");

                            dw.Modify("st_c" + no.ToString() + ".text = '" + itemunit + "'");
                            // Reference range: only the upper bound when the lower is empty, only
                            // the lower when the upper is empty, otherwise "lower - upper".
                            if (reflower == null || reflower == "")
                            {
                                dw.Modify("st_d" + no.ToString() + ".text = '" + refupper + "'");
                            }
                            else if (refupper == null || refupper == "")
                            {
                                dw.Modify("st_d" + no.ToString() + ".text = '" + reflower + "'");
                            }
                            else
                                dw.Modify("st_d" + no.ToString() + ".text = '" + reflower + " - " + refupper + "'");


                            // Rows flagged "1" print all four cells in bold (weight 700).
                            if (boldflag == "1")
                            {
                                dw.Modify("st_a" + no.ToString() + ".font.weight = 700");
                                dw.Modify("st_b" + no.ToString() + ".font.weight = 700");
                                dw.Modify("st_c" + no.ToString() + ".font.weight = 700");
                                dw.Modify("st_d" + no.ToString() + ".font.weight = 700");
                            }
                            no = no + 1;
                            // The template has 35 result slots, so any further non-blank rows are
                            // dropped.
                            if (no > 35)
                            {
                                break;
                            }
                        }
                    }
                    clsPEAudition objAudi = new clsPEAudition();
                    objAudi.m_strRegNo = strRegno;
                    objAudi.m_strRepoperid = p_strEmpID;
                    // The reporter is saved before the report is printed.
                    lngRes = dclPrint.m_lngUpdateReporter(objAudi);
                    // This layout passes true to Print, while every other layout passes false.
                    dw.Print(true);
                }

            }
            catch (Exception e)
            {
                blnRes = false;
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(e.Message);
                return blnRes;
            }
            finally
            {
                // As in m_mthPrintB, a return from the catch block still yields false; any other
                // completion returns true.
                blnRes = true;
            }
            return blnRes;
        }

        /// <summary>
        /// B4格式批量报告打印
        /// </summary>
        /// <param name="strRegno"></param>
        /// <returns></returns>
        private bool m_mthPrintC(string strRegno, string p_strEmpID)
        {
            // Prints the one-template B4 layout: cover data, photo, one barcode, findings in child
            // dw_1 and advice in child dw_2.
            bool blnRes = false;
            if (string.IsNullOrEmpty(strRegno))
                return blnRes;
            DataStore dw = new DataStore();
            dw.LibraryList = clsPePublicMethod.PBLPath;
            dw.DataWindowObject = "d_report_b";
            clsDcl_ReportPrintI dclPrint = new clsDcl_ReportPrintI();
            DataTable dtblRead = new DataTable();
            DataTable dtblData = new DataTable();
            DataTable dtblPatInfo = new DataTable();

            // The patient data used below is the third table, dtblPatInfo; a return of zero or
            // less ends with false.
            long lngRes = dclPrint.m_lngGetReportByRegNo(strRegno, ref dtblData, ref dtblRead, ref dtblPatInfo, strCommName);
            if (lngRes <= 0)
                return blnRes;
            try
            {
                string regnoFileName = "";

                // 获取体检者照片，并保存到路径D:/code/JalmedorPicture 下;
                string strFilePath = @"D:\code\JalmedorPicture";
                if (!Directory.Exists(strFilePath))
                {
                    Directory.CreateDirectory(strFilePath);
                }
                // As in m_mthPrintB, an old photo is deleted, and the last stored picture is saved
                // under the registration number and shown only if the file exists.
                strFilePath = @"D:\code\JalmedorPicture\" + strRegno + ".jpeg";
                if (File.Exists(strFilePath))
                {
                    File.Delete(strFilePath);
                }

                long lngPicture = 0;
                DataTable dtblPicture = new DataTable();
                lngPicture = dclPrint.m_lngGetPatientPicture(strRegno, out dtblPicture);
                if (lngPicture > 0)
                {
                    int iCnt = dtblPicture.Rows.Count;
                    if (iCnt > 0)
                    {
                        DataRow curRow = null;
                        for (int i = 0; i < iCnt; i++)
                        {
                            curRow = dtblPicture.Rows[i];
                            byte[] pPic = (byte[])curRow["graph_img"];

                            MemoryStream memStreamPic = new MemoryStream(pPic);
                            Image img = Image.FromStream(memStreamPic);

                            img.Save(strFilePath, ImageFormat.Jpeg);
                            img = null;
                            memStreamPic.Close();
                        }
                    }
                }

                // 存在体检者照片时，显示照片
                if (File.Exists(strFilePath))
                    dw.Modify("p_patientpic.filename='" + strFilePath + "'");

                clsBarcodeBmp bmp = new clsBarcodeBmp();
                bmp.GetBarcode(strRegno, 450, 40, ref regnoFileName);

                // An empty patient table makes Rows[0] throw; this is caught and returned as
                // false.
                DataRow dr = dtblPatInfo.Rows[0];
                dw.Modify("p_regno.filename='" + regnoFileName + "'");
                dw.Modify("t_hjalriria.text='" + objHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                dw.Modify("st_cardno.text='No." + dr["patientcardid_chr"].ToString().Trim() + "'");
                dw.Modify("t_regno.text='" + dr["regno_chr"].ToString() + "'");
                dw.Modify("st_regno.text='" + dr["regno_chr"].ToString() + "'");
                dw.Modify("t_regdate.text='" + Convert.ToDateTime(dr["regdate_dat"]).ToString("yyyy年MM月dd日") + "'");
                dw.Modify("t_lastname.text='" + dr["lastname_vchr"].ToString() + "'");
                dw.Modify("t_sex.text='" + dr["sex_chr"].ToString() + "'");
                dw.Modify("t_patage.text='" + dr["patage_vchr"].ToString() + "'");
                dw.Modify("t_idcard.text='" + dr["idcard_chr"].ToString() + "'");
                dw.Modify("t_race.text='" + dr["nativeplace_vchr"].ToString() + "'");
                dw.Modify("t_married.text='" + dr["married_chr"].ToString() + "'");
                dw.Modify("t_entname.text='" + dr["entname_vchr"].ToString() + "'");
                dw.Modify("t_worktype.text='" + dr["wtname_vchr"].ToString() + "'");
                dw.Modify("t_reprotdate.text='" + System.DateTime.Now.ToString("yyyy年MM月dd日") + "'");
                // The doctor name field is cleared rather than filled.
                dw.Modify("t_doctorname.text=''");
                DataWindowChild child1 = dw.GetChild("dw_1");
                DataWindowChild child2 = dw.GetChild("dw_2");
                string auditionContent = "";
                string suggetionContent = "";
                long rss = -1;
                DataTable dtblAudition;
                // Without an audition record, both child sections print one empty row.
                rss = dclPrint.m_lngGetAudition(strRegno, out dtblAudition);
                if (rss > 0 && dtblAudition.Rows.Count > 0)
                {
                    auditionContent = dtblAudition.Rows[0]["audition_vchr"].ToString();
                    suggetionContent = dtblAudition.Rows[0]["suggestion_vchr"].ToString();
                }
                int row = child1.InsertRow(0);
                child1.SetItemString(row, "audition", auditionContent);
                row = child2.InsertRow(0);
                child2.SetItemString(row, "suggestion", suggetionContent);

                // 更新体检登记报告人
                clsPEAudition objAudi = new clsPEAudition();
                objAudi.m_strRegNo = strRegno;
                objAudi.m_strRepoperid = p_strEmpID;
                // The reporter is saved, and then the report is printed and disposed of.
                rss = dclPrint.m_lngUpdateReporter(objAudi);
                dw.Print(false);
                dw.Dispose();
            }
            catch (Exception e)
            {
                blnRes = false;
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(e.Message);
                return blnRes;
            }
            finally
            {
                blnRes = true;
            }
            return blnRes;
        }

        /// <summary>
        /// 个人结果
        /// </summary>
        /// <param name="strRegno"></param>
        /// <returns></returns>
        private bool m_mthPrintPersonal(string strRegno, string p_strEmpID)
        {
            // Prints the personal layout as two jobs on one DataStore: first the 16K result list,
            // then the summary sheet after the template is switched.
            bool blnRes = false;

            clsDcl_ReportPrintI dclPrint = new clsDcl_ReportPrintI();
            DataTable dtblRead = new DataTable();
            DataTable dtblData = new DataTable();
            DataTable dtblPatInfo = new DataTable();

            // The return value of this call is not checked. Its first table provides the detail
            // rows, and whether anything prints is decided by the m_lngPersonalResult call below.
            long lngRes = dclPrint.m_lngGetReportByRegNo(strRegno, ref dtblData, ref dtblRead, ref dtblPatInfo, strCommName);
            DataStore dw = new DataStore();
            // The 16K list template is used whatever m_intPrintType says.
            dw.LibraryList = clsPePublicMethod.PBLPath;

            // 以下是个人结果报告所涉及到的一些打印模板，可能需要结合具体的打印纸，根据10或16开纸张类型进行打印编辑
            dw.DataWindowObject = "d_report_grlist_16k";

            try
            {
                DataTable dtblItem;
                DataTable dtblResult;
                DataTable dtblItemGrp;
                DataTable dtblSummary;
                DataTable dtblGrpItem;
                // Returns five tables; nothing is printed unless the return value is positive.
                lngRes = dclPrint.m_lngPersonalResult(strRegno,
                    out dtblItem, out dtblResult, out dtblItemGrp, out dtblSummary, out dtblGrpItem);

                if (lngRes > 0)
                {
                    // The patient fields for the header and every detail row come from the first
                    // row of the group table.
                    DataRow dr = dtblItemGrp.Rows[0];
                    DataRow drItem = null;
                    clsBarcodeBmp bmp = new clsBarcodeBmp();
                    string filename = "";
                    string cardfilename = "";
                    bmp.GetBarcode(strRegno, 450, 40, ref filename);
                    bmp.GetBarcode(dr["patientcardid_chr"].ToString(), 450, 40, ref cardfilename);
                    bmp = null;
                    dw.Modify("t_hjalririaname.text='" + objHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                    dw.Modify("st_cardno.text='NO." + dr["patientcardid_chr"].ToString() + "'");
                    dw.Modify("st_regno.text='" + strRegno + "'");
                    dw.Modify("p_regno.filename='" + filename + "'");
                    dw.Modify("p_cardid.filename='" + cardfilename + "'");
                    dw.Modify("st_name.text='" + dr["lastname_vchr"].ToString() + "'");
                    dw.Modify("st_sex.text='" + dr["sex_chr"].ToString() + "'");
                    dw.Modify("st_age.text='" + dr["patage_vchr"].ToString() + "'");
                    for (int i = 0; i < dtblItem.Rows.Count; i++)
                    {
                        // Each item row names a template text object in controlname_vchr, and that
                        // object's text is set to the item's result.
                        drItem = dtblItem.Rows[i];

                        // 一般化结果录入，结果保存在内存表，后续要和librarydetail表关联，获取显示相关字段字读内容
                        dw.Modify(drItem["controlname_vchr"].ToString() + ".text='" + drItem["result_vchr"].ToString() + "'");
                    }
                    DataWindowChild child = dw.GetChild("dw_1");
                    string strGroup = "";
                    DataRow groupItem = null;
                    // One group-name row is added each time the group code changes from the
                    // previous row, so only adjacent repeats are merged. For example, codes A, A,
                    // B, A give three rows.
                    for (int i = 0; i < dtblGrpItem.Rows.Count; i++)
                    {
                        groupItem = dtblGrpItem.Rows[i];
                        if (strGroup != groupItem["groupcode_chr"].ToString())
                        {
                            int row = child.InsertRow(0);
                            child.SetItemString(row, "groupname", groupItem["groupname_vchr"].ToString());
                            strGroup = groupItem["groupcode_chr"].ToString();
                        }
                    }
                    // 显示项目明细
                    DataWindowChild child2 = dw.GetChild("dw_2");
                    string currentcode = "";
                    string hint = "";
                    string summary = "";
                    DataView dv = new DataView(dtblResult);	// 用来实现项目名称和总检建议一致化
                    string hospname = objHjalriria.m_strHJALRIRIA_NAME_CHR + "体检中心";
                    // Detail rows are appended in result-table order with the same hint mapping as
                    // m_mthPrintB, but results are not wrapped and the doctor name has no ID
                    // fallback.
                    for (int i = 0; i < dtblData.Rows.Count; i++)
                    {
                        drItem = dtblData.Rows[i];
                        int row = child2.InsertRow(0);
                        child2.SetItemString(row, "regno", dr["regno_chr"].ToString());
                        child2.SetItemString(row, "cardid", dr["patientcardid_chr"].ToString());
                        child2.SetItemString(row, "lastname", dr["lastname_vchr"].ToString());
                        child2.SetItemString(row, "sex", dr["sex_chr"].ToString());
                        child2.SetItemString(row, "deptid", drItem["deptid_chr"].ToString());
                        child2.SetItemString(row, "deptname", drItem["deptname_vchr"].ToString());
                        child2.SetItemString(row, "groupcode", drItem["groupcode_chr"].ToString());
                        string recdate = string.IsNullOrEmpty(drItem["resultdate_dat"].ToString()) ? "" : Convert.ToDateTime(drItem["resultdate_dat"]).ToString("yyyy-MM-dd");
                        child2.SetItemString(row, "recdate", recdate);
                        child2.SetItemString(row, "doctorid", drItem["resultdoctid_chr"].ToString());
                        child2.SetItemString(row, "doctorname", drItem["lastname_vchr"].ToString());
                        child2.SetItemString(row, "groupname", drItem["groupname_vchr"].ToString());
                        child2.SetItemString(row, "itemname", drItem["itemname_vchr"].ToString());
                        child2.SetItemString(row, "itemresult", drItem["result_vchr"].ToString());
                        child2.SetItemString(row, "upper", drItem["refupper_vchr"].ToString());
                        child2.SetItemString(row, "lower", drItem["reflower_vchr"].ToString());
                        child2.SetItemString(row, "itemunit", drItem["itemunit_vchr"].ToString());
                        hint = drItem["hint_vchr"].ToString();
                        if (hint.Trim().ToUpper() == "DH" || hint.Trim().ToUpper() == "H")
                        {
                            child2.SetItemString(row, "hint", "↑");
                        }
                        else if (hint.Trim().ToUpper() == "DL" || hint.Trim().ToUpper() == "L")
                        {
                            child2.SetItemString(row, "hint", "↓");
                        }
                        else
                        {
                            child2.SetItemString(row, "hint", hint);
                        }
                        child2.SetItemString(row, "refresult", drItem["refresult_vchr"].ToString());
                        // The group summary is looked up in the personal result table, with the
                        // same fallback to the default summary as in m_mthPrintB.
                        if (currentcode != drItem["groupcode_chr"].ToString())
                        {
                            dv.RowFilter = "itemcode_vchr='" + drItem["groupcode_chr"].ToString() + "'";
                            if (dv.Count == 0 || dv[0]["itemrecord_chr"].ToString().Trim() == "")
                            {
                                summary = strDefaultAudition;
                            }
                            else
                            {
                                summary = dv[0]["itemrecord_chr"].ToString();
                            }
                        }
                        child2.SetItemString(row, "summary", summary);
                        child2.SetItemString(row, "hjalririaname", hospname);
                    }
                    // Group bands are recalculated after the last detail row, just before the list
                    // is printed.
                    child2.CalculateGroups();
                    // The list is printed first. The same DataStore is then switched to the
                    // summary template chosen by print type, so it needs fresh header text and
                    // rows.
                    dw.Print(false);
                    // 显示综合检查所见
                    if (m_intPrintType == 0)
                        dw.DataWindowObject = "d_audition_complex";
                    else if (m_intPrintType == 1)
                        dw.DataWindowObject = "d_audition_complex_16k";
                    else
                        dw.DataWindowObject = "d_audition_complex";
                    string auditionContent = "";
                    string suggetionContent = "";
                    long rss = -1;
                    DataTable dtblAudition;
                    rss = dclPrint.m_lngGetAudition(strRegno, out dtblAudition);
                    if (rss > 0 && dtblAudition.Rows.Count > 0)
                    {
                        auditionContent = dtblAudition.Rows[0]["audition_vchr"].ToString();
                        suggetionContent = dtblAudition.Rows[0]["suggestion_vchr"].ToString();
                    }

                    dw.Modify("t_regno.text='" + strRegno + "'");
                    dw.Modify("t_cardid.text='" + dr["patientcardid_chr"].ToString() + "'");
                    dw.Modify("t_lastname.text='" + dr["lastname_vchr"].ToString() + "'");
                    dw.Modify("t_sex.text='" + dr["sex_chr"].ToString() + "'");
                    // The header uses objHjalriria's name with the centre suffix, while
                    // m_mthPrintB uses the global value.
                    dw.Modify("t_hjalririaname.text='" + hospname + "'");

                    // dw_1 and dw_2 here are the children of the summary template, not of the list
                    // printed before.
                    DataWindowChild dwchild = dw.GetChild("dw_1");
                    int row2 = dwchild.InsertRow(0);
                    dwchild.SetItemString(row2, "audition", auditionContent);
                    dwchild = dw.GetChild("dw_2");
                    row2 = dwchild.InsertRow(0);
                    dwchild.SetItemString(row2, "suggestion", suggetionContent);

                    // 更新体检登记报告人
                    clsPEAudition objAudi = new clsPEAudition();
                    objAudi.m_strRegNo = strRegno;
                    objAudi.m_strRepoperid = p_strEmpID;
                    // The reporter is saved between the two print jobs: after the list and before
                    // the summary sheet.
                    lngRes = dclPrint.m_lngUpdateReporter(objAudi);

                    dw.Print(false);
                    dw.Dispose();
                }
            }
            catch (Exception e)
            {
                blnRes = false;
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(e.Message);
                return blnRes;
            }
            finally
            {
                // A return from the catch block still gives false; otherwise the method returns
                // true, including when m_lngPersonalResult returned zero or less and nothing was
                // printed.
                blnRes = true;
            }
            return blnRes;
        }
        #endregion
    }
}

/*
 * Prints outpatient injection cards from the pharmacy window, and opens a courier entry dialog.
 * Both print methods ask m_objDomain for a prescription's injection data. They go on only when the
 * call returned a positive code and either objInfo.objinjectArr2 or objinjectArr has entries.
 * Header values go onto named text objects of a Sybase DataStore through Modify, and each detail
 * record becomes one appended row. An intstatus of 2 opens a preview; any other value prints
 * directly, and a direct print with no data shows nothing. m_mthExpressInfo stands apart and opens
 * the courier entry dialog for the selected prescription.
 */
using System.Data;
using System.Collections;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using Sybase.DataWindow;


namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWinOnline : clsController_Base
    {
        /// <summary>
        /// 打印注射卡（交易药览）
        /// </summary>
        /// <param name="strOutID"></param>
        /// <param name="intstatus"></param>
        private void m_mthPrintInjectJYYL(string strOutID, int intstatus)
        {
            ArrayList objMedicine = null;
            ArrayList objinjectArr = null;
            ArrayList objinjectArr7 = null;
            clsOutpatientPrintRecipe_VO objInfo = null;

            // Because && short-circuits, objInfo and objinjectArr are read only after the domain
            // call has returned a positive code.
            long lngRes = -1;
            //取注射收费项目
            lngRes = m_objDomain.m_lngGetGXTLInjectPrintData(strOutID, out objMedicine,
                                                       out objinjectArr,
                                                       out objinjectArr7,
                                                       out objInfo, 
                                                       clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);

            //如果有注射收费项目，执行打印
            if (lngRes > 0 && (objInfo.objinjectArr2.Count>0 || objinjectArr.Count>0))
            {
                string strOutpatientRecipeID = string.Empty;

                Sybase.DataWindow.DataWindowChild objChild = null;
                Sybase.DataWindow.DataStore dsPrtcfbw = new Sybase.DataWindow.DataStore();
                dsPrtcfbw.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");
                dsPrtcfbw.DataWindowObject = "t_opinjectionandxunshika_jyyl";
                // This card layout keeps its fields in the nested child report dw_1, so header
                // text and rows go to objChild, while preview and printing still go through the
                // parent store.
                objChild = dsPrtcfbw.GetChild("dw_1");

                // The title is the hospital name held in m_strHjalririaName followed by a fixed
                // suffix.
                objChild.Modify("t_title.text='" + m_strHjalririaName + "综合门诊注射卡'");

                //主信息
                objChild.Modify("brkh.text='" + objInfo.m_strCardID + "'");
                objChild.Modify("xm.text='" + objInfo.m_strPatientName + "'");
                objChild.Modify("xb.text='" + objInfo.m_strSex + "'");
                objChild.Modify("sr.text='" + objInfo.m_strBithday + "'");
                objChild.Modify("cfh.text='" + objInfo.strOutpatrecipeNO + "'");
                objChild.Modify("t_sfy.text='" + objInfo.m_strChargeEmpNO + "'");
                objChild.Modify("t_fyy.text='" + objInfo.m_strSendEmpNO + "'");
                objChild.Modify("t_pyy.text='" + objInfo.m_strTreatEmpNO + "'");
                objChild.Modify("t_ys.text='" + objInfo.m_strDoctorEmpNO + "'");


                // If only objinjectArr had entries, this loop adds nothing and the card carries
                // the header alone.
                for (int int_1 = 0; int_1 < objInfo.objinjectArr2.Count; int_1++)
                {
                    clsOutpatientPrintRecipeDetail_VO objInrDeInfo = objInfo.objinjectArr2[int_1] as clsOutpatientPrintRecipeDetail_VO;
                    // InsertRow(0) appends after the last row, so rows keep the order of
                    // objinjectArr2.
                    int intInsertRow = objChild.InsertRow(0);

                    objChild.SetItemString(intInsertRow, "fh", objInrDeInfo.m_strRowNo);
                    objChild.SetItemString(intInsertRow, "xmbm", objInrDeInfo.m_strChargeName);
                    objChild.SetItemString(intInsertRow, "gg", objInrDeInfo.m_strSpec);
                    objChild.SetItemString(intInsertRow, "ul", objInrDeInfo.m_strDosage);
                    objChild.SetItemString(intInsertRow, "uf", objInrDeInfo.m_strUsage);
                    objChild.SetItemString(intInsertRow, "pl", objInrDeInfo.m_strFrequency);
                    objChild.SetItemString(intInsertRow, "zsl", objInrDeInfo.m_strCount);
                    objChild.SetItemString(intInsertRow, "usagedetail", objInrDeInfo.m_strOPUsageDesc);
                    // The day count is wrapped in a fixed prefix and suffix, e.g. an m_strDays of
                    // "3" shows as 共3天.
                    objChild.SetItemString(intInsertRow, "sm","共"+objInrDeInfo.m_strDays+"天");
                }
          

                if (intstatus == 2)
                {
                    clsOpdPublic.m_mthShowPreviewDialog(dsPrtcfbw);
                }
                else
                {
                    dsPrtcfbw.Print();
                }
            }
            else
            {
                // The message appears only when previewing; a direct print with no injection data
                // does nothing.
                if (intstatus == 2)
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "该病人没有注射单信息！");
                }
            }
        }

        public void m_mthPrintExecute(string strOutID, int intstatus)
        {
            ///打印注射单
            Sybase.DataWindow.DataStore dsPrt = new Sybase.DataWindow.DataStore();
            // Unlike the card method, the library is looked up for the object d_opinjection_all
            // itself, and the fields sit on the top-level store rather than on a child.
            dsPrt.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.pharmacy", "d_opinjection_all");
            dsPrt.DataWindowObject = "d_opinjection_all";
            ArrayList objMedicine = null;
            ArrayList objinjectArr = null;
            ArrayList objinjectArr7 = null;
            clsOutpatientPrintRecipe_VO objInfo = null;

            long lngRes = -1;
            //取注射收费项目
            lngRes = m_objDomain.m_lngGetInjectPrintData(strOutID, out objMedicine,
                                                         out objinjectArr,
                                                         out objinjectArr7,
                                                         out objInfo, 
                                                         clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);

            //如果有注射收费项目，执行打印
            if (lngRes > 0 && (objInfo.objinjectArr2.Count>0 || objinjectArr.Count>0))
            {
                DataTable dt = new DataTable();   //保存输出药品

                // For hjalriria ID "0000925" neither the header nor any rows are filled. Preview
                // then shows an empty layout, and direct printing is skipped because RowCount is
                // 0.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR != "0000925")   //打印
                {
                    dsPrt.Modify("t_title.text='" + m_strHjalririaName + "'");   //title
                    dsPrt.Modify("jzsj.text='" + objInfo.m_strPrintDate + "'");  //日期 时间
                    dsPrt.Modify("brkh.text='" + objInfo.m_strCardID + "'"); //病人卡号
                    dsPrt.Modify("xm.text='" + objInfo.m_strPatientName + "'");   //姓名
                    dsPrt.Modify("xb.text='" + objInfo.m_strSex + "'");   //性别
                    dsPrt.Modify("nl.text='" + objInfo.m_strAge + "'");  //年龄
                    dsPrt.Modify("zzys.text='" + objInfo.m_strDiagDrName + "'");  //诊断医生
                    dsPrt.Modify("t_yszd.text='" + objInfo.m_strdiagnose + "'");

                    // Cellphone and home address are set inside empty catches, so a layout without
                    // these text objects does not stop the print; the other header Modify calls
                    // have no such guard.
                    try
                    {
                        dsPrt.Modify("t_cellhpone.text='" + objInfo.m_strCellphone + "'");
                    }
                    catch
                    { }

                    try
                    {
                        dsPrt.Modify("t_homeaddress.text='" + objInfo.m_strHomeaddress + "'");
                    }
                    catch
                    { }



                    for (int int_1 = 0; int_1 < objInfo.objinjectArr2.Count; int_1++)
                    {

                        clsOutpatientPrintRecipeDetail_VO objInrDeInfo = objInfo.objinjectArr2[int_1] as clsOutpatientPrintRecipeDetail_VO;
                        // Details whose m_intPuted equals 1 are left off the sheet; any other
                        // value is printed.
                        if (objInrDeInfo.m_intPuted != 1)
                        {

                            int intInsertRow = dsPrt.InsertRow(0);

                            dsPrt.SetItemString(intInsertRow, "fh", objInrDeInfo.m_strRowNo);
                            dsPrt.SetItemString(intInsertRow, "xmbm", objInrDeInfo.m_strChargeName);
                            dsPrt.SetItemString(intInsertRow, "gg", objInrDeInfo.m_strSpec);
                            dsPrt.SetItemString(intInsertRow, "ul", objInrDeInfo.m_strDosage);
                            dsPrt.SetItemString(intInsertRow, "uf", objInrDeInfo.m_strUsage);
                            dsPrt.SetItemString(intInsertRow, "pl", objInrDeInfo.m_strFrequency);
                            // The day count goes into ts as a bare number and into zscs with a 天
                            // suffix, e.g. "5" and "5天".
                            dsPrt.SetItemString(intInsertRow, "ts", objInrDeInfo.m_strDays);
                            dsPrt.SetItemString(intInsertRow, "zsl", objInrDeInfo.m_strCount);
                            dsPrt.SetItemString(intInsertRow, "sm", objInrDeInfo.m_strUsageDetail);   //剂量使用详细说明
                            dsPrt.SetItemString(intInsertRow, "zscs", objInrDeInfo.m_strDays + "天");  //输注天数
                        }
                    }
                }


                if (intstatus == 2)
                {
                    // The preview depends on objInfo.objinjectArr6, not on the rows just inserted.
                    // A preview can therefore open with no rows, or the message can appear even
                    // though rows were added.
                    if (objInfo.objinjectArr6.Count > 0)
                    {
                        clsOpdPublic.m_mthShowPreviewDialog(dsPrt);
                    }
                    else
                    {
                        MessageBox.Show("该病人没有注射单信息！");
                    }
                }
                else
                {
                    // Direct printing depends only on the row count. If every detail was skipped,
                    // or the header branch was not taken, nothing prints and no message is shown.
                    if (dsPrt.RowCount != 0)
                    {
                        dsPrt.Print();
                    } 
                }

            }
            else
            {
                if (intstatus == 2)
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "该病人没有注射单信息！");
                }
            }

        }


        /// <summary>
        /// Holds an employee's ID, name and number as public fields, with no behaviour.
        /// </summary>
        public class Emp
        {
            public string empID;
            public string empName;
            public string empNo;
        }

        internal void m_mthExpressInfo()
        {
            // SelectedItems[0] needs at least one selected row in m_lsvOpRecDetail, or the
            // ListView collection throws. The Tag is cast directly, so it must be a
            // clsOutpatientRecipe_VO or null.
            clsOutpatientRecipe_VO objOPR = (clsOutpatientRecipe_VO)m_objViewer.m_lsvOpRecDetail.SelectedItems[0].Tag;
            if (objOPR != null)
            {
                // The dialog gets the recipe ID together with any stored courier company and
                // tracking number. ShowDialog blocks until it closes, and nothing is read back
                // from it here.
                frmExpressInput frm = new frmExpressInput(objOPR.m_strOutpatRecipeID, objOPR.strExpressCompany, objOPR.strExpressNum);
                frm.ShowDialog();
            }
            else
            {
                clsMessageBox.Show("处方号为空");
            }
        }
    }
}

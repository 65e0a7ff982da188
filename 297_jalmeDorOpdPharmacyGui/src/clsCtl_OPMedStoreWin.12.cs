/*
 * Fills Sybase DataWindow stores with a patient's outpatient prescription details and prints or
 * previews them, either as injection and skin-test sheets or as bottle-label sheets.
 * m_mthPrintQF_HY fetches its data through m_objDomain by outpatient id and picks one of two
 * layouts from m_objViewer.m_strXskStyle. The m_mthGetTiepenData overloads build label rows from a
 * patient record and an item table, keeping only items whose usage id appears in the usage list
 * the domain returns for order type "2". When a label print passes the printer check, it sets the
 * shared isAuto flag, which makes m_mthGetData skip further label loads. The label printer name
 * and paper size come from the XML client configuration, and m_mthSelectorder tests whether a
 * table holds any row for a given usage id.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Global.Info;

using Sybase.DataWindow;

using jalmeDor.Pub.Utility;
using System.Data;


namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWin : jalmeDor.Base.Gui.clsController_Base
    {
        #region 打印
        /// <summary>
        /// 打印注射，输液，细菌皮试单
        /// </summary>
        /// <param name="strOutID"></param>
        public void m_mthPrintQF_HY(string strOutID, int intstatus)
        {
            // Only an exact "0" after trimming selects this two-section layout, with injection
            // rows in dw_1 and skin-test names in dw_2. Any other value, including an empty one,
            // takes the else branch, which also prints a separate bottle-label store.
            if (m_objViewer.m_strXskStyle.Trim()=="0")
            {

                DataWindowChild childinject, childxunshi;
                // A new DataStore is built on each call and loaded with the composite object whose
                // children are filled below, so no rows carry over from an earlier print.
                DataStore oDataStore = new DataStore();
                oDataStore.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");
                oDataStore.DataWindowObject = "t_opinjectionandxunshika";

                ArrayList arrclspatientInfo;    //病人信息
                ArrayList xunshiArr;            //细菌皮试
                ArrayList xunshiTreatlist;      //细菌皮试项目治疗项目
                clsOutpatientPrintRecipe_VO objPrintRecipe;
                long ret = -1;

                // Both children belong to oDataStore, so a single Print call outputs the injection
                // section and the skin-test section together.
                childinject = oDataStore.GetChild("dw_1");
                childxunshi = oDataStore.GetChild("dw_2");

                // The domain call fills every out value, and a return above zero counts as
                // success. Injection rows come from objPrintRecipe.objinjectArr2, the skin-test
                // row count from xunshiArr, and the skin-test names from xunshiTreatlist.
                ret = m_objDomain.m_lngGetInjectPrintData(strOutID, out arrclspatientInfo, out xunshiArr, out  xunshiTreatlist, out  objPrintRecipe, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);

                // Printing goes ahead when the fetch succeeded and either list has entries, so a
                // sheet can print with one section empty. On failure or when there is no data, a
                // message box appears only for intstatus 2, and other callers get no feedback.
                if (ret > 0 && (objPrintRecipe.objinjectArr2.Count > 0 || xunshiArr.Count > 0))  
                {
                    #region 输液,注射单
                    //抬头
                    childinject.Modify("t_title.text='" + m_strHjalririaName + "'");

                    //接诊时间
                    childinject.Modify("jzsj.text='" + objPrintRecipe.m_strPrintDate + "'");

                    //病人卡号
                    childinject.Modify("brkh.text='" + objPrintRecipe.m_strCardID + "'");

                    //病人姓名
                    childinject.Modify("xm.text='" + objPrintRecipe.m_strPatientName + "'");

                    //性别
                    childinject.Modify("xb.text='" + objPrintRecipe.m_strSex + "'");

                    //年龄
                    childinject.Modify("nl.text='" + objPrintRecipe.m_strAge + "'");

                    //主治医生
                    childinject.Modify("zzys.text='" + objPrintRecipe.m_strDiagDrName + "'");
                    //诊断
                    childinject.Modify("t_yszd.text='" + objPrintRecipe.m_strdiagnose + "'");

                    //处方信息

                    for (int i = 0; i < objPrintRecipe.objinjectArr2.Count; i++)
                    {
                        clsOutpatientPrintRecipeDetail_VO objDetail = objPrintRecipe.objinjectArr2[i] as clsOutpatientPrintRecipeDetail_VO;
                        // InsertRow(0) appends a new row after the existing ones and returns its
                        // row number, so rows print in list order.
                        int m = childinject.InsertRow(0);
                        childinject.SetItemString(m, "fh", objDetail.m_strRowNo);           //处方号
                        childinject.SetItemString(m, "xmbm", objDetail.m_strChargeName);   //药品名称
                        childinject.SetItemString(m, "gg", objDetail.m_strSpec);           //规格
                        childinject.SetItemString(m, "ul", objDetail.m_strDosage);       //用量
                        childinject.SetItemString(m, "uf", objDetail.m_strUsage);         //用法
                        childinject.SetItemString(m, "pl", objDetail.m_strFrequency);     //频率
                        childinject.SetItemString(m, "ts", objDetail.m_strDays);           //天数
                        childinject.SetItemString(m, "zsl", objDetail.m_strCount);             //处方数量
                        childinject.SetItemString(m, "zscs", (objDetail.m_strFreqTimes));         //总次数
                    }
                    #endregion

                    #region 细菌皮试
                    //抬头
                    childxunshi.Modify("t_title.text='" + m_strHjalririaName + "'");

                    //接诊时间
                    childxunshi.Modify("jzsj.text='" + objPrintRecipe.m_strPrintDate + "'");

                    //病人姓名
                    childxunshi.Modify("xm.text='" + objPrintRecipe.m_strPatientName + "'");

                    //性别
                    childxunshi.Modify("xb.text='" + objPrintRecipe.m_strSex + "'");

                    //年龄
                    childxunshi.Modify("nl.text='" + objPrintRecipe.m_strAge + "'");

                    //主治医生
                    childxunshi.Modify("zzys.text='" + objPrintRecipe.m_strDiagDrName + "'");

                    //细菌皮试信息,在显示之内
                    for (int i = 0; i < xunshiArr.Count; i++)
                    {
                        // The loop runs to xunshiArr.Count but reads names from xunshiTreatlist at
                        // the same index. xunshiTreatlist must therefore hold at least as many
                        // entries as xunshiArr, or the indexer throws before anything prints.
                        int m = childxunshi.InsertRow(0);
                        childxunshi.SetItemString(m, "xmmc", xunshiTreatlist[i].ToString());   //药品名称
                    }
                    #endregion

                    // Group breaks are recalculated only after all rows are inserted, so the
                    // printed grouping reflects the new rows rather than the empty children.
                    childinject.CalculateGroups();
                    childxunshi.CalculateGroups();
                    #region 打印还是直接预览
                    // intstatus 2 calls the single-argument Print overload and any other value
                    // calls the two-argument one, both with false.
                    if (intstatus == 2)
                    {
                        oDataStore.Print(false);
                    }
                    else
                    {
                        oDataStore.Print(false, false);
                    }
                    #endregion
                }
                else
                {
                    if (intstatus == 2)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "该病人没有注射单信息！");
                    }
                }
            }
            else
            {
                // Counts how many copies of the bottle-label store the direct-print path sends. It
                // starts at 1 and becomes 2 once any label item lasts more than one day.
                int rows = 1;
                DataWindowChild childinject, childxunshi;
                DataWindowChild childyw;
                DataStore oDataStore = new DataStore();
                oDataStore.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");
                oDataStore.DataWindowObject = "t_opinjectionandxunshika";

                // A second store of the same DataWindow object, of which only dw_2 is filled. This
                // lets the bottle labels print on their own, apart from the injection sheet in
                // oDataStore.
                DataStore oDataStoreYw = new DataStore();
                oDataStoreYw.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");
                oDataStoreYw.DataWindowObject = "t_opinjectionandxunshika";

                ArrayList arrclspatientInfo;    //病人信息
                ArrayList xunshiArr;            //细菌皮试
                ArrayList xunshiTreatlist;      //细菌皮试项目治疗项目
                clsOutpatientPrintRecipe_VO objPrintRecipe;
                long ret = -1;

                childinject = oDataStore.GetChild("dw_1");

                childxunshi = oDataStore.GetChild("dw_2");

                // childyw is dw_2 of the second store, so that store's dw_1 section stays empty
                // when it prints.
                childyw = oDataStoreYw.GetChild("dw_2");

              

                // Same fetch as in the first layout. Here objinjectArr2 feeds the injection child,
                // while objinjectArr6 feeds both the vein-fluid child and the bottle labels.
                // xunshiArr is read only by the check below, so a non-empty skin-test list still
                // leads to printing even when both detail lists are empty.
                ret = m_objDomain.m_lngGetInjectPrintData(strOutID, out arrclspatientInfo, out xunshiArr, out  xunshiTreatlist, out  objPrintRecipe, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);

                if (ret > 0 && (objPrintRecipe.objinjectArr2.Count > 0 || xunshiArr.Count > 0))
                {
                    #region 输液,注射单
                    //抬头
                    childinject.Modify("t_title.text='" + m_strHjalririaName + "'");

                    //接诊时间
                    childinject.Modify("jzsj.text='" + objPrintRecipe.m_strPrintDate + "'");

                    //病人卡号
                    childinject.Modify("brkh.text='" + objPrintRecipe.m_strCardID + "'");

                    //病人姓名
                    childinject.Modify("xm.text='" + objPrintRecipe.m_strPatientName + "'");

                    //性别
                    childinject.Modify("xb.text='" + objPrintRecipe.m_strSex + "'");

                    //年龄
                    childinject.Modify("nl.text='" + objPrintRecipe.m_strAge + "'");

                    //主治医生
                    childinject.Modify("zzys.text='" + objPrintRecipe.m_strDiagDrName + "'");
                    //诊断
                    childinject.Modify("t_yszd.text='" + objPrintRecipe.m_strdiagnose + "'");

                    //处方信息

                    for (int i = 0; i < objPrintRecipe.objinjectArr2.Count; i++)
                    {
                        clsOutpatientPrintRecipeDetail_VO objDetail = objPrintRecipe.objinjectArr2[i] as clsOutpatientPrintRecipeDetail_VO;
                        int m = childinject.InsertRow(0);
                        childinject.SetItemString(m, "fh", objDetail.m_strRowNo);           //处方号
                        childinject.SetItemString(m, "xmbm", objDetail.m_strChargeName);   //药品名称
                        childinject.SetItemString(m, "gg", objDetail.m_strSpec);           //规格
                        childinject.SetItemString(m, "ul", objDetail.m_strDosage);       //用量
                        childinject.SetItemString(m, "uf", objDetail.m_strUsage);         //用法
                        childinject.SetItemString(m, "pl", objDetail.m_strFrequency);     //频率
                        childinject.SetItemString(m, "ts", objDetail.m_strDays);           //天数
                        childinject.SetItemString(m, "zsl", objDetail.m_strCount);             //处方数量
                        // This layout also fills the usage-note column "sm", which the first
                        // layout leaves unset.
                        childinject.SetItemString(m, "sm", objDetail.m_strUsageDetail);         //说明
                        childinject.SetItemString(m, "zscs", (objDetail.m_strFreqTimes));        //总次数
                    }
                    #endregion

                    #region 静脉液
                    //抬头
                    childxunshi.Modify("t_title.text='" + m_strHjalririaName + "'");

                    //接诊时间
                    childxunshi.Modify("jzsj.text='" + objPrintRecipe.m_strPrintDate + "'");

                    //病人姓名
                    childxunshi.Modify("xm.text='" + objPrintRecipe.m_strPatientName + "'");

                    //性别
                    childxunshi.Modify("xb.text='" + objPrintRecipe.m_strSex + "'");

                    //年龄
                    childxunshi.Modify("nl.text='" + objPrintRecipe.m_strAge + "'");

                    //主治医生
                    childxunshi.Modify("zzys.text='" + objPrintRecipe.m_strDiagDrName + "'");

                    //病人卡号
                    childxunshi.Modify("t_kh.text='" + objPrintRecipe.m_strCardID + "'");
                    //诊断
                    childxunshi.Modify("t_zd.text='" + objPrintRecipe.m_strdiagnose + "'");
                    #endregion

                    #region 液瓶单
                     //抬头
                    childyw.Modify("t_title.text='" + m_strHjalririaName + "'");

                    //接诊时间
                    childyw.Modify("jzsj.text='" + objPrintRecipe.m_strPrintDate + "'");

                    //病人姓名
                    childyw.Modify("xm.text='" + objPrintRecipe.m_strPatientName + "'");

                    //性别
                    childyw.Modify("xb.text='" + objPrintRecipe.m_strSex + "'");

                    //年龄
                    childyw.Modify("nl.text='" + objPrintRecipe.m_strAge + "'");

                    //主治医生
                    childyw.Modify("zzys.text='" + objPrintRecipe.m_strDiagDrName + "'");

                    //病人卡号
                    childyw.Modify("t_kh.text='" + objPrintRecipe.m_strCardID + "'");
                    //诊断
                    childyw.Modify("t_zd.text='" + objPrintRecipe.m_strdiagnose + "'");
                    //静脉液明细
                    for (int i = 0; i < objPrintRecipe.objinjectArr6.Count; i++)
                    {
                        // Each objinjectArr6 entry becomes one row here and one more row in the
                        // label store in the next loop, so both children get the same number of
                        // rows.
                        clsOutpatientPrintRecipeDetail_VO objDetail = objPrintRecipe.objinjectArr6[i] as clsOutpatientPrintRecipeDetail_VO;
                        int m = childxunshi.InsertRow(0);
                        // When the row number is empty, the second row number is used with an "r"
                        // prefix. For example, an empty m_strRowNo with m_strRowNo2 "3" gives
                        // "r3".
                        if (objDetail.m_strRowNo == string.Empty)
                        {
                            childxunshi.SetItemString(m, "fh", "r" + objDetail.m_strRowNo2);           //处方号
                        }
                        else
                        {
                            childxunshi.SetItemString(m, "fh", objDetail.m_strRowNo);           //处方号
                        }
                        childxunshi.SetItemString(m, "xmmc", objDetail.m_strChargeName);   //药品名称
                        childxunshi.SetItemString(m, "pl", objDetail.m_strFrequency);     //频率
                        childxunshi.SetItemString(m, "yl", objDetail.m_strDosage);      //用量
                        childxunshi.SetItemString(m, "gg", objDetail.m_strSpec);           //规格
                        childxunshi.SetItemString(m, "zsl", objDetail.m_strCount);             //处方数量
                        // The day count is stored with the unit appended, so "3" prints as "3天".
                        childxunshi.SetItemString(m, "ts", objDetail.m_strDays + "天");           //天数
                        childxunshi.SetItemString(m, "yf", objDetail.m_strUsage);             //用法
                        childxunshi.SetItemString(m, "sm", objDetail.m_strUsageDetail);         //说明
                        childxunshi.SetItemString(m, "zscs", (objDetail.m_strFreqTimes));  //总次数
                    }

                    //液瓶单明细
                    for (int i = 0; i < objPrintRecipe.objinjectArr6.Count; i++)
                    {
                        clsOutpatientPrintRecipeDetail_VO objDetail = objPrintRecipe.objinjectArr6[i] as clsOutpatientPrintRecipeDetail_VO;
                        int m = childyw.InsertRow(0);
                        // The label copy takes m_strRowNo as it is, without the "r" fallback used
                        // for the vein-fluid rows, so such a row shows an empty number on the
                        // label.
                        childyw.SetItemString(m, "fh", objDetail.m_strRowNo);           //处方号
                        childyw.SetItemString(m, "xmmc", objDetail.m_strChargeName);   //药品名称
                        childyw.SetItemString(m, "pl", objDetail.m_strFrequency);     //频率
                        childyw.SetItemString(m, "yl", objDetail.m_strDosage);      //用量
                        childyw.SetItemString(m, "gg", objDetail.m_strSpec);           //规格
                        childyw.SetItemString(m, "zsl", objDetail.m_strCount);             //处方数量
                        childyw.SetItemString(m, "ts", objDetail.m_strDays + "天");           //天数
                        childyw.SetItemString(m, "yf", objDetail.m_strUsage);             //用法
                        childyw.SetItemString(m, "sm", objDetail.m_strUsageDetail);         //说明

                        // Blank day counts are skipped. Otherwise the text must parse as an
                        // integer, or Convert.ToInt32 throws and nothing prints. For example, "3"
                        // sets rows to 2, and it stays 2 for the rest of the loop even if later
                        // entries say "1".
                        if (objDetail.m_strDays.Trim() != string.Empty && Convert.ToInt32(objDetail.m_strDays) > 1)
                        {
                            rows = 2;
                        }
                        childyw.SetItemString(m, "zscs", (objDetail.m_strFreqTimes));  //总次数
                    }

                    #endregion




                    // All three children are regrouped after their rows are in place and before
                    // either store prints.
                    childinject.CalculateGroups();
                    childxunshi.CalculateGroups();
                    childyw.CalculateGroups();

                    #region 打印还是直接预览
                    // The intstatus 2 path sends only oDataStore, with its injection and
                    // vein-fluid sections. The label store is not sent on this path.
                    if (intstatus == 2)
                    {
                        oDataStore.Print(false);
                    }
                    else
                    {
                        // dw_2 is cleared before the direct print, so oDataStore then carries only
                        // the injection section. The vein-fluid rows reach paper only through the
                        // label store, which holds the same objinjectArr6 entries. Each store
                        // prints only if its child has rows.
                        childxunshi.Reset();
                        //注射单
                        if (childinject.RowCount != 0)
                            oDataStore.Print(false, false);
                        //液瓶单
                        if (childyw.RowCount != 0)
                        {
                            // Sends the label store once, or twice when some item spans more than
                            // one day, as set in the label loop.
                            for (int i = 0; i < rows; i++)
                                oDataStoreYw.Print(false, false);
                        }
                            
                    }
                    #endregion
                }
                else
                {
                    if (intstatus == 2)
                    {
                      clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "该病人没有注射单信息！");
                    }
                }
            }

        }
        /// <summary>
        /// Loads the bottle-label sheet for the selected row with status 2, which previews it,
        /// unless isAuto is set. m_mthGetTiepenData sets isAuto once the printer check passes, so
        /// later calls do nothing until isAuto is cleared again.
        /// </summary>
        public void m_mthGetData()
        {
                if (!isAuto)
                    m_mthGetTiepenData(m_objSeleRow, objItems, 2);

        }
        /// <summary>
        /// 为贴瓶单注入数据
        /// </summary>
        /// <param name="status"></param>
        private void m_mthGetTiepenData(DataRow currRow, DataTable dtItem,int status)
        {
            clsRecipeType_VO[] objType = new clsRecipeType_VO[objItems.Rows.Count];
            clsOutpatientPrintRecipe_VO objPrintRecipe = new clsOutpatientPrintRecipe_VO();
            objPrintRecipe.m_strPatientName = currRow["NAME_VCHR"].ToString();
            objPrintRecipe.m_strSex = currRow["SEX_CHR"].ToString();
            // Name, sex and birth date come from named columns. The age reference date comes from
            // column 34 by position and must parse with DateTime.Parse, or the method throws
            // before anything prints.
            objPrintRecipe.m_strAge = clsCalculateAge.m_strCalAge(currRow["BIRTH_DAT"].ToString(),
                                          DateTime.Parse(currRow[34].ToString()), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            objPrintRecipe.strbedNO = "";
            // The print date is today's date in the current culture's short format, not the visit
            // date.
            objPrintRecipe.m_strPrintDate = System.DateTime.Now.ToShortDateString();
            objPrintRecipe.objinjectArr3 = new ArrayList();
            // The guard tests the objItems field while the loop reads dtItem. When called from
            // m_mthGetData both are the same table.
            if (objItems.Rows.Count > 0)
            {
                DataTable dtUsage = new DataTable();
                // Only dtUsage is read afterwards. If it has no rows, nothing matches and the
                // no-data branch below runs.
                long ret = m_objDomain.m_lngGetUsagebyordertypeid("2", out dtUsage);

                // The nested scan adds an item once for each usage row with the same trimmed
                // usageid_chr. A usage id listed twice in dtUsage therefore adds the item twice.
                for (int i = 0; i < dtItem.Rows.Count; i++)
                {
                    string iid = dtItem.Rows[i]["usageid_chr"].ToString().Trim();

                    for (int j = 0; j < dtUsage.Rows.Count; j++)
                    {
                        if (dtUsage.Rows[j]["usageid_chr"].ToString().Trim() == iid)
                        {
                            clsOutpatientPrintRecipeDetail_VO objPrintDetail = new clsOutpatientPrintRecipeDetail_VO();
                            objPrintDetail.m_strDosage = dtItem.Rows[i]["dosageqty"].ToString();
                            objPrintDetail.m_strDosageUnit = dtItem.Rows[i]["DOSAGEUNIT_CHR"].ToString();
                            objPrintDetail.m_strDays = dtItem.Rows[i]["DAYS_INT"].ToString();
                            objPrintDetail.m_strFrequency = dtItem.Rows[i]["FREQNAME_CHR"].ToString().Trim();
                            objPrintDetail.m_strRowNo = dtItem.Rows[i]["ROWNO_CHR"].ToString();
                            objPrintDetail.m_strUsage = dtItem.Rows[i]["USAGENAME_VCHR"].ToString().Trim();
                            objPrintDetail.m_strChargeName = dtItem.Rows[i]["itemname_vchr"].ToString(); //ChargeName
                            objPrintDetail.m_strMEDNORMALNAME = dtItem.Rows[i]["MEDNORMALNAME_VCHR"].ToString(); ;
                            objPrintRecipe.objinjectArr3.Add(objPrintDetail);
                        }
                    }
                }

                // ArrayList.Sort relies on the detail type's own IComparable. The first entry
                // after sorting supplies the usage line in the header.
                objPrintRecipe.objinjectArr3.Sort();

            }
            if (objPrintRecipe.objinjectArr3.Count > 0)
            {
                DataStore oDataStore = new DataStore();
                // The label library is resolved dynamically under "opd.nurse" for the
                // d_optiepenbill object, unlike the fixed pharmacy library used by the injection
                // sheets.
                oDataStore.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.nurse", "d_optiepenbill");
                oDataStore.DataWindowObject = "d_optiepenbill";
                string tilte = m_strHjalririaName + "贴瓶单";
                oDataStore.Modify("t_title.text='" + tilte + "'");
                oDataStore.Modify("t_name.text='" + objPrintRecipe.m_strPatientName + "'");
                oDataStore.Modify("t_sex.text='" + objPrintRecipe.m_strSex + "'");
                oDataStore.Modify("t_age.text='" + objPrintRecipe.m_strAge + "'");
                clsOutpatientPrintRecipeDetail_VO objPrintDetai3 = objPrintRecipe.objinjectArr3[0] as clsOutpatientPrintRecipeDetail_VO;
                // The header text joins the usage, frequency and days of the first sorted item
                // only. For example, "ivgtt", "bid" and "3" give "ivgtt,bid,3天"; other items with
                // different usages are not reflected in it.
                string strUsage = objPrintDetai3.m_strUsage + "," + objPrintDetai3.m_strFrequency + "," + objPrintDetai3.m_strDays + "天";
                oDataStore.Modify("t_usage.text='" + strUsage + "'");

                for (int i = 0; i < objPrintRecipe.objinjectArr3.Count; i++)
                {
                    clsOutpatientPrintRecipeDetail_VO objPrintDetail = objPrintRecipe.objinjectArr3[i] as clsOutpatientPrintRecipeDetail_VO;
                    int m = oDataStore.InsertRow(0);
                    oDataStore.SetItemString(m, "ypmc", objPrintDetail.m_strChargeName);   //药品名称
                    // Dosage and unit are joined with no space, so "250" and "ml" give "250ml".
                    oDataStore.SetItemString(m, "yl", objPrintDetail.m_strDosage + objPrintDetail.m_strDosageUnit);           //用量
                }

                // The configured printer name goes into the viewer's printDocument1 so that
                // PrinterSettings.IsValid can confirm the printer exists. The DataStore gets the
                // same name for its own print.
                m_objViewer.printDocument1.DefaultPageSettings.PrinterSettings.PrinterName = this.m_GetPrintName();
                oDataStore.PrintProperties.PrinterName = m_objViewer.printDocument1.DefaultPageSettings.PrinterSettings.PrinterName.ToString();
                // With an invalid printer, only the message appears: nothing prints and isAuto is
                // left as it was.
                if (!m_objViewer.printDocument1.DefaultPageSettings.PrinterSettings.IsValid)
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "没有设置正确的打印机，请到LoginFile里面重新配置！");
               
                }
                else
                {
                    // isAuto is set only after the printer check passes, before either printing or
                    // previewing. This is the flag m_mthGetData tests.
                    isAuto = true;
                    // Status 1 prints directly, and any other status opens the preview dialog
                    // instead.
                    if (status == 1)
                    {
                        oDataStore.Print(false, false);
                    }
                    else
                    {
                     clsOpdPublic.m_mthShowPreviewDialog(oDataStore);
                    }
                }
            }
            else
            {
                // With no matching items, only status 2 shows a message, and a status 1 call
                // returns silently.
                if (status == 2)
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "该病人没有贴瓶单信息！");
                   
                }
            }
        }
        /// <summary>
        /// 为贴瓶单注入数据
        /// </summary>
        /// <param name="status"></param>
        private void m_mthGetTiepenData(jalmeDor.Opd.ValueObject.clsMedStorePatientListInfo currRow, DataTable dtItem, int status)
        {
            clsRecipeType_VO[] objType = new clsRecipeType_VO[objItems.Rows.Count];
            clsOutpatientPrintRecipe_VO objPrintRecipe = new clsOutpatientPrintRecipe_VO();
            objPrintRecipe.m_strdiagnose = currRow.m_strDIAG_VCHR;
            objPrintRecipe.m_strPatientName = currRow.m_strNAME_VCHR;
            objPrintRecipe.m_strSex = currRow.m_strSEX_CHR;
            // This overload reads a patient-list value object instead of a DataRow. The age
            // reference date is the record date of the first entry in m_objRecipeList, so that
            // list must not be empty. The diagnosis is copied for the site-specific header field
            // below.
            objPrintRecipe.m_strAge = clsCalculateAge.m_strCalAge(currRow.m_datBIRTH_DAT.ToString(),
                                          Convert.ToDateTime(currRow.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString()), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            objPrintRecipe.strbedNO = "";
            objPrintRecipe.m_strPrintDate = System.DateTime.Now.ToShortDateString();
            objPrintRecipe.objinjectArr3 = new ArrayList();
            if (objItems.Rows.Count > 0)
            {
                DataTable dtUsage = new DataTable();
                // Item matching, duplication and sorting work exactly as in the DataRow overload.
                long ret = m_objDomain.m_lngGetUsagebyordertypeid("2", out dtUsage);

                for (int i = 0; i < dtItem.Rows.Count; i++)
                {
                    string iid = dtItem.Rows[i]["usageid_chr"].ToString().Trim();

                    for (int j = 0; j < dtUsage.Rows.Count; j++)
                    {
                        if (dtUsage.Rows[j]["usageid_chr"].ToString().Trim() == iid)
                        {
                            clsOutpatientPrintRecipeDetail_VO objPrintDetail = new clsOutpatientPrintRecipeDetail_VO();
                            objPrintDetail.m_strDosage = dtItem.Rows[i]["dosageqty"].ToString();
                            objPrintDetail.m_strDosageUnit = dtItem.Rows[i]["DOSAGEUNIT_CHR"].ToString();
                            objPrintDetail.m_strDays = dtItem.Rows[i]["DAYS_INT"].ToString();
                            objPrintDetail.m_strFrequency = dtItem.Rows[i]["FREQNAME_CHR"].ToString().Trim();
                            objPrintDetail.m_strRowNo = dtItem.Rows[i]["ROWNO_CHR"].ToString();
                            objPrintDetail.m_strUsage = dtItem.Rows[i]["USAGENAME_VCHR"].ToString().Trim();
                            objPrintDetail.m_strChargeName = dtItem.Rows[i]["itemname_vchr"].ToString(); //ChargeName
                            objPrintDetail.m_strMEDNORMALNAME = dtItem.Rows[i]["MEDNORMALNAME_VCHR"].ToString(); ;
                            objPrintRecipe.objinjectArr3.Add(objPrintDetail);
                        }
                    }
                }

                objPrintRecipe.objinjectArr3.Sort();

            }
            if (objPrintRecipe.objinjectArr3.Count > 0)
            {
                DataStore oDataStore = new DataStore();
                oDataStore.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.nurse", "d_optiepenbill");
                oDataStore.DataWindowObject = "d_optiepenbill";
                string tilte = m_strHjalririaName + "贴瓶单";
                oDataStore.Modify("t_title.text='" + tilte + "'");
                oDataStore.Modify("t_name.text='" + objPrintRecipe.m_strPatientName + "'");
                oDataStore.Modify("t_sex.text='" + objPrintRecipe.m_strSex + "'");
                oDataStore.Modify("t_age.text='" + objPrintRecipe.m_strAge + "'");
                // The diagnosis field is filled only for this one hjalriria id. Elsewhere it keeps
                // the text from the DataWindow object.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000898")
                {
                    oDataStore.Modify("t_zd.text='" + objPrintRecipe.m_strdiagnose + "'");
                }
                // The first sorted item again supplies the combined usage, frequency and days text
                // for the header.
                clsOutpatientPrintRecipeDetail_VO objPrintDetai3 = objPrintRecipe.objinjectArr3[0] as clsOutpatientPrintRecipeDetail_VO;
                string strUsage = objPrintDetai3.m_strUsage + "," + objPrintDetai3.m_strFrequency + "," + objPrintDetai3.m_strDays + "天";
                oDataStore.Modify("t_usage.text='" + strUsage + "'");

                for (int i = 0; i < objPrintRecipe.objinjectArr3.Count; i++)
                {
                    clsOutpatientPrintRecipeDetail_VO objPrintDetail = objPrintRecipe.objinjectArr3[i] as clsOutpatientPrintRecipeDetail_VO;
                    int m = oDataStore.InsertRow(0);
                    oDataStore.SetItemString(m, "ypmc", objPrintDetail.m_strChargeName);   //药品名称
                    oDataStore.SetItemString(m, "yl", objPrintDetail.m_strDosage + objPrintDetail.m_strDosageUnit);           //用量
                }

                m_objViewer.printDocument1.DefaultPageSettings.PrinterSettings.PrinterName = this.m_GetPrintName();
                oDataStore.PrintProperties.PrinterName = m_objViewer.printDocument1.DefaultPageSettings.PrinterSettings.PrinterName.ToString();
                // An invalid printer name stops here with a message, and isAuto stays unchanged.
                if (!m_objViewer.printDocument1.DefaultPageSettings.PrinterSettings.IsValid)
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "没有设置正确的打印机，请到LoginFile里面重新配置！");

                }
                else
                {
                    isAuto = true;
                    if (status == 1)
                    {
                        oDataStore.Print(false, false);
                    }
                    else
                    {
                        //系统参数9905为1时使用9905纸张
                        if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("9905", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                            oDataStore.PrintProperties.PaperSize = 9905;
                        // The paper-size setting above affects only this preview path. The direct
                        // print at status 1 keeps the store's default paper.
                        clsOpdPublic.m_mthShowPreviewDialog(oDataStore);
                    }
                }
            }
            else
            {
                // No items with status 2 gives the message, and status 1 returns quietly.
                if (status == 2)
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "该病人没有贴瓶单信息！");

                }
            }
        }
        #endregion
        #region 纸张设置
        /// <summary>
        /// 纸张设置
        /// </summary>
        public System.Drawing.Printing.PageSettings PrtSetUp(System.Drawing.Printing.PrintDocument printDocument)
        {
            // This fresh object is what the method returns if the try block fails, instead of the
            // document's settings.
            System.Drawing.Printing.PageSettings objPageSettings = new System.Drawing.Printing.PageSettings();
            System.Windows.Forms.PageSetupDialog prtSet = new PageSetupDialog();
            int width = 0;
            int height = 0;
            // Width and height come from the client configuration. A missing or empty value leaves
            // that dimension at 0.
            string printerWidth = clsXmlReader.m_mthNodeKeyValue("Main.Printer.tiepenPatientPrinterWidth", "value", 0, true);//20110124
            string printerHeight = clsXmlReader.m_mthNodeKeyValue("Main.Printer.tiepenPatientPrinterHeight", "value", 0, true);//20110124  
            if (printerWidth != "")
            {
                // The configured value is multiplied by 39.37 and rounded, and PaperSize reads the
                // result as hundredths of an inch. For example, "8" gives 314.96, stored as 315. A
                // non-numeric value throws here, outside the try block.
                width = Convert.ToInt32(Convert.ToDouble(printerWidth) * 39.37);
            }
            if (printerHeight != "")
            {
                height = Convert.ToInt32(Convert.ToDouble(printerHeight) * 39.37);
            }
            // A custom paper size is built from the two values, even when either is still 0.
            System.Drawing.Printing.PaperSize paperSize = new System.Drawing.Printing.PaperSize("帖瓶单", width, height);
            // The dialog is never shown; it only carries the document. Its PageSettings is the
            // same object as printDocument.DefaultPageSettings, so setting PaperSize changes the
            // document's defaults directly.
            try
            {
                //默认的打印页面
                prtSet.Document = printDocument;
                //设置PageSettings对象，以便保存对打印文档的页设置。
                prtSet.PageSettings = printDocument.DefaultPageSettings;
               
                prtSet.PageSettings.PaperSize = paperSize;
                objPageSettings = prtSet.PageSettings;
                printDocument.DefaultPageSettings = prtSet.PageSettings;
            }
            catch (Exception ept)
            {
                // Any exception is shown with its full text, and the method still returns a
                // PageSettings object.
                System.Windows.Forms.MessageBox.Show(ept.ToString(), "出现打印错误");
            }
            finally
            {
                // The dialog is disposed whether or not setup succeeded.
                prtSet.Dispose();
                prtSet = null;
            }
            return objPageSettings;
        }
        public String m_GetPrintName()
        {
            // Reads the label printer name from the PrinterName attribute of this configuration
            // node. Both label overloads use it before their printer check.
            return clsXmlReader.m_mthNodeKeyValue("Main.Printer.tiepenPatientPrinter", "PrinterName", 0, true);

        }
        /// <summary>
        /// 根据用法获取所选记录
        /// </summary>
        /// <param name="usageid">用法编号</param>
        /// <param name="dt">选择的数据</param>
        /// <returns></returns>
        private bool m_mthSelectorder(string usageid, DataTable dt)
        {
            // Single quotes are doubled so the id stays one string literal in DataTable.Select
            // syntax, and a null id becomes an empty string. For example, a'b gives usageid_chr =
            // 'a''b'.
            string filter = "usageid_chr = '" + (usageid ?? "").Replace("'", "''") + "'";
            bool isable = true;
            DataRow[] dri = null;
            // A null or empty table returns false without running the filter.
            if (dt == null || dt.Rows.Count == 0)
                isable = false;
            else
            {
                // The result is true only when at least one row's usageid_chr equals the given id.
                dri = dt.Select(filter);
                if (dri == null || dri.Length == 0)
                {
                    isable = false;
                }
            }
            return isable;
        }
        #endregion
    }

}

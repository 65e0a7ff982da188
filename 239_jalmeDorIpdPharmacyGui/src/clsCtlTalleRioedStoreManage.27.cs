/*
 * Turns the rows a user selected in one of two dispensed-medicine grids into groups of detail
 * objects, sorts each detail into a packing-machine, storage or plain bucket, and saves the
 * machine or storage totals. Separately, it builds prescription XML for one or many patients from
 * the cached un-dispensed detail tables, posts it to the rational-drug-use interface through
 * runxxxxx, and in batch mode collects flagged order IDs into m_lstProblemOrderId. Two private
 * helpers copy a DataRow into the reused patient and drug value objects that the XML generator
 * consumes. The post method relies on class state: m_intHisInfoPostJudge as a gate,
 * m_dtUnPutMedDetail and m_dtJPUnPutMedDetail as data, and the viewer's AutoRefreshTimer, which it
 * pauses and restores.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using jalmeDor.Base.Gui;
using jalmeDor.Med.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ums.Interface;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Pharmacy.Gui {
    /// <summary>
    /// 投药单
    /// </summary>
    public partial class clsCtlTalleRioedStoreManage : clsController_Base {
        /// <summary>
        /// 设置发送医嘧至病区标志
        /// </summary>
        /// <param name="inFlag">1，设置发药至病区 2，设置发明细终端称药打印机</param>
        public void m_mthSendMedicToBYJorCYG(int inFlag) {
            #region 变量定义

            #region 可用变量
            // Groups are added in the order rows are read; each one gathers adjacent selected rows
            // that share registration ID, creation time and execution type.
            List<clsPutMedicineGroupVo> lstGroup = new List<clsPutMedicineGroupVo>();//投药组集合
            clsPutMedicineGroupVo objGroup = null;//单条投药组信息
            DataGridViewRow row = null;//窗体每行的投药信息
            DataRow vRow = null;
            // Reused: in the grouping check it points at the current group's last detail, then it
            // is replaced by the new row's detail.
            clsPutMedicineDetailVo objDetail = null;//单条投药明细
            //循环计数
            int dgvRowCnt = 0;

            // inFlag 1 reads m_dgvPutedMedicineDetail and later saves machine records; 2 reads
            // m_dgvPutedMedStat and later saves storage totals. Any other value leaves the count
            // at 0, so no row is read and nothing is saved.
            if (inFlag == 1) {
                //总记录数
                dgvRowCnt = m_objViewer.m_dgvPutedMedicineDetail.Rows.Count;
            }
            else if (inFlag == 2) {
                dgvRowCnt = m_objViewer.m_dgvPutedMedStat.Rows.Count;
            }
            int iDetailCount = 0; //对于单个投药组中的投药记录集合
            //通过该参数控制出院带药与普通药品记录
            List<clsPutMedicineDetailVo> oblObject = new List<clsPutMedicineDetailVo>();
            // Collects details that end up on neither machine path, in every group branch below.
            List<clsPutMedicineDetailVo> oblObjectNoBYJ = new List<clsPutMedicineDetailVo>();
            // Collects whole discharge-medication groups when m_strLeaveHjalririaWithMedicine is
            // "1"; they skip all machine routing.
            List<clsPutMedicineDetailVo> oblLeaveHjalriria = new List<clsPutMedicineDetailVo>();
            //单价
            double dbTotalMoney = 0;
            // Parse targets for TryParse; when parsing fails the matching detail field keeps its
            // default.
            int intMedproperty = 0;//药品属性
            int intPrintlabel = 0;//打印标签
            // Holds the request ID of the last row read; after the loop every group and every
            // routed detail is stamped with this one value.
            string strPUTMEDREQID = string.Empty;
            #endregion

            #region 数据库变量以及中间变量
            Hashtable hstChargeTbl;
            bool blnAutoChargeFlag;
            clsGetCurrentTime objGetDateTime;
            DateTime dtmNow;

            #endregion
            #endregion
            #region 读取选中的投药明细
            // The loop stops at Count - 1, so the grid's last row is never checked: with 5 rows
            // only indexes 0 to 3 are read.
            for (int iRow = 0; iRow < dgvRowCnt - 1; iRow++) {
                if (inFlag == 1) {
                    row = m_objViewer.m_dgvPutedMedicineDetail.Rows[iRow];
                } else {
                    row = m_objViewer.m_dgvPutedMedStat.Rows[iRow];
                }
                // Unselected rows are skipped without closing the current group, so a selected row
                // after a gap still joins the previous group if its keys match.
                if (!row.Selected) {
                    continue;
                }
                // Each row's Tag must hold its source DataRow; the indexers below expect every
                // named column to exist.
                vRow = row.Tag as DataRow;
                // Only rows whose isput_int reads "1" are taken.
                if (vRow["isput_int"].ToString() != "1") {
                    continue;
                }
                //按住院登记号、创建时间及执行类型分组
                if (objGroup == null) {
                    objGroup = new clsPutMedicineGroupVo();
                    objGroup.m_strRegisterid = vRow["registerid_chr"].ToString();
                    objGroup.m_strRelateRegisterid = vRow["relateregisterid_chr"].ToString();
                    lstGroup.Add(objGroup);
                } else {
                    iDetailCount = objGroup.objPutMedicineDetailList.Count;
                    objDetail = objGroup.objPutMedicineDetailList[iDetailCount - 1];
                    if (vRow["registerid_chr"].ToString() != objDetail.m_strRegisterid
                        || vRow["create_dat"].ToString() != objDetail.m_strCreateTime
                        || vRow["orderexectype_int"].ToString() != objDetail.m_strOrderTypeInt) {
                        objGroup = new clsPutMedicineGroupVo();
                        objGroup.m_strRegisterid = vRow["registerid_chr"].ToString();
                        objGroup.m_strRelateRegisterid = vRow["relateregisterid_chr"].ToString();
                        lstGroup.Add(objGroup);
                    }
                }
                strPUTMEDREQID = vRow["putmedreqid_chr"].ToString();
                objDetail = new clsPutMedicineDetailVo();
                objDetail.m_strUsasgeid = vRow["dosetypeid_chr"].ToString();
                objDetail.m_strOrderid = vRow["orderid_chr"].ToString();
                objDetail.m_strDeptid = vRow["deptid_chr"].ToString();
                objDetail.m_strNurserUnitName = vRow["deptname_vchr"].ToString();
                objDetail.m_strCreateTime = vRow["create_dat"].ToString();
                objDetail.m_strOrderTypeInt = vRow["orderexectype_int"].ToString();
                objDetail.m_byteFlag = 1;
                objDetail.m_dblPackage = Convert.ToDouble(vRow["packqty_dec"]);
                objDetail.m_intIPChargeFlag = Convert.ToInt16(vRow["ipchargeflg_int"]);
                objDetail.m_strPutMedDetailid = vRow["putmeddetailid_chr"].ToString();
                //住院单位数量与门诊单位数量
                objDetail.m_dblIPAmount = objDetail.m_intIPChargeFlag == 0 ? Convert.ToDouble(vRow["get_dec"]) * objDetail.m_dblPackage : Convert.ToDouble(vRow["get_dec"]);
                objDetail.m_dblOPAmount = objDetail.m_intIPChargeFlag == 0 ? Convert.ToDouble(vRow["get_dec"]) : Math.Round(Convert.ToDouble(vRow["get_dec"]) / objDetail.m_dblPackage, 4);
                objDetail.m_strIPUnit = Convert.ToString(vRow["ipunit_chr"]);
                objDetail.m_strOPUnit = Convert.ToString(vRow["opunit_chr"]);
                // The drug store ID comes from the viewer's current store, not from the row.
                objDetail.m_strDrugStoreid = m_objViewer.m_objMedStore.m_strDeptid;
                objDetail.m_strMedicineid_chr = vRow["medicineid_chr"].ToString();
                objDetail.m_strMedicineName = vRow["medicinename_vchr"].ToString();
                objDetail.m_strNurseUnitid = vRow["areaid_chr"].ToString();
                objDetail.m_strPatientName = vRow["lastname_vchr"].ToString();
                objDetail.m_strBedNo = vRow["code_chr"].ToString();
                objDetail.m_strInpatientNo = vRow["inpatientid_chr"].ToString();
                objDetail.m_strMedSpec = vRow["medspec_vchr"].ToString();
                objDetail.m_dblGetAmount = Convert.ToDouble(vRow["get_dec"]);
                objDetail.m_dblDosageAmount = Convert.ToDouble(vRow["dosage_dec"]);
                objDetail.m_strRegisterid = vRow["registerid_chr"].ToString();
                objDetail.m_strUnit = vRow["unit_vchr"].ToString();
                objDetail.m_strDosUnit = vRow["dosageunit_vchr"].ToString();
                // For execution types "2" and "3" under bill style "0" the shown frequency and
                // exec time are blanked; the raw values stay in the Backup fields, which the
                // routing below reads for its "补次" check.
                if ((vRow["orderexectype_int"].ToString() == "2" || vRow["orderexectype_int"].ToString() == "3") && m_objViewer.m_strPutMedBillStyle == "0") {
                    objDetail.m_strFrequency = string.Empty;
                    objDetail.m_strExecTime = string.Empty;
                } else {
                    objDetail.m_strFrequency = vRow["freqname_chr"].ToString();
                    objDetail.m_strExecTime = vRow["exectime_vchr"].ToString();
                }
                objDetail.m_strFrequencyBackup = vRow["freqname_chr"].ToString();
                objDetail.m_strExecTimeBackup = vRow["exectime_vchr"].ToString();
                objDetail.m_strUsasge = vRow["usagename_vchr"].ToString();
                objDetail.m_strProductor = vRow["productorid_chr"].ToString();
                objDetail.m_strInpatientNo = vRow["inpatientid_chr"].ToString();
                objDetail.m_strRegisterid = vRow["registerid_chr"].ToString();
                // "1" maps to "长", "2" to "临", "3" to "临" or "长" depending on m_intPostOrder being
                // 0, "5" to "补发", and every other value, "4" included, to "出院带药"; routing below
                // compares against that last label.
                if (vRow["orderexectype_int"].ToString() == "1") {
                    objDetail.m_strOrderType = "长";
                } else if (vRow["orderexectype_int"].ToString() == "2") {
                    objDetail.m_strOrderType = "临";
                } else if (vRow["orderexectype_int"].ToString() == "3") {
                    if (m_objViewer.m_intPostOrder == 0) {
                        objDetail.m_strOrderType = "临";
                    } else {
                        objDetail.m_strOrderType = "长";
                    }
                } else if (vRow["orderexectype_int"].ToString() == "5") {
                    objDetail.m_strOrderType = "补发";
                } else {
                    objDetail.m_strOrderType = "出院带药";
                }
                // dbTotalMoney is only the parse target for the unit price; an unparseable price
                // leaves m_dblPriceMny unchanged.
                if (double.TryParse(vRow["unitprice_mny"].ToString(), out dbTotalMoney)) {
                    objDetail.m_dblPriceMny = dbTotalMoney;
                }
                // printlabel, like lotnoInfo further down, is read only when the table has that
                // column; all other columns are read unconditionally.
                if (vRow.Table.Columns.Contains("printlabel")) {
                    if (int.TryParse(vRow["printlabel"].ToString(), out intPrintlabel)) {
                        objDetail.m_intPrintlabel = intPrintlabel;
                    }
                }
                if (int.TryParse(vRow["medproperty"].ToString(), out intMedproperty)) {
                    objDetail.m_intMedProperty = intMedproperty;
                }
                objDetail.m_strDosUnit = vRow["dosageunit_vchr"].ToString();
                // Age is computed only when birth_dat parses, from server time and the global
                // Hjalriria setting; the parsed date is written straight into the detail through
                // the out argument.
                if (DateTime.TryParse(vRow["birth_dat"].ToString(), out objDetail.m_dtmBirthDate)) {
                    objDetail.m_strPatientAge = clsCalculateAge.m_strCalAge(vRow["birth_dat"].ToString(), clsBIHPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                }
                objDetail.m_strComment = Convert.ToString(vRow["remark_vchr"]);
                objDetail.m_strMsg = vRow["putmedmsg_vchr"].ToString();
                objDetail.m_strSex = vRow["sex_chr"].ToString();
                objDetail.m_strFreqDesc = vRow["freqdesc"].ToString();
                objDetail.m_dblBasicDosage = Convert.ToDouble(vRow["basicdosage"]);
                objDetail.m_strAreaID = vRow["areaid_chr"].ToString();
                // int.Parse here and Convert.ToInt32 a few lines down throw on empty or
                // non-numeric values, which ends the method before any save.
                objDetail.m_intIsRecrurt = int.Parse(vRow["isrecruit_int"].ToString());
                objDetail.m_strRecipeNo = vRow["recipeno_int"].ToString();
                objDetail.m_strStoragerackid = vRow["storagerackid_chr"].ToString();
                objDetail.m_strLocation = vRow["location_vchr"].ToString();
                objDetail.m_strIsAnaesthesia_chr = vRow["isanaesthesia_chr"].ToString();
                objDetail.m_strAssistcode = vRow["assistcode_chr"].ToString();
                objDetail.m_strMedicineTypeId = vRow["medicinetypeid_chr"].ToString().Trim();
                objDetail.m_intAttachtimes_int = Convert.ToInt32(vRow["attachtimes_int"]);
                // The ID list and detail list grow together; the group total adds get_dec times
                // unitprice_mny, so 3 at 1.5 adds 4.5.
                objGroup.objPutMedicineDetailidList.Add(objDetail.m_strPutMedDetailid);
                objGroup.m_dblTotalMoney += Convert.ToDouble(vRow["get_dec"]) * Convert.ToDouble(vRow["unitprice_mny"]);
                if (vRow.Table.Columns.Contains("lotnoInfo")) {
                    objDetail.m_strLotNo = vRow["lotnoInfo"].ToString();
                }
                objGroup.objPutMedicineDetailList.Add(objDetail);
            }
            #endregion
            // The time is read once, so every machine record from this call gets the same dispense
            // timestamp.
            hstChargeTbl = new Hashtable();
            blnAutoChargeFlag = false;
            objGetDateTime = new clsGetCurrentTime();
            dtmNow = objGetDateTime.m_dtmDateTimeNow();
            #region 保存投药明细
            List<clsPutMedicineGroupVo> lstPutMedicineGroupVo = new List<clsPutMedicineGroupVo>(lstGroup.Count);
            List<clsBYJ_OrderRecordsInfo> oblBYJ_OrderRecordsInfo = new List<clsBYJ_OrderRecordsInfo>();
            // obmOut and obmOut2 both receive each detail that is in stock and not held back by
            // the "补次" counter; only obmOut2 is saved, and only for inFlag 2. obmOut3 gathers
            // details that produced machine records.
            List<clsPutMedicineDetailVo> obmOut = new List<clsPutMedicineDetailVo>();
            List<clsPutMedicineDetailVo> obmOut2 = new List<clsPutMedicineDetailVo>();
            List<clsPutMedicineDetailVo> obmOut3 = new List<clsPutMedicineDetailVo>();
            // Counts, per order ID, how many "补次" details this call has accepted; it is shared
            // across all groups.
            Dictionary<string, int> dicOrderIdCnt = new Dictionary<string, int>();
            bool m_blnIsRecrurt = false;
            // Setting "1124" decides the activity type for execution type "4" when the viewer's
            // type is "2": "1" keeps "1", anything else gives "2".
            string objParam1127 = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1124", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            string strActiveType = "1";
            for (int i = 0; i < lstGroup.Count; i++) {
                //目前一次传输的是一个组
                if (objGroup.objPutMedicineDetailList[0].m_strOrderTypeInt == "4" && m_objViewer.m_strActiveType == "2") {
                    if (objParam1127 == "1") {
                        strActiveType = "1";
                    } else {
                        strActiveType = "2";
                    }
                } else {
                    strActiveType = m_objViewer.m_strActiveType;
                }

                // The group for this pass is taken here and stamped with the shared request ID.
                objGroup = lstGroup[i];
                objGroup.m_strReqid = strPUTMEDREQID;
                iDetailCount++;


                // With the option "1", a discharge-medication group goes wholly to
                // oblLeaveHjalriria and skips routing and the area check; the loop re-stamps every
                // item gathered so far.
                if (m_objViewer.m_strLeaveHjalririaWithMedicine == "1" && objGroup.objPutMedicineDetailList.ToArray()[0].m_strOrderType.Trim() == "出院带药") {
                    oblLeaveHjalriria.AddRange((clsPutMedicineDetailVo[])(objGroup.objPutMedicineDetailList.ToArray()));
                    if (oblLeaveHjalriria.Count > 0) {
                        foreach (clsPutMedicineDetailVo vo in oblLeaveHjalriria) {
                            vo.m_strReqid = strPUTMEDREQID;
                        }
                    }
                    continue;
                }

                // The 1500 machine path needs that option set, an empty relate registration, a
                // department outside m_strNotUsePutMachineDeptID, a non-discharge first detail and
                // store type "1".
                if (m_objViewer.m_strUsePutMachine1500 == "1" && objGroup.m_strRelateRegisterid == string.Empty
                    && !m_objViewer.m_strNotUsePutMachineDeptID.Contains(objGroup.objPutMedicineDetailList[0].m_strDeptid) && objGroup.objPutMedicineDetailList.ToArray()[0].m_strOrderType.Trim() != "出院带药" && m_objViewer.m_strMedStoreType == "1") {
                    List<clsBYJ_OrderRecordsInfo> _BYJ_OrderRecords = new List<clsBYJ_OrderRecordsInfo>();
                    foreach (clsPutMedicineDetailVo detailVo in objGroup.objPutMedicineDetailList) {
                        // Each detail starts accepted; for "补次" the first detail of an order is
                        // accepted with count 1, later ones only while the count is below
                        // m_intAttachtimes_int, each acceptance adding 1. With attachtimes 2 the
                        // first two are accepted and the third is not.
                        m_blnIsRecrurt = true;
                        if (detailVo.m_strExecTimeBackup == "补次") {
                            if (!dicOrderIdCnt.ContainsKey(detailVo.m_strOrderid)) {
                                dicOrderIdCnt.Add(detailVo.m_strOrderid, 1);
                            } else {
                                if (dicOrderIdCnt[detailVo.m_strOrderid] < detailVo.m_intAttachtimes_int) {
                                    m_blnIsRecrurt = true;
                                    dicOrderIdCnt[detailVo.m_strOrderid] += 1;
                                } else {
                                    m_blnIsRecrurt = false;
                                }
                            }
                        }
                        // The offset passed is the order's count minus 1, or 0 if the order is not
                        // yet counted: the first accepted "补次" detail gets 0, the second 1, and a
                        // rejected one repeats the last offset.
                        m_objDomain.m_lngGetByjInfo(detailVo.m_strOrderid, detailVo.m_strRecipeNo, detailVo.m_strMedicineid_chr, detailVo.m_strExecTimeBackup, m_objViewer.m_strMedStoreid,
                            strPUTMEDREQID, dicOrderIdCnt.ContainsKey(detailVo.m_strOrderid) ? dicOrderIdCnt[detailVo.m_strOrderid] - 1 : 0, out _BYJ_OrderRecords);
                        // A detail with machine records takes the machine path; otherwise it falls
                        // to the 1501 storage check or, failing that, the plain list. A detail
                        // with records but rejected by the counter lands in no list.
                        if (_BYJ_OrderRecords != null && _BYJ_OrderRecords.Count > 0) {
                            /// 当前覆盖病区是否置需要补发，如果是补次的，需根据具体情况判断，如是不补的，顺延一次
                            if (m_blnIsRecrurt) {
                                foreach (clsBYJ_OrderRecordsInfo vo in _BYJ_OrderRecords) {
                                    // Records get this call's shared timestamp and the detail's
                                    // bed number.
                                    vo.m_dtmDISPENSEDATETIME = dtmNow;
                                    vo.m_strPBED = detailVo.m_strBedNo;
                                }
                                //根据发药站打印名ID得到打印名
                                if (_BYJ_OrderRecords != null && _BYJ_OrderRecords.Count > 0) {
                                    for (int j = 0; j < _BYJ_OrderRecords.Count; j++) {
                                        // The print name is looked up by each record's m_strDID;
                                        // an empty result leaves m_strDNAME unchanged.
                                        m_objDomain.m_lngGetMedPrintName(_BYJ_OrderRecords[j].m_strDID, out strPrintName);
                                        if (strPrintName.Length > 0)
                                            _BYJ_OrderRecords[j].m_strDNAME = strPrintName;
                                    }
                                }
                                oblBYJ_OrderRecordsInfo.AddRange(_BYJ_OrderRecords);

                                obmOut3.Add(detailVo);
                                if (obmOut3.Count > 0) {
                                    foreach (clsPutMedicineDetailVo vo in obmOut3) {
                                        vo.m_strReqid = strPUTMEDREQID;
                                    }
                                }
                            }
                        } else if (m_objViewer.m_strUsePutMachine1501 == "1" && objGroup.m_strRelateRegisterid == string.Empty && objGroup.objPutMedicineDetailList.ToArray()[0].m_strOrderType.Trim() != "出院带药") {
                            bool blnExist = false;
                            // blnExist tells whether the store holds the detail: in stock and
                            // accepted goes to both obmOut lists, in stock but rejected is
                            // dropped, out of stock goes to oblObjectNoBYJ.
                            m_objDomain.m_blnQueryStorage(detailVo, m_objViewer.m_strMedStoreid, out blnExist);
                            if (blnExist) {
                                if (m_blnIsRecrurt) {
                                    obmOut.Add(detailVo);
                                    if (obmOut.Count > 0) {
                                        foreach (clsPutMedicineDetailVo vo in obmOut) {
                                            vo.m_strReqid = strPUTMEDREQID;
                                        }
                                    }
                                    obmOut2.Add(detailVo);
                                    if (obmOut2.Count > 0) {
                                        foreach (clsPutMedicineDetailVo vo in obmOut2) {
                                            vo.m_strReqid = strPUTMEDREQID;
                                        }
                                    }
                                }
                            } else {
                                oblObjectNoBYJ.Add(detailVo);
                            }
                        } else {
                            oblObjectNoBYJ.Add(detailVo);
                        }

                    }
                } else {
                    // Groups outside the 1500 path get the same counter and storage check when
                    // 1501 is on and the group is not discharge medication, without checking the
                    // relate registration; otherwise the whole group goes to the plain list.
                    if (m_objViewer.m_strUsePutMachine1501 == "1" && objGroup.objPutMedicineDetailList.ToArray()[0].m_strOrderType.Trim() != "出院带药") {
                        foreach (clsPutMedicineDetailVo detailVo in objGroup.objPutMedicineDetailList) {
                            m_blnIsRecrurt = true;
                            if (detailVo.m_strExecTimeBackup == "补次") {
                                if (!dicOrderIdCnt.ContainsKey(detailVo.m_strOrderid)) {
                                    dicOrderIdCnt.Add(detailVo.m_strOrderid, 1);
                                } else {
                                    if (dicOrderIdCnt[detailVo.m_strOrderid] < detailVo.m_intAttachtimes_int) {
                                        m_blnIsRecrurt = true;
                                        dicOrderIdCnt[detailVo.m_strOrderid] += 1;
                                    } else {
                                        m_blnIsRecrurt = false;
                                    }
                                }
                            }
                            bool blnExist = false;
                            m_objDomain.m_blnQueryStorage(detailVo, m_objViewer.m_strMedStoreid, out blnExist);
                            if (blnExist) {
                                if (m_blnIsRecrurt) {
                                    obmOut.Add(detailVo);
                                    if (obmOut.Count > 0) {
                                        foreach (clsPutMedicineDetailVo vo in obmOut) {
                                            vo.m_strReqid = strPUTMEDREQID;
                                        }
                                    }
                                    obmOut2.Add(detailVo);
                                    if (obmOut2.Count > 0) {
                                        foreach (clsPutMedicineDetailVo vo in obmOut2) {
                                            vo.m_strReqid = strPUTMEDREQID;
                                        }
                                    }
                                }
                            } else {
                                oblObjectNoBYJ.Add(detailVo);
                            }
                        }
                    } else {
                        oblObjectNoBYJ.AddRange((clsPutMedicineDetailVo[])(objGroup.objPutMedicineDetailList.ToArray()));
                    }
                }
                // Re-stamps every plain detail gathered so far, including those from earlier
                // groups.
                if (oblObjectNoBYJ.Count > 0) {
                    foreach (clsPutMedicineDetailVo vo in oblObjectNoBYJ) {
                        vo.m_strReqid = strPUTMEDREQID;
                    }
                }
                // Becomes true once any group's first detail has the nurse unit of
                // m_objAreaMessage's area, and is not reset for later groups.
                if (m_objAreaMessage != null) {
                    if (m_objAreaMessage.m_strAreaID == objGroup.objPutMedicineDetailList[0].m_strNurseUnitid) {
                        blnAutoChargeFlag = true;
                    }
                }
            }
            // Only the machine-record list is saved for inFlag 1, and only the storage list with
            // store type "1" for inFlag 2; the other buckets are not saved in this method.
            if (inFlag == 1) {
                if (oblBYJ_OrderRecordsInfo.Count > 0) {
                    m_mthSaveByjTotal(oblBYJ_OrderRecordsInfo);
                }
            } else if (inFlag == 2) {
                if (obmOut2.Count > 0 && m_objViewer.m_strMedStoreType == "1") {
                    m_mthSaveStorageTotal(obmOut2, dtmNow, 0, m_objViewer.m_cboOrderType.Text, m_objViewer.m_cboOrderExeType.Text);
                }
            }
            #endregion
        }

        /// <summary>
        /// 调合理用药接口
        /// </summary>
        /// <param name="p_blnIsCheckBatch">是否批次审核</param>
        /// <param name="p_strRegId">住院号</param>
        /// <param name="p_dtvReg">记录dataview</param>
        public void m_mthHisInfoPost(bool p_blnIsCheckBatch, string p_strRegId, DataView p_dtvReg) {
            //非指定医院或未启用合理用药则返回
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != jalmeDor.Base.Global.Data.enmHjalriria.TELNOBEX || !m_objViewer.m_blnHisInfoPost)
                return;
            // When m_intHisInfoPostJudge is not 1 the call only sets it to 1 and returns, so
            // analysis runs from the next call onward.
            if (m_intHisInfoPostJudge != 1) {
                m_intHisInfoPostJudge = 1;
                return;
            }

            // Batch mode needs a non-empty view and clears m_lstProblemOrderId so it holds only
            // this run's results; single mode needs a registration ID and leaves the list as it
            // is.
            if (p_blnIsCheckBatch) {
                if (p_dtvReg == null || p_dtvReg.Count == 0)
                    return;
                m_lstProblemOrderId.Clear();
            }
            else {
                if (String.IsNullOrEmpty(p_strRegId))
                    return;
            }
            string strXml_Respond = "";
            // The refresh timer is paused during the call; the finally block restores its earlier
            // state and closes the progress animation even if building or posting throws.
            bool aviTimeEnbled = m_objViewer.AutoRefreshTimer.Enabled;
            m_objViewer.AutoRefreshTimer.Enabled = false;
            clsBIHPublic.PlayAvi("正在进行合理用药分析，请稍候...");
            try
            {
                DataTable dtUnPutMedDetail = m_dtUnPutMedDetail;
                DataTable dtJPUnPutMedDetail = null;
                // The JP table is added only for store type "1".
                if (m_objViewer.m_strMedStoreType == "1")
                {
                    dtJPUnPutMedDetail = m_dtJPUnPutMedDetail;
                }

                System.Text.StringBuilder sbParams = new System.Text.StringBuilder();
                string strSortKey = "code_chr,registerid_chr, recipeno_int,create_dat,orderexectype_int";
                // {0} fills both store columns and {1} the registration, e.g. store "S1",
                // registration "R9" gives medstoreid_chr = 'S1' and drugstoreid_chr= 'S1' and
                // registerid_chr = 'R9'.
                string strFilter = "medstoreid_chr = '{0}' and drugstoreid_chr= '{0}' and registerid_chr = '{1}'";
                string strStatDeptID = m_objViewer.m_objMedStore.m_strDeptid;
                // JP rows are filtered with this fixed ID in place of the current store's ID.
                string strStatDeptID_PELMEVIA = "0000078";

                // The same two objects are refilled for every patient and drug and passed to the
                // generator each time.
                jalmeDor.Base.ValueObject.clsHisInfoPost_VO_User objUser = new jalmeDor.Base.ValueObject.clsHisInfoPost_VO_User();
                jalmeDor.Base.ValueObject.clsHisInfoPost_VO objDrug = new jalmeDor.Base.ValueObject.clsHisInfoPost_VO();

                /// 对传输的XML格式进行设置

                if (p_blnIsCheckBatch)
                {
                    // Batch requests are wrapped as roots with pharPres 1 followed by one
                    // generator document per distinct registration; single requests send the
                    // generator output alone.
                    sbParams.Append("<roots><pharPres>1</pharPres>");

                    List<string> regList = new List<string>();
                    foreach (DataRowView vRegRow in p_dtvReg) {
                        string strRegId = vRegRow["registerid_chr"].ToString();
                        // A registration repeated in the view is analysed only once.
                        if (regList.Contains(strRegId)) {
                            continue;
                        }
                        regList.Add(strRegId);
                        // Begin and End bracket each patient; when no rows match, End still runs
                        // and any non-empty output is still appended.
                        jalmeDor.Ums.Interface.clsPrescriptionXmlGenerator.m_mthBegin();
                        DataRow[] rows = dtUnPutMedDetail.Select(string.Format(strFilter, strStatDeptID, strRegId), strSortKey);
                        if (rows != null && rows.Length > 0)
                        {
                            // Patient data comes from the first row under strSortKey, that is bed,
                            // registration, recipe number, creation time and execution type order.
                            m_objGetHipPatInfo(rows[0], ref objUser);
                            jalmeDor.Ums.Interface.clsPrescriptionXmlGenerator.m_mthAddPatient(objUser);
                            foreach (DataRow drv in rows)
                            {
                                m_objGetHipDrugInfo(drv, ref objDrug);
                                jalmeDor.Ums.Interface.clsPrescriptionXmlGenerator.m_mthAddDrug(objDrug);
                            }
                            if (dtJPUnPutMedDetail != null)
                            {
                                // JP drugs are appended after the store's drugs under the same
                                // patient.
                                DataRow[] rows_JP = dtJPUnPutMedDetail.Select(string.Format(strFilter, strStatDeptID_PELMEVIA, strRegId), strSortKey);
                                if (rows_JP != null)
                                {
                                    foreach (DataRow drv in rows_JP)
                                    {
                                        m_objGetHipDrugInfo(drv, ref objDrug);
                                        jalmeDor.Ums.Interface.clsPrescriptionXmlGenerator.m_mthAddDrug(objDrug);
                                    }
                                    rows_JP = null;
                                }
                            }
                            rows = null;
                        }
                        string strXml_Req = null;
                        jalmeDor.Ums.Interface.clsPrescriptionXmlGenerator.m_mthEnd(out strXml_Req);
                        if (!string.IsNullOrEmpty(strXml_Req))
                        {
                            sbParams.Append(strXml_Req);
                            strXml_Req = null;
                        }
                    }
                    regList = null;
                    sbParams.Append("</roots>");
                }
                else
                {
                    // Single mode builds one patient document with the same steps as one batch
                    // iteration.
                    string strRegId = p_strRegId;
                    jalmeDor.Ums.Interface.clsPrescriptionXmlGenerator.m_mthBegin();
                    DataRow[] rows = dtUnPutMedDetail.Select(string.Format(strFilter, strStatDeptID, strRegId), strSortKey);
                    if (rows != null && rows.Length > 0)
                    {
                        m_objGetHipPatInfo(rows[0], ref objUser);
                        jalmeDor.Ums.Interface.clsPrescriptionXmlGenerator.m_mthAddPatient(objUser);
                        foreach (DataRow drv in rows)
                        {
                            m_objGetHipDrugInfo(drv, ref objDrug);
                            jalmeDor.Ums.Interface.clsPrescriptionXmlGenerator.m_mthAddDrug(objDrug);
                        }

                        if (dtJPUnPutMedDetail != null)
                        {
                            DataRow[] rows_JP = dtJPUnPutMedDetail.Select(string.Format(strFilter, strStatDeptID_PELMEVIA, strRegId), strSortKey);
                            if (rows_JP != null)
                            {
                                foreach (DataRow drv in rows_JP)
                                {
                                    m_objGetHipDrugInfo(drv, ref objDrug);
                                    jalmeDor.Ums.Interface.clsPrescriptionXmlGenerator.m_mthAddDrug(objDrug);
                                }
                                rows_JP = null;
                            }
                        }
                        rows = null;
                    }

                    string strXml_Req = null;
                    jalmeDor.Ums.Interface.clsPrescriptionXmlGenerator.m_mthEnd(out strXml_Req);
                    if (!string.IsNullOrEmpty(strXml_Req))
                    {
                        sbParams.Append(strXml_Req);
                        strXml_Req = null;
                    }
                }
                objUser = null;
                objDrug = null;
                dtUnPutMedDetail = null;
                dtJPUnPutMedDetail = null;

                string strSendParams = sbParams.ToString(); ;
                sbParams = null;
                // Elapsed seconds, request and response are written to the log through
                // m_mthSaveHipLog.
                DateTime times1 = DateTime.Now;
                strXml_Respond = jalmeDor.Ums.Interface.clsHisInfoPost.runxxxxx(strSendParams);
                DateTime times2 = DateTime.Now;
                TimeSpan times = times2.Subtract(times1);
                m_mthSaveHipLog(string.Format("调用合理用药分析接口(runxxxxx)共花费时间：{0}秒\r\n传入XML：{1}\r\n传出XML：{2}\r\n", times.TotalSeconds, strSendParams, strXml_Respond));
                strSendParams = null;
                // The response is parsed only in batch mode; single mode discards it.
                if (p_blnIsCheckBatch) {
                    try {
                        StringReader sr3 = new StringReader(strXml_Respond);
                        XmlReader vxmlRead = XmlReader.Create(sr3);
                        bool mblnFlag = false;
                        // A severity of 4 or more sets the flag; the next non-empty detailId is
                        // collected if flagged and the flag is then cleared. Severity 5, detailId
                        // A, severity 2, detailId B collects only A. Any parse error, a
                        // non-numeric severity included, is caught and ends parsing, keeping IDs
                        // already collected.
                        while (vxmlRead.Read()) {
                            if (vxmlRead.NodeType == XmlNodeType.Element) {
                                if (vxmlRead.Name == "severity") {
                                    // Read moves from the element to its text node, whose Value is
                                    // then checked.
                                    if (vxmlRead.Read()) {
                                        if (Convert.ToInt32(vxmlRead.Value) >= 4) {
                                            mblnFlag = true;
                                        }
                                    }
                                    
                                }
                                if (vxmlRead.Name == "detailId") {
                                    if (vxmlRead.Read()) {
                                        if (vxmlRead.Value != "") {
                                            if (mblnFlag) {
                                                m_lstProblemOrderId.Add(vxmlRead.Value);
                                            }
                                            mblnFlag = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex) {
                    }
                }
            }
            finally
            {
                jalmeDor.Ipd.Base.Gui.clsBIHPublic.CloseAvi();
                m_objViewer.AutoRefreshTimer.Enabled = aviTimeEnbled;
            }
        }


        /// <summary>
        /// 转换病人信息实体
        /// </summary>
        /// <param name="m_dv"></param>
        /// <param name="p_objPatVO"></param>
        private void m_objGetHipPatInfo(DataRow m_dv, ref jalmeDor.Base.ValueObject.clsHisInfoPost_VO_User p_objPatVO) {
            // Copies patient fields from one detail row into the reused object; fields without a
            // source are set to empty so nothing from the previous patient carries over.
            p_objPatVO.m_strDepartment_Code = m_dv["areaid_chr"].ToString();//病区编码
            p_objPatVO.m_strDepartment_Name = m_dv["deptname_vchr"].ToString();// 病区名称
            p_objPatVO.m_strBed_NO = m_dv["code_chr"].ToString();//床号
            p_objPatVO.m_strPresType = "";// 处方类型
            p_objPatVO.m_strPresSource = "住院";// 处方来源
            // Convert.ToDateTime throws when create_dat is not a date, which ends the whole post.
            p_objPatVO.m_dtPrescriptionDate = Convert.ToDateTime(m_dv["create_dat"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");// 处方日期yyyy-MM-dd HH:mm:ss
            p_objPatVO.m_strPayflag = m_dv["paytypename_vchr"].ToString();//费别
            // The column is read as spelled, "paientid_chr".
            p_objPatVO.m_strPatientID = m_dv["paientid_chr"].ToString();//病人ID
            // Every patient gets the fixed recipe ID "Z0".
            p_objPatVO.m_strOutpatRecipeID = "Z0";//处方ID
            p_objPatVO.m_strPatrent_Name = m_dv["lastname_vchr"].ToString();//病人姓名
            p_objPatVO.m_strSiagnose = m_dv["diagnose_vchr"].ToString();//临床诊断
            p_objPatVO.m_strPatientHomeAddress = m_dv["homeaddress_vchr"].ToString();//病人地址
            p_objPatVO.m_strIDcard = "";//身份证号
            p_objPatVO.m_strPatientTelephoneNo = m_dv["homephone_vchr"].ToString();//电话号码
            // Age here uses the local clock and the TELNOBEX rules, not the server time used when
            // dispensing.
            p_objPatVO.m_strPatientAge = jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(m_dv["birth_dat"].ToString(), DateTime.Now, jalmeDor.Base.Global.Data.enmHjalriria.TELNOBEX);//病人年龄
            p_objPatVO.m_strPatrent_Sex = m_dv["sex_chr"].ToString();//性别
            p_objPatVO.m_strHeight = "";//身高
            p_objPatVO.m_strWeight = p_objPatVO.m_strBirthWeight = "";//体重
            p_objPatVO.m_strLiver_Clean = "";//肝病等级
            p_objPatVO.m_strAllergicArr = "";//过敏药物
            p_objPatVO.m_strPregnancy = "";//怀孕
            p_objPatVO.m_strTimeOfPreg = "";//孕期长度
            p_objPatVO.m_strBreastFeeding = "";//是否哺乳期
            p_objPatVO.m_strDialysis = "";//是否透析
            p_objPatVO.m_strProxName = "";//代理人姓名
            p_objPatVO.m_strProxIDCard = "";//代理人身份证
            p_objPatVO.m_strJob_Number = m_dv["empno_chr"].ToString();//医生工号
            p_objPatVO.m_strDoctor_Name = m_dv["doctorname"].ToString();//医生姓名
            p_objPatVO.m_strDoctor_Type = m_dv["technicalrank_chr"].ToString();//医生级别
            p_objPatVO.m_strPharmChkId = "";//药师工号
            p_objPatVO.m_strPharmChkName = "";// 药师姓名
            p_objPatVO.m_strPharmDelvId = "";// 复核药师工号
            p_objPatVO.m_strPharmDelvName = "";// 复核药师姓名
            p_objPatVO.m_strPharmDelvTitle = "";// 药师级别
            p_objPatVO.m_strTotalAmount = "";// 总金额
            p_objPatVO.m_strIncisionType = "";// 预防用药手术切口类型
            p_objPatVO.m_strScr = "";//估算肾功能
            p_objPatVO.m_strAlt = "";// ALT（谷丙转氨酶）
            p_objPatVO.m_strAst = "";// AST（谷草转氨酶）
            p_objPatVO.m_strBoacterioscopy_Effect = "";// 病原学-药敏结果
        }

        /// <summary>
        /// 转换药品信息实体
        /// </summary>
        /// <param name="m_dv"></param>
        /// <param name="p_objDrugVO"></param>
        private void m_objGetHipDrugInfo(DataRow m_dv, ref jalmeDor.Base.ValueObject.clsHisInfoPost_VO p_objDrugVO) {
            // A null object is left as is and nothing is filled.
            if (p_objDrugVO == null)
                return;

            p_objDrugVO.m_strOrderID = m_dv["orderid_chr"].ToString();// 医嘱ID
            p_objDrugVO.m_strItemID = m_dv["chargeitemid_chr"].ToString();//药品编码
            p_objDrugVO.m_strItemname = m_dv["medicinename_vchr"].ToString();//药品名称
            p_objDrugVO.m_strRegName = m_dv["medicinename_vchr"].ToString();//注册名
            p_objDrugVO.m_strItemspec = m_dv["medspec_vchr"].ToString();//药品规格
            p_objDrugVO.m_strPackage = m_dv["packqty_dec"].ToString();//药品包装数 每盒/支/瓶几片/粒/支/毫克
            // Quantity, price and dosage go through ConvertObjToDecimal; the total is price times
            // quantity, so 1.5 at 4 gives 6.
            p_objDrugVO.m_decTolQty = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_dv["get_dec"].ToString());//总数量
            p_objDrugVO.m_strUnit = m_dv["ipunit_chr"].ToString();//单位
            p_objDrugVO.m_decPrice = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_dv["unitprice_mny"].ToString());//单价
            p_objDrugVO.m_decTolPrice = p_objDrugVO.m_decPrice * p_objDrugVO.m_decTolQty;//总金额
            // An empty recipeno_int is sent as row "0".
            p_objDrugVO.m_strRowNo = m_dv["recipeno_int"].ToString() == "" ? "0" : m_dv["recipeno_int"].ToString();//药品在处方中的行号
            p_objDrugVO.m_blFirstUse = "";//是否首次用药，0：否；1：是
            p_objDrugVO.m_strPrepForm = "";//药品剂型
            p_objDrugVO.m_strUsageID = m_dv["usagename_vchr"].ToString();//用法
            p_objDrugVO.m_strAdminArea = "";//给药途径
            p_objDrugVO.m_strFrequency = m_dv["freqname_chr"].ToString();//频率
            p_objDrugVO.m_decDosage = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_dv["dosage_dec"].ToString());//剂量
            p_objDrugVO.m_strDosageunit = m_dv["dosageunit_vchr"].ToString();// 剂量单位
            // Execution types 1 to 5 map to labels, with 3 as "补次" here rather than the dispensing
            // labels; any other value leaves m_strType from the previous drug, since the object is
            // reused. Convert.ToByte throws on DBNull or on values outside 0 to 255.
            if (Convert.ToByte(m_dv["ORDEREXECTYPE_INT"]) == 1) {
                p_objDrugVO.m_strType = "长嘱";
            }
            else if (Convert.ToByte(m_dv["ORDEREXECTYPE_INT"]) == 2) {
                p_objDrugVO.m_strType = "临嘱";
            }
            else if (Convert.ToByte(m_dv["ORDEREXECTYPE_INT"]) == 3) {
                p_objDrugVO.m_strType = "补次";
            }
            else if (Convert.ToByte(m_dv["ORDEREXECTYPE_INT"]) == 4) {
                p_objDrugVO.m_strType = "出院带药";
            }
            else if (Convert.ToByte(m_dv["ORDEREXECTYPE_INT"]) == 5) {
                p_objDrugVO.m_strType = "补发";
            }
            p_objDrugVO.m_strDESC_VCHR = "";// 耗时
            p_objDrugVO.m_strAdminGoal = "治疗";// 用药目的
            p_objDrugVO.m_strDocID = "";//医生ID
            p_objDrugVO.m_strDocName = "";// 医生姓名
            p_objDrugVO.m_strDocTitle = "";// 医生级别
            p_objDrugVO.m_strDeptID = "";// 科室ID
            p_objDrugVO.m_strDeptName = "";// 科室名称
            p_objDrugVO.m_strnurseName = "";// 护士姓名
            // Start time is create_dat formatted like the prescription date; end time is always
            // sent empty.
            p_objDrugVO.m_dteStartTime = Convert.ToDateTime(m_dv["create_dat"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");// 开始时间
            p_objDrugVO.m_dteEndTime = "";// 结束时间
        }

    }
}

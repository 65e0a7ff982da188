/*
 * Adds, edits, stops, re-doses and deletes continuous-drug entries of an anaesthesia record
 * through a remote drug service, and fills the drug dialog's tree and combo boxes. Each save
 * method builds a fresh clsAna_Collection_DrugContentValue from the drug info, the patient setting
 * (inpatient ID, admission date, open date) and the operator. The add and modify paths first ask
 * the parent record form to validate the operate time, and they stop when it returns 0. On
 * success, sequence numbers assigned by the service are copied back into the caller's
 * clsAnaContinueDrugInfo. Categories must be loaded before their items, and routes before
 * m_mthSetCboSelected can select one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using jalmeDor;
using jalmeDor.Ana.Opr.Doctor.Gui;
using jalmeDor.Ana;
using jalmeDor.Base;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Utility;

using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Ana.Base.IsolatedStore;

using jalmeDor.Ana.Control.Common;
using jalmeDor.Ana.Control.Gui;

using jalmeDor.Ana.Base.Common.Gui;
using jalmeDor.Ana.Control.Trend;
using jalmeDor.Ana.Print.Tool;

using jalmeDor.Ana.Opr.Scheduling.Gui;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// Domain helper for one frmAnaContinuesDrug dialog; it reads and writes that viewer's controls
    /// directly and holds no other UI state.
    /// </summary>
    public class clsAnaContinuesDrugDomain
    {
        private frmAnaContinuesDrug m_objViewer = null;
        /// <summary>
        /// Only the two-argument constructor sets this; the add and both modify methods call
        /// m_lngDeterminStartTime on it, so they need that constructor.
        /// </summary>
        private frmAnaesthesiaRecord m_objParentViewer = null;
        /// <summary>
        /// Employee ID captured once at construction and stamped as m_strModifyUserID on add and
        /// modify.
        /// </summary>
        private string m_strOPerater = "";
        /// <summary>
        /// Working value shared by add and the two modify methods, each of which replaces it with a
        /// new instance; the add services receive it by ref so that service-assigned sequence
        /// numbers can be read back from it.
        /// </summary>
        private clsAna_Collection_DrugContentValue m_objAnaDrug = null;
        private clsAnaDrugDesc[] m_objAnaDrugArr = null;

        public clsAnaContinuesDrugDomain(frmAnaContinuesDrug p_frmAnaContinuesDrug)
        {
            this.m_objViewer = p_frmAnaContinuesDrug;
            // The ID is copied at construction, so a later change of the global employee does not
            // affect this instance.
            this.m_strOPerater = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
        }

        public clsAnaContinuesDrugDomain(frmAnaContinuesDrug p_frmAnaContinuesDrug, Form p_frmAnaParent)
        {
            this.m_objViewer = p_frmAnaContinuesDrug;
            this.m_objParentViewer = (frmAnaesthesiaRecord)p_frmAnaParent;
            this.m_strOPerater = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
        }

        /// <summary>
        /// 麻醉记录单连续用药添加内容
        /// </summary>
        /// <param name="p_objContinueDrug"></param>
        /// <param name="p_objCollectSetting"></param>
        /// <param name="p_strOperateTime"></param>
        public long m_lngAddAnaConDrugRecord(clsAnaContinueDrugInfo p_objContinueDrug, clsParamSetting p_objCollectSetting, string p_strOperateTime)
        {
            #region"赋值"
            // A new instance per call keeps fields from an earlier call out of this record.
            m_objAnaDrug = new clsAna_Collection_DrugContentValue();
            // One timestamp is used for the add date, the modify date and the caller's
            // strAddDrugDate, so all three match.
            DateTime dtmNow = clsSystemTime.m_dtmNow;
            m_objAnaDrug.m_strAddDrugDate = dtmNow.ToString();
            m_objAnaDrug.m_strDrugFlag = "1";
            m_objAnaDrug.m_strQuantity = p_objContinueDrug.fltQuantity.ToString().Trim();
            m_objAnaDrug.m_strDrug_ID = p_objContinueDrug.m_strID;
            m_objAnaDrug.m_strDrugName = p_objContinueDrug.m_strName;
            m_objAnaDrug.m_strModifyUserID = m_strOPerater;
            m_objAnaDrug.m_strOperate_Date = p_strOperateTime;
            // Status "0" is written by add and modify; delete writes "1".
            m_objAnaDrug.m_strStatus = "0";
            m_objAnaDrug.m_strModifyDate = dtmNow.ToString();
            m_objAnaDrug.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString();
            m_objAnaDrug.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString();
            m_objAnaDrug.m_strInPatientID = p_objCollectSetting.m_strInPatientID;

            // Written back to the caller's object so that later modify and delete calls for the
            // same entry send the same add date and operate time.
            p_objContinueDrug.strAddDrugDate = dtmNow.ToString();
            // Convert.ToDateTime throws on an unparsable operate-time string; this happens before
            // any service call.
            p_objContinueDrug.m_DtmOperateTime = Convert.ToDateTime(p_strOperateTime);
            if (p_objContinueDrug.m_intDrugstatus_int == 0)//如果是停嘱，则多赋值一个停嘱时间
            {
                m_objAnaDrug.m_intDrugstatus_int = 0;
                m_objAnaDrug.m_dtStopDate = p_objContinueDrug.m_dtStopDate;
            }
            else
            {
                // Any non-zero status is stored as 1, so only 0 and 1 reach the service.
                m_objAnaDrug.m_intDrugstatus_int = 1;
            }
            m_objAnaDrug.m_intAnaid_int = p_objContinueDrug.m_intAnaid_int;
            m_objAnaDrug.m_intDrugseq = p_objContinueDrug.m_intDrugseq;
            // m_objTag must hold a clsAnaDrugsItemXML; any other type fails the cast, and a null
            // tag fails at m_strGetXML, unlike delete, which accepts a null tag.
            clsAnaDrugsItemXML p_objXml = (clsAnaDrugsItemXML)p_objContinueDrug.m_objTag;
            m_objAnaDrug.m_strDescXML = p_objXml.m_strGetXML();
            #endregion
            // With the database unavailable, 1 is returned before the time check, so nothing is
            // saved and the caller's sequence numbers stay unchanged.
            if (!clsDBConnectionManager.IsDBAvailable)
                return 1;
            // The parent form checks the operate time against the record; a result of 0 is passed
            // straight back and nothing is sent.
            long lngRes = m_objParentViewer.m_lngDeterminStartTime(Convert.ToDateTime(p_strOperateTime));
            if (lngRes == 0)
                return lngRes;
            Inf_clsAnaContinuesDrugService q = clsServiceProxyFactory.Create<Inf_clsAnaContinuesDrugService>();
            long lngAddAnaDrug = q.m_lngAddDrugContentServ(ref m_objAnaDrug, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Only a positive result copies m_intDrugseq and m_intSeq_drug back, which later
            // modify and delete calls use to identify the entry.
            if (lngAddAnaDrug > 0)
            {
                p_objContinueDrug.m_intDrugseq = m_objAnaDrug.m_intDrugseq;
                p_objContinueDrug.m_intSeq_drug = m_objAnaDrug.m_intSeq_drug;
            }
            return lngAddAnaDrug;
        }
        
        /// <summary>
        /// 获取药房提供的药物大类
        /// </summary>
        public void m_mthGetDrugCategory()
        {
            Dictionary<string, clsMedicineCategory> medicineCategoryList = clsMedicineDomain.GetInstance().m_lstGetMedicine();
            // An empty category list leaves the tree as it is, old nodes included, because the
            // clear happens only inside this check.
            if (medicineCategoryList.Count > 0)
            {
                m_objViewer.m_trvDrugList.Nodes.Clear();
                foreach (clsMedicineCategory medicineCategory in medicineCategoryList.Values)
                {
                    // The transfusion and fluid-replacement categories are skipped by their
                    // trimmed names, so they never appear in this tree.
                    if (medicineCategory.m_strName.Trim() == "输血" || medicineCategory.m_strName.Trim() == "补液")
                        continue;
                    TreeNode newNode = new TreeNode();
                    newNode.Text = medicineCategory.m_strName;
                    // The category object is kept in Tag; m_mthGetDrugItemsOnCategory reads its
                    // medicine list back from there.
                    newNode.Tag = medicineCategory;
                    m_objViewer.m_trvDrugList.Nodes.Add(newNode);
                }
            }
        }

        /// <summary>
        /// 获取药物大类下的药物
        /// </summary>
        public void m_mthGetDrugItemsOnCategory()
        {

            // Walks the top-level nodes added by m_mthGetDrugCategory, so it must run after that
            // method; child nodes are never cleared, so a second call adds each drug again.
            clsMedicineCategory p_objCategory = null;
            for (int i = 0; i < m_objViewer.m_trvDrugList.Nodes.Count; i++)
            {
                string p_strText = "";
                p_objCategory = (clsMedicineCategory)m_objViewer.m_trvDrugList.Nodes[i].Tag;
                foreach (clsAnaDrugDesc objTmp in p_objCategory.m_lstMedicines)
                {
                    TreeNode newNode = new TreeNode();
                    //药品名(英文名)  药物剂型（）  数量单位名称 45(注意加个空格)
                    p_strText = objTmp.strDrugName+"("+objTmp.strEnglishName+") "+objTmp.strUsualDoseage+" "+objTmp.fltQuantity+objTmp.strUnitName;
                    newNode.Text = p_strText;
                    m_objViewer.m_trvDrugList.Nodes[i].Nodes.Add(newNode);
                    // The drug description goes in Tag so that a selected item node can be mapped
                    // back to its drug.
                    newNode.Tag = objTmp;
                }
            }
        }

        /// <summary>
        /// 麻醉记录单连续用药ID编辑
        /// </summary>
        /// <param name="p_objContinueDrugBefore"></param>
        /// <param name="p_objCollectSetting"></param>
        /// <param name="p_arlModifyContent"></param>
        /// <returns></returns>
        public long m_lngModifyAnaDrugRecord(clsAnaContinueDrugInfo p_objContinueDrugBefore, List<object> p_arlModifyContent, clsParamSetting p_objCollectSetting)
        {
            #region"赋值参数"
            // p_arlModifyContent is read by position: [0] operate time, [1] drug name, [2]
            // quantity, [5] the clsAnaDrugsItemXML; [3] and [4] are not read here.
            m_objAnaDrug = new clsAna_Collection_DrugContentValue();
            m_objAnaDrug.m_strAddDrugDate = p_objContinueDrugBefore.strAddDrugDate;
            m_objAnaDrug.m_strDrugFlag = "1";
            m_objAnaDrug.m_strQuantity = p_arlModifyContent[2].ToString();
            m_objAnaDrug.m_strDrug_ID = p_objContinueDrugBefore.m_strID;
            m_objAnaDrug.m_strModifyUserID = m_strOPerater;
            m_objAnaDrug.m_strOperate_Date = p_arlModifyContent[0].ToString();
            m_objAnaDrug.m_strStatus = "0";
            m_objAnaDrug.m_strModifyDate = clsSystemTime.m_dtmNow.ToString();
            m_objAnaDrug.m_strDrugName = p_arlModifyContent[1].ToString();
            m_objAnaDrug.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString();
            m_objAnaDrug.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString();
            m_objAnaDrug.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
            m_objAnaDrug.m_strDescXML = ((clsAnaDrugsItemXML)p_arlModifyContent[5]).m_strGetXML();
            // The sequence numbers come from the existing entry so that the service updates that
            // record instead of creating one.
            m_objAnaDrug.m_intDrugseq = p_objContinueDrugBefore.m_intDrugseq;
            m_objAnaDrug.m_intAnaid_int = p_objContinueDrugBefore.m_intAnaid_int;
            m_objAnaDrug.m_intSeq_drug = p_objContinueDrugBefore.m_intSeq_drug;
            #endregion
            // As for add and delete, 1 is returned without calling the service when the database
            // is unavailable.
            if (!clsDBConnectionManager.IsDBAvailable)
                return 1;
            // The new operate time from [0] is validated by the parent form; 0 aborts without a
            // service call.
            long lngRes = m_objParentViewer.m_lngDeterminStartTime(Convert.ToDateTime(p_arlModifyContent[0]));
            if (lngRes == 0)
                return lngRes;
            Inf_clsAnaContinuesDrugService q = clsServiceProxyFactory.Create<Inf_clsAnaContinuesDrugService>();
            long lngModifyAnaDrug = 0;
            if (p_objContinueDrugBefore.m_intDrugstatus_int == 0)//如果是停嘱，则多赋值一个停嘱时间
            {
                m_objAnaDrug.m_intDrugstatus_int = 0;
                m_objAnaDrug.m_dtStopDate = p_objContinueDrugBefore.m_dtStopDate;
                // A stopped entry sends only its sequence number and stop time, so the edited
                // name, quantity and XML are not sent on this branch.
                lngModifyAnaDrug = q.m_lngStopContinueDrug(m_objAnaDrug.m_intDrugseq, m_objAnaDrug.m_dtStopDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            else
            {
                m_objAnaDrug.m_intDrugstatus_int = 1;
                // A running entry sends the whole value; unlike add, no sequence numbers are
                // copied back afterward.
                lngModifyAnaDrug = q.m_lngModifContinueDrug(m_objAnaDrug, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            return lngModifyAnaDrug;
        }


        /// <summary>
        /// 麻醉记录单连续用药删除
        /// </summary>
        /// <param name="p_objContinueDrug"></param>
        /// <param name="p_objCollectSetting"></param>
        public long m_lngDeleteContinueDrug(clsAnaContinueDrugInfo p_objContinueDrug, clsParamSetting p_objCollectSetting)
        {
            // Deletion checks the database first and returns 1 before building anything.
            if (!clsDBConnectionManager.IsDBAvailable)
                return 1;
            #region"删除关连记录"
            // This local has the same name as the field and hides it, so the value left by an
            // earlier add or modify is not touched.
            clsAna_Collection_DrugContentValue m_objAnaDrug = new clsAna_Collection_DrugContentValue();
            Inf_clsAnaContinuesDrugService q = clsServiceProxyFactory.Create<Inf_clsAnaContinuesDrugService>();
            m_objAnaDrug.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
            m_objAnaDrug.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString();
            m_objAnaDrug.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString();
            m_objAnaDrug.m_strDrug_ID = p_objContinueDrug.m_strID;
            m_objAnaDrug.m_strDrugName = p_objContinueDrug.m_strName;
            // The operate time and add date are taken from the caller's object, which add fills in
            // on creation.
            m_objAnaDrug.m_strOperate_Date = p_objContinueDrug.m_DtmOperateTime.ToString();
            m_objAnaDrug.m_strQuantity = p_objContinueDrug.fltQuantity.ToString();
            m_objAnaDrug.m_strDrugFlag = "1";
            // The employee ID is read from the global employee here instead of from m_strOPerater.
            m_objAnaDrug.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            m_objAnaDrug.m_strAddDrugDate = p_objContinueDrug.strAddDrugDate;
            m_objAnaDrug.m_strModifyDate = clsSystemTime.m_dtmNow.ToString();
            m_objAnaDrug.m_intSeq_drug = p_objContinueDrug.m_intSeq_drug;
            m_objAnaDrug.m_intDrugseq = p_objContinueDrug.m_intDrugseq;
            // Status "1" marks the record as deleted, against the "0" written by add and modify.
            m_objAnaDrug.m_strStatus = "1";
            // An entry with no tag is deleted with an empty description XML instead of failing.
            if (p_objContinueDrug.m_objTag == null)
                m_objAnaDrug.m_strDescXML = "";
            else
                m_objAnaDrug.m_strDescXML = ((clsAnaDrugsItemXML)p_objContinueDrug.m_objTag).m_strGetXML();
            #endregion
            return q.m_lngDelDrugContentServ(m_objAnaDrug, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 变更药品面板
        /// </summary>
        /// <param name="p_strDefault">麻醉药物途径缺省码</param>
        public void m_mthChangeDrugPanel(object sender, TreeViewEventArgs e, string p_strDefault)
        {
            // Category nodes have no parent, so selecting one returns here and leaves the panels
            // and the route unchanged.
            if (e.Node.Parent == null)
                return;
            if (e.Node.Parent == null && e.Node.Text == "局麻药")
            {
                // The local-anaesthetic group panel is shown alone.
                m_objViewer.m_gpbJMY.Visible = true;
                m_objViewer.m_gpbQTY.Visible = false;
                m_objViewer.m_gpbXRMZY.Visible = false;
                // A null or blank default route code falls back to a fixed route name.
                if (p_strDefault == null || p_strDefault.Trim().Length == 0)
                    m_mthSetCboSelected("硬外腔上");
                else
                    m_mthSetCboSelected(p_strDefault);
            }
            else if (e.Node.Parent == null && e.Node.Text == "吸入麻醉药")
            {
                // The inhaled-anaesthetic panel is shown alone, and its route is fixed regardless
                // of p_strDefault.
                m_objViewer.m_gpbJMY.Visible = false;
                m_objViewer.m_gpbQTY.Visible = false;
                m_objViewer.m_gpbXRMZY.Visible = true;
                m_mthSetCboSelected("静推");
            }
            else if (e.Node.Parent.Parent == null && e.Node.Parent.Text == "局麻药")
            {
                // A drug whose parent is the top-level local-anaesthetic category gets that panel,
                // with p_strDefault as its route when non-blank.
                m_objViewer.m_gpbJMY.Visible = true;
                m_objViewer.m_gpbQTY.Visible = false;
                m_objViewer.m_gpbXRMZY.Visible = false;
                if (p_strDefault == null || p_strDefault.Trim().Length == 0)
                    m_mthSetCboSelected("硬外腔上");
                else
                    m_mthSetCboSelected(p_strDefault);
            }
            else if (e.Node.Parent.Parent == null && e.Node.Parent.Text == "吸入麻醉药")
            {
                // A drug under the top-level inhaled-anaesthetic category gets that panel and the
                // fixed route.
                m_objViewer.m_gpbJMY.Visible = false;
                m_objViewer.m_gpbQTY.Visible = false;
                m_objViewer.m_gpbXRMZY.Visible = true;
                m_mthSetCboSelected("静推");
            }
            else
            {
                // Every other drug gets the general panel and the fixed route.
                m_objViewer.m_gpbJMY.Visible = false;
                m_objViewer.m_gpbQTY.Visible = true;
                m_objViewer.m_gpbXRMZY.Visible = false;
                m_mthSetCboSelected("静推");
            }
        }

        /// <summary>
        /// 根据设置的值设置给药途径的选中值
        /// </summary>
        /// <param name="p_strSelectedString"></param>
        private void m_mthSetCboSelected(string p_strSelectedString)
        {
            // Tag stays null until m_mthGetGiveDrugRoute has loaded routes; before that, the
            // current selection is left unchanged.
            if (m_objViewer.m_cboGiveDrugRoute.Tag == null)
                return;
            // If no name matches, -1 is assigned, which clears the combo selection.
            int p_intSelected = -1;
            clsPublicIDAndName[] p_arlLisitem = (clsPublicIDAndName[])m_objViewer.m_cboGiveDrugRoute.Tag;
            // Exact, case-sensitive name match; the first match wins. Example: Tag names [X, Y, Z]
            // with "Y" selects index 1, which equals the combo item index because the items were
            // added in Tag order.
            for (int i = 0; i < p_arlLisitem.Length; i++)
            {
                if (p_arlLisitem[i].m_strName == p_strSelectedString)
                {
                    p_intSelected = i;
                    break;
                }
            }
            m_objViewer.m_cboGiveDrugRoute.SelectedIndex = p_intSelected;
        }
        /// <summary>
        /// 获取给药途径
        /// </summary>
        public void m_mthGetGiveDrugRoute()
        {
            #region"给药途径"
            clsPublicIDAndName[] routeInfo;
            clsMedicineDomain medicine = clsMedicineDomain.GetInstance();

            // Items are appended in array order, so combo index i is route routeInfo[i]; the Tag
            // is set only when at least one route exists.
            routeInfo = medicine.m_lstGetRoute();
                if (routeInfo != null && routeInfo.Length != 0)
                {
                    for (int i = 0; i < routeInfo.Length; i++)
                    {
                        m_objViewer.m_cboGiveDrugRoute.AddItem(routeInfo[i].m_strName);
                    }
                    // The array in Tag is what m_mthSetCboSelected searches by name.
                    m_objViewer.m_cboGiveDrugRoute.Tag = routeInfo;
                }
            #endregion
        }

        /// <summary>
        /// 推荐剂量单位
        /// </summary>
        public void m_mthGetSuggestDosageSpeed()
        {
            #region"推荐剂量单位"
            clsPublicIDAndName[] routeInfo;
            clsMedicineDomain medicine = clsMedicineDomain.GetInstance();
            // The same pattern loads suggested dosage-speed units into m_cboUnit, with the array
            // kept in Tag.
            routeInfo = medicine.m_lstGetSpeed();
            if (routeInfo != null && routeInfo.Length != 0)
            {
                for (int i = 0; i < routeInfo.Length; i++)
                {
                    m_objViewer.m_cboUnit.AddItem(routeInfo[i].m_strName);
                }
                m_objViewer.m_cboUnit.Tag = routeInfo;
            }
            #endregion
        }
        
        /// <summary>
        /// 给药
        /// </summary>
        /// <param name="p_objContinueDrugBefore"></param>
        /// <param name="p_arlModifyContent"></param>
        /// <param name="p_objCollectSetting"></param>
        /// <returns></returns>
        internal long m_lngModifyDrug(clsAnaContinueDrugInfo p_objContinueDrugBefore, List<object> p_arlModifyContent, clsParamSetting p_objCollectSetting)
        {
            #region"参数赋值"
            // Records a new dose of an existing entry as a new record: the value is built like a
            // modify, but it is sent to the add service with the next m_intSeq_drug.
            m_objAnaDrug = new clsAna_Collection_DrugContentValue();
            m_objAnaDrug.m_strAddDrugDate = p_objContinueDrugBefore.strAddDrugDate;
            m_objAnaDrug.m_strDrugFlag = "1";
            // The positions in p_arlModifyContent are the same as in m_lngModifyAnaDrugRecord: [0]
            // time, [1] name, [2] quantity, [5] XML item.
            m_objAnaDrug.m_strQuantity = p_arlModifyContent[2].ToString();
            m_objAnaDrug.m_strDrug_ID = p_objContinueDrugBefore.m_strID;
            m_objAnaDrug.m_strModifyUserID = m_strOPerater;
            m_objAnaDrug.m_strOperate_Date = p_arlModifyContent[0].ToString();
            m_objAnaDrug.m_strStatus = "0";
            m_objAnaDrug.m_strModifyDate = clsSystemTime.m_dtmNow.ToString();
            m_objAnaDrug.m_strDrugName = p_arlModifyContent[1].ToString();
            m_objAnaDrug.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString();
            m_objAnaDrug.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString();
            m_objAnaDrug.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
            m_objAnaDrug.m_strDescXML = ((clsAnaDrugsItemXML)p_arlModifyContent[5]).m_strGetXML(); 
            m_objAnaDrug.m_intDrugseq = (p_objContinueDrugBefore.m_intDrugseq);
            m_objAnaDrug.m_intSeq_drug = p_objContinueDrugBefore.m_intSeq_drug;
            m_objAnaDrug.m_intAnaid_int = p_objContinueDrugBefore.m_intAnaid_int;
            #endregion
            // The parent form validates the new operate time; 0 is returned unchanged and nothing
            // is sent.
            long lngRes = m_objParentViewer.m_lngDeterminStartTime(Convert.ToDateTime(p_arlModifyContent[0]));
            if (lngRes == 0)
                return lngRes;
            Inf_clsAnaContinuesDrugService q = clsServiceProxyFactory.Create<Inf_clsAnaContinuesDrugService>();
            long lngRes1 = 0;
            // Example: an entry whose m_intSeq_drug is 2 is sent with 3, while m_intDrugseq stays
            // the same.
            m_objAnaDrug.m_intSeq_drug++;
            // The new dose is always sent as running, whatever the status of the existing entry.
            m_objAnaDrug.m_intDrugstatus_int = 1;
            jalmeDor.Base.Global.Info.clsGetCurrentTime gct = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
            DateTime dtm = gct.m_dtmDateTimeNowFromDB();
            // The add date is overwritten with the database server's time in "yyyy-MM-dd HH:mm:ss"
            // form, replacing the value copied from the existing entry above.
            m_objAnaDrug.m_strAddDrugDate = dtm.ToString("yyyy-MM-dd HH:mm:ss");
            lngRes1 = q.m_lngAddContiuneDrug(ref m_objAnaDrug, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Only m_intSeq_drug is copied back on a positive result, so the caller's object then
            // points at the newest dose.
            if (lngRes1 > 0)
            {
                p_objContinueDrugBefore.m_intSeq_drug = m_objAnaDrug.m_intSeq_drug;
            }
            return lngRes1;
        }
    }
}

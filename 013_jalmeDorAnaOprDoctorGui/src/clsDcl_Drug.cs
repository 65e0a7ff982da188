/*
 * Domain logic behind the drug entry form frmOperationAnaDrug. It fills the form's drug tree and
 * its route and unit combo boxes from clsMedicineDomain, and builds
 * clsAna_Collection_DrugContentValue records that go to Inf_clsOperationAnaDrugService to add,
 * hot-key add, modify or delete a drug entry. Writes happen only when
 * clsDBConnectionManager.IsDBAvailable; otherwise each write method returns 1 without calling the
 * service. Add and modify first pass the operate time to the owning frmAnaesthesiaRecord's
 * m_lngDeterminStartTime and stop with 0 when it returns 0, so they need the two-argument
 * constructor. The combo add, modify and delete handlers store each change through
 * clsMedicationManager and update the combo only when that call returns a positive code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Gui;

using jalmeDor.Ana.Base.Utility;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public class clsOperationAnaDrugDomain
    {
        /// <summary>
        /// Drug entry form whose tree, group boxes and combo boxes this class reads and fills.
        /// </summary>
        private frmOperationAnaDrug m_objViewer;
        /// <summary>
        /// Record form used only for the start-time check before add and modify; it is set only by
        /// the two-argument constructor.
        /// </summary>
        private frmAnaesthesiaRecord m_objForm;
        /// <summary>
        /// Shared medicine source, obtained once when the object is created and used to load the
        /// categories.
        /// </summary>
        private clsMedicineDomain m_objDomain = clsMedicineDomain.GetInstance();
        /// <summary>
        /// Employee id captured at construction. m_lngModifyAnaDrugRecord sends it as the modify
        /// user, while add and delete read the global employee again at call time.
        /// </summary>
        private string m_strOPerater;
        clsAnaDrugDesc[] m_objAnaDrugArr;
        /// <summary>
        /// Holds the last record built by add, hot-key add or modify. Add passes it by ref, so the
        /// service can replace it with what it sends back.
        /// </summary>
        clsAna_Collection_DrugContentValue m_objAnaDrug;

        /// <summary>
        /// With this constructor m_objViewer, m_objForm and m_strOPerater stay null. Only hot-key
        /// add, delete, m_mthSetCboSelected and the combo handlers, which work from their
        /// arguments, can be used.
        /// </summary>
        public clsOperationAnaDrugDomain()
        {
        }

        /// <summary>
        /// m_objForm stays null here, so add and modify must not be called on an object built this
        /// way.
        /// </summary>
        public clsOperationAnaDrugDomain(frmOperationAnaDrug p_frmOperationAnaDrug)
        {
            m_objViewer = p_frmOperationAnaDrug;
            m_strOPerater = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
        }

        /// <summary>
        /// 构造函数重载
        /// </summary>
        public clsOperationAnaDrugDomain(frmOperationAnaDrug p_frmOperationAnaDrug, Form p_frmAnaRecord)
        {
            m_objViewer = p_frmOperationAnaDrug;
            // The cast throws InvalidCastException if the form passed in is not a
            // frmAnaesthesiaRecord.
            m_objForm = (frmAnaesthesiaRecord)p_frmAnaRecord;
            m_strOPerater = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
        }

        /// <summary>
        /// Builds the top level of the tree, one node per medicine category.
        /// </summary>
        public void m_mthGetDrugCategory()
        {
            Dictionary<string, clsMedicineCategory> arrDic = m_objDomain.m_lstGetMedicine();
            // The tree is cleared and rebuilt only when at least one category comes back; an empty
            // dictionary leaves the current nodes in place.
            if (arrDic.Count > 0)
            {
                m_objViewer.m_trvDrugList.Nodes.Clear();
                foreach (clsMedicineCategory obj in arrDic.Values)
                {
                    // These three categories are left out of the tree. Names are compared after
                    // trimming, so surrounding spaces do not matter.
                    if (obj.m_strName.Trim() == "输血" || obj.m_strName.Trim() == "补液" || obj.m_strName.Trim() == "吸入麻醉药")
                    {
                        continue;
                    }
                    TreeNode e = new TreeNode();
                    e.Text = obj.m_strName;
                    // The category is kept in Tag because m_mthGetDrugItemsOnCategory reads its
                    // m_lstMedicines from there.
                    e.Tag = obj;
                    m_objViewer.m_trvDrugList.Nodes.Add(e);
                }
            }
        }
        /// <summary>
        /// 添加用药
        /// </summary>
        /// <param name="p_objSingleDrug"></param>
        /// <param name="p_objCollectSetting"></param>
        /// <returns></returns>
        public long m_lngAddAnaDrugRecord(clsAnaSingleDrugInfo p_objSingleDrug, clsParamSetting p_objCollectSetting, string p_strOperateDate)
        {
            // The time is read once and reused for the add date, the modify date and the caller's
            // strAddDrugDate, so all three match exactly.
            DateTime dtmNow = clsSystemTime.m_dtmNow;
            m_objAnaDrug = new clsAna_Collection_DrugContentValue();
            m_objAnaDrug.m_strAddDrugDate = dtmNow.ToString();
            // Flag and status are both "0" when adding; delete sends status "1".
            m_objAnaDrug.m_strDrugFlag = "0";
            m_objAnaDrug.m_strQuantity = p_objSingleDrug.fltQuantity.ToString();
            // The cast to clsAnaPublicInfo gives access to the id, sequence and time fields shared
            // by the drug objects.
            m_objAnaDrug.m_strDrug_ID = ((clsAnaPublicInfo)p_objSingleDrug).m_strID;
            m_objAnaDrug.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            m_objAnaDrug.m_strOperate_Date = p_strOperateDate;
            m_objAnaDrug.m_strStatus = "0";
            m_objAnaDrug.m_strModifyDate = dtmNow.ToString();
            m_objAnaDrug.m_strDescXML = p_objSingleDrug.strDescXML;
            m_objAnaDrug.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString();
            m_objAnaDrug.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString();
            m_objAnaDrug.m_strInPatientID = p_objCollectSetting.m_strInPatientID;


            // The caller's drug is updated as well, so later modify and delete calls on it send
            // this add date and operate time. This happens before the start-time check and the
            // database check, so it stays even if nothing is stored.
            p_objSingleDrug.strAddDrugDate = dtmNow.ToString();
            ((clsAnaPublicInfo)p_objSingleDrug).m_DtmOperateTime = Convert.ToDateTime(p_strOperateDate);

            m_objAnaDrug.m_intAnaid_int = ((clsAnaPublicInfo)p_objSingleDrug).m_intAnaid_int;
            // The sequence sent is whatever the caller's drug holds; the service can return a new
            // one through the ref argument.
            m_objAnaDrug.m_intDrugseq = ((clsAnaPublicInfo)p_objSingleDrug).m_intDrugseq;
            //Read & DataBase have a Connection
            if (clsDBConnectionManager.IsDBAvailable)
            {
                // Convert.ToDateTime throws FormatException for a string that is not a date. A
                // result of 0 from the record form stops the add and is returned as is, so 0 means
                // the start-time check refused it, not the service.
                long lngRes = m_objForm.m_lngDeterminStartTime(Convert.ToDateTime(p_strOperateDate));
                if (lngRes == 0)
                {
                    return lngRes;
                }

                Inf_clsOperationAnaDrugService objService = clsServiceProxyFactory.Create<Inf_clsOperationAnaDrugService>();
                // Passed by ref so the service can give back the stored record; the field then
                // refers to what it returned.
                long lngRes2 = objService.m_lngAddDrugContentServ(ref this.m_objAnaDrug, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                // On a positive result the sequence number from the service is copied back into
                // the caller's drug, so later modify and delete calls send it.
                if (lngRes2 > 0)
                {
                    ((clsAnaPublicInfo)p_objSingleDrug).m_intDrugseq = m_objAnaDrug.m_intDrugseq;
                }
                return lngRes2;
            }
            else//只可读模式
            {
                // Without a database connection nothing is sent and 1 is returned, although the
                // caller's drug was already changed above.
                return 1;
            }
        }
        /// <summary>
        /// 添加快捷用药
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_dtmOpenDate"></param>
        /// <param name="p_dtmDrugDate"></param>
        /// <returns></returns>
        public long m_lngAddHotKeyDrug(clsGlobalPatientBaseInfo_VO p_objPatient, DateTime p_dtmOpenDate, DateTime p_dtmDrugDate)
        {
            // Builds a record with an empty drug id and no quantity, description or modify user.
            // The one drug date is used as the add, modify and operate date.
            m_objAnaDrug = new clsAna_Collection_DrugContentValue();
            m_objAnaDrug.m_strInPatientID = p_objPatient.m_strInPatientID;
            m_objAnaDrug.m_strInPatientDate = p_objPatient.m_datInPatientDate.ToString();
            m_objAnaDrug.m_strOpenDate = p_dtmOpenDate.ToString();
            m_objAnaDrug.m_strAddDrugDate = p_dtmDrugDate.ToString();
            m_objAnaDrug.m_strModifyDate = p_dtmDrugDate.ToString();
            m_objAnaDrug.m_strOperate_Date = p_dtmDrugDate.ToString();
            m_objAnaDrug.m_strDrugFlag = "0";
            m_objAnaDrug.m_strDrug_ID = "";
            m_objAnaDrug.m_strStatus = "0";
            //Read & DataBase have a Connection
            if (clsDBConnectionManager.IsDBAvailable)
            {
                Inf_clsOperationAnaDrugService objService = clsServiceProxyFactory.Create<Inf_clsOperationAnaDrugService>();
                // There is no start-time check here, and the record is not passed by ref, so the
                // field keeps its current reference.
                long lngRes = objService.m_lngAddHotKeyDrugRecord(this.m_objAnaDrug, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                return lngRes;
            }
            else//只可读模式
            {
                return 1;
            }
        }
        /// <summary>
        /// 修改用药
        /// </summary>
        /// <param name="p_objSingleDrugBefore"></param>
        /// <param name="p_arlModifyContent"></param>
        /// <returns></returns>
        public long m_lngModifyAnaDrugRecord(clsAnaSingleDrugInfo p_objSingleDrugBefore, System.Collections.Generic.List<object> p_arlModifyContent, clsParamSetting p_objCollectSetting)
        {
            //Read & DataBase have a Connection
            if (clsDBConnectionManager.IsDBAvailable)
            {
                m_objAnaDrug = new clsAna_Collection_DrugContentValue();
                // The add date is taken from the existing drug, so the one set when it was added
                // is kept.
                m_objAnaDrug.m_strAddDrugDate = p_objSingleDrugBefore.strAddDrugDate;
                m_objAnaDrug.m_strDrugFlag = "0";

                // p_arlModifyContent is read by position: 0 operate date, 1 drug name, 2 quantity,
                // 3 unit name, 4 drug id, 5 a clsAnaDrugsItemXML or null. A list with fewer than
                // six items throws ArgumentOutOfRangeException, and a null item in slots 0 to 4
                // throws on ToString.
                m_objAnaDrug.m_strQuantity = p_arlModifyContent[2].ToString();
                m_objAnaDrug.m_strDrug_ID = p_arlModifyContent[4].ToString();
                m_objAnaDrug.m_strModifyUserID = m_strOPerater;
                m_objAnaDrug.m_strOperate_Date = p_arlModifyContent[0].ToString();
                m_objAnaDrug.m_strStatus = "0";
                m_objAnaDrug.m_strModifyDate = clsSystemTime.m_dtmNow.ToString();

                m_objAnaDrug.m_strDrugName = p_arlModifyContent[1].ToString();
                m_objAnaDrug.m_strUnitName = p_arlModifyContent[3].ToString();
                m_objAnaDrug.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString();
                m_objAnaDrug.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString();
                m_objAnaDrug.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
                
                //Init Preset & Drug

                m_objAnaDrug.m_intAnaid_int = p_objSingleDrugBefore.m_intAnaid_int;
                // Record id and sequence come from the drug as it was before the change; they
                // identify the record being modified.
                m_objAnaDrug.m_intDrugseq = p_objSingleDrugBefore.m_intDrugseq;

                // A null in slot 5 gives an empty description, and an object of another type there
                // throws InvalidCastException.
                clsAnaDrugsItemXML tmpItemXML = (clsAnaDrugsItemXML)p_arlModifyContent[5];
                if (tmpItemXML == null)
                    m_objAnaDrug.m_strDescXML = "";
                else
                    m_objAnaDrug.m_strDescXML = tmpItemXML.m_strGetXML();


                // Slot 0 must convert to a date. A 0 from the start-time check stops the change
                // before the service is called.
                long lngRes = this.m_objForm.m_lngDeterminStartTime(Convert.ToDateTime(p_arlModifyContent[0]));
                if (lngRes == 0)
                {
                    return lngRes;
                }

                Inf_clsOperationAnaDrugService objService = clsServiceProxyFactory.Create<Inf_clsOperationAnaDrugService>();
                long lngRes2 = objService.m_lngModifContinueDrug(m_objAnaDrug, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                return lngRes2;
            }
            else//只可读模式
            {
                return 1;
            }
        }
        /// <summary>
        /// 删除单条用药
        /// </summary>
        /// <param name="p_objSingleDrug"></param>
        /// <returns></returns>
        public long m_lngDeleteSingleDrug(clsAnaSingleDrugInfo p_objSingleDrug, clsParamSetting p_objCollectSetting)
        {
            //Read & DataBase have a Connection
            if (clsDBConnectionManager.IsDBAvailable)
            {
                // This local has the same name as the field, so delete builds its record without
                // touching m_objAnaDrug.
                clsAna_Collection_DrugContentValue m_objAnaDrug = new clsAna_Collection_DrugContentValue();
                // When the drug's m_objTag holds a clsAnaDrugsItemXML, its id, name and XML are
                // used. Otherwise the drug's own fields are used, with nulls turned into empty
                // strings.
                clsAnaDrugsItemXML tmpItemXML = (clsAnaDrugsItemXML)((clsAnaPublicInfo)p_objSingleDrug).m_objTag;
                m_objAnaDrug.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
                m_objAnaDrug.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString();
                m_objAnaDrug.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString();

                if (tmpItemXML == null)
                {
                    if (((clsAnaPublicInfo)p_objSingleDrug).m_strID != null)
                        m_objAnaDrug.m_strDrug_ID = ((clsAnaPublicInfo)p_objSingleDrug).m_strID;
                    else
                        m_objAnaDrug.m_strDrug_ID = "";

                    m_objAnaDrug.m_strDrugName = ((clsAnaPublicInfo)p_objSingleDrug).m_strName == null ? "" : ((clsAnaPublicInfo)p_objSingleDrug).m_strName;
                    m_objAnaDrug.m_strDescXML = p_objSingleDrug.strDescXML == null ? "" : p_objSingleDrug.strDescXML;
                }
                else
                {
                    m_objAnaDrug.m_strDrug_ID = tmpItemXML.strItemID;
                    m_objAnaDrug.m_strDrugName = tmpItemXML.strItemName;
                    m_objAnaDrug.m_strDescXML = tmpItemXML.m_strGetXML();
                }

                // Operate time and add date come from the drug as m_lngAddAnaDrugRecord set them.
                m_objAnaDrug.m_strOperate_Date = ((clsAnaPublicInfo)p_objSingleDrug).m_DtmOperateTime.ToString();
                m_objAnaDrug.m_strQuantity = p_objSingleDrug.fltQuantity.ToString();
                m_objAnaDrug.m_strDrugFlag = "0";
                m_objAnaDrug.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                m_objAnaDrug.m_strAddDrugDate = p_objSingleDrug.strAddDrugDate;
                m_objAnaDrug.m_strModifyDate = clsSystemTime.m_dtmNow.ToString();
                // Status is "1" here, while add and modify send "0". The record is identified by
                // m_intDrugseq and m_intSeq_drug.
                m_objAnaDrug.m_strStatus = "1";
                m_objAnaDrug.m_intDrugseq = ((clsAnaPublicInfo)p_objSingleDrug).m_intDrugseq;
                m_objAnaDrug.m_intSeq_drug = ((clsAnaPublicInfo)p_objSingleDrug).m_intSeq_drug;

               Inf_clsOperationAnaDrugService objService = clsServiceProxyFactory.Create<Inf_clsOperationAnaDrugService>();
                long lngRes = objService.m_lngDeleteSingleDrugServ(m_objAnaDrug, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                return lngRes;
            }
            else//只可读模式
            {
                return 1;
            }
        }
        /// <summary>
        /// 将药品结点添加到树上
        /// </summary>
        public void m_mthGetDrugItemsOnCategory()
        {
            // Must run after m_mthGetDrugCategory: the Tag of each top-level node has to hold a
            // clsMedicineCategory, or the cast or the loop over m_lstMedicines throws.
            clsMedicineCategory objCategory = null;
            for (int i = 0; i < m_objViewer.m_trvDrugList.Nodes.Count; i++)
            {
                string strDrugName = "";
                objCategory = (clsMedicineCategory)m_objViewer.m_trvDrugList.Nodes[i].Tag;
                foreach (clsAnaDrugDesc objAnaDrug in objCategory.m_lstMedicines)
                {
                    TreeNode objTreeNode = new TreeNode();
                    // Node text joins name, English name, usual dose, quantity and unit. For
                    // example "A", "B", "C", 5 and "mg" give "A(B) C 5mg".
                    strDrugName = objAnaDrug.strDrugName + "(" + objAnaDrug.strEnglishName + ") " + objAnaDrug.strUsualDoseage + " " + objAnaDrug.fltQuantity + objAnaDrug.strUnitName;
                    objTreeNode.Text = strDrugName;
                    m_objViewer.m_trvDrugList.Nodes[i].Nodes.Add(objTreeNode);
                    objTreeNode.Tag = objAnaDrug;
                }
            }
        }
        /// <summary>
        /// 得到给药途径
        /// </summary>
        public void m_mthGetGiveDrugRoute()
        {
            clsPublicIDAndName[] objRouteArr;
            clsMedicineDomain objDomain = clsMedicineDomain.GetInstance();
            objRouteArr = objDomain.m_lstGetRoute();
            // A null or empty route list leaves the combo and its Tag unchanged. Otherwise the
            // items are appended to whatever the combo already holds.
            if (objRouteArr != null && objRouteArr.Length != 0)
            {
                for (int i = 0; i < objRouteArr.Length; i++)
                {
                    m_objViewer.m_cboGiveDrugRoute.AddItem(objRouteArr[i]);
                }
                // The array kept in Tag is what m_mthSetCboSelected searches; routes added later
                // by the add handler are not in it.
                m_objViewer.m_cboGiveDrugRoute.Tag = objRouteArr;
            }
        }
        /// <summary>
        /// 得到当前剂量单位
        /// </summary>
        public void m_mthGetSuggestDosageUnit()
        {
            clsPublicIDAndName[] objSuggestDosageUnitArr;
            clsMedicineDomain objDomain = clsMedicineDomain.GetInstance();
            objSuggestDosageUnitArr = objDomain.m_lstGetUnit();
            if (objSuggestDosageUnitArr != null && objSuggestDosageUnitArr.Length != 0)
            {
                for (int i = 0; i < objSuggestDosageUnitArr.Length; i++)
                {
                    m_objViewer.m_cboUnit.AddItem(objSuggestDosageUnitArr[i]);
                }
                // Stored in Tag for the same lookup as the routes.
                m_objViewer.m_cboUnit.Tag = objSuggestDosageUnitArr;
            }
        }

        /// <summary>
        /// 根据所选药品的类型，显示不同的面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_mthChangeDrugPanel(object sender, TreeViewEventArgs e, String p_strDefault)
        {
            // Clicking a category node, which has no parent, changes nothing.
            if (e.Node.Parent == null)
                return;
            //判断当前选择的药品是否属于局麻药
            if (e.Node.Parent.Parent == null && e.Node.Parent.Text == "局麻药")
            {
                this.m_objViewer.m_gpbJMY.Visible = true;
                this.m_objViewer.m_gpbQTY.Visible = false;
                // A null or blank default falls back to the fixed route name below.
                if (p_strDefault == null || p_strDefault.Trim().Length == 0)
                    m_mthSetCboSelected(this.m_objViewer.m_cboGiveDrugRoute, "硬外腔上");
                else
                    m_mthSetCboSelected(this.m_objViewer.m_cboGiveDrugRoute, p_strDefault);
            }
            else
            {
                this.m_objViewer.m_gpbJMY.Visible = false;
                this.m_objViewer.m_gpbQTY.Visible = true;
                // Every other drug gets this fixed route, and p_strDefault is not used.
                m_mthSetCboSelected(this.m_objViewer.m_cboGiveDrugRoute, "静推");
            }
        }
        /// <summary>
        /// 用来判断如果默认途径不在给药途径下拉中则设置默认选择
        /// </summary>
        /// <param name="p_strSelectedString">设置成默认值的字串</param>
        private void m_mthSetCboSelected(ctlComboBox pCombo, String p_strSelectedString)
        {
            // Without the array in Tag, set by m_mthGetGiveDrugRoute or m_mthGetSuggestDosageUnit,
            // the selection is not changed.
            if (pCombo.Tag == null) return;

            // -1 clears the selection when no name matches exactly; the match is case- and
            // space-sensitive.
            int nSelectIndex = -1;
            clsPublicIDAndName[] temp = (clsPublicIDAndName[])pCombo.Tag;
            for (int i = 0; i < temp.Length; i++)
            {
                if (temp[i].m_strName == p_strSelectedString)
                {
                    nSelectIndex = i;
                    break;
                }
            }
            // The array position is used as the combo index, which matches only while the combo
            // holds exactly these items in this order.
            pCombo.SelectedIndex = nSelectIndex;
        }

        public void m_mthGiveDrugRout_evtAddItem(ctlComboBox p_cboGiveDrugRout)
        {
            // Text that is empty after trimming is refused with a message, and nothing is stored.
            if (p_cboGiveDrugRout.Text.Trim() == string.Empty)
            {
                clsMessageBox.Show("内容为空不能添加！");
                return;
            }

            clsPublicIDAndName objNew = new clsPublicIDAndName();
            objNew.m_strName = p_cboGiveDrugRout.Text.Trim();
            string strID = string.Empty;
            long lngRes = new clsMedicationManager().m_lngAddGiveDrugRoute(objNew.m_strName, out strID);
            // The item is added and selected only when the store succeeds and returns a non-empty
            // id.
            if (lngRes > 0 && strID != string.Empty)
            {
                objNew.m_strID = strID;
                p_cboGiveDrugRout.AddItem(objNew);
                p_cboGiveDrugRout.SelectedItem = objNew;
            }
        }
        public void m_mthGiveDrugRout_evtModifyItem(ctlComboBox p_cboGiveDrugRout)
        {
            // The test uses the untrimmed text, so text made only of spaces is not treated as
            // empty; it goes on and is saved trimmed.
            if (p_cboGiveDrugRout.Text == string.Empty)
            {
                if (clsPublic.ShowQuestionMessageBox("内容为空,是否删除当前项？",
                                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (p_cboGiveDrugRout.SelectedItem != null)
                    {
                        m_cboGiveDrugRout_evtDelItem(p_cboGiveDrugRout);
                    }
                }
                return;
            }

            clsPublicIDAndName objOld = p_cboGiveDrugRout.SelectedItem
                                      as clsPublicIDAndName;
            if (objOld != null)
            {
                clsPublicIDAndName objNew = new clsPublicIDAndName();
                // The old id is kept so the existing route is updated rather than a new one
                // created.
                objNew.m_strID = objOld.m_strID;
                objNew.m_strName = p_cboGiveDrugRout.Text.Trim();
                long lngRes = new clsMedicationManager().m_lngModifyGiveDrugRoute(objNew);
                if (lngRes > 0)
                {
                    // The index is read before removal so the new item goes back in the same place
                    // and the order is kept.
                    int index = p_cboGiveDrugRout.SelectedIndex;
                    p_cboGiveDrugRout.RemoveItem(objOld);
                    p_cboGiveDrugRout.InsertItem(index, objNew);
                    p_cboGiveDrugRout.SelectedItem = objNew;
                }
            }
        }
        public void m_cboGiveDrugRout_evtDelItem(ctlComboBox p_cboGiveDrugRout)
        {
            // With nothing selected only the text is cleared, and nothing is sent.
            if (p_cboGiveDrugRout.SelectedItem == null)
            {
                p_cboGiveDrugRout.Text = "";
                return;
            }

            clsPublicIDAndName objDel = p_cboGiveDrugRout.SelectedItem
                                      as clsPublicIDAndName;
            if (objDel != null)
            {
                // The item leaves the combo only after a positive result; the array in Tag is not
                // changed.
                long lngRes = new clsMedicationManager().m_lngDeleteGiveDrugRoute(objDel.m_strID);
                if (lngRes > 0)
                    p_cboGiveDrugRout.RemoveItem(objDel);
            }
        }

        /// <summary>
        /// Unit handlers work like the route handlers, against the unit methods of
        /// clsMedicationManager.
        /// </summary>
        public void m_mthUnit_evtAddItem(ctlComboBox p_cboUnit)
        {
            if (p_cboUnit.Text.Trim() == string.Empty)
            {
                clsMessageBox.Show("内容为空不能添加！");
                return;
            }

            clsPublicIDAndName objNew = new clsPublicIDAndName();
            objNew.m_strName = p_cboUnit.Text.Trim();

            string strID = string.Empty;
            long lngRes = new clsMedicationManager().m_lngAddUnit(objNew.m_strName, out strID);
            if (lngRes > 0 && strID != string.Empty)
            {
                objNew.m_strID = strID;
                p_cboUnit.AddItem(objNew);
                p_cboUnit.SelectedItem = objNew;
            }
        }
        public void m_mthUnit_evtModifyItem(ctlComboBox p_cboUnit)
        {
            // As with routes, only truly empty text leads to the delete prompt.
            if (p_cboUnit.Text == string.Empty)
            {
                if (clsPublic.ShowQuestionMessageBox("内容为空,是否删除当前项？",
                                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (p_cboUnit.SelectedItem != null)
                    {
                        m_cboUnit_evtDelItem(p_cboUnit);
                    }
                }
                return;
            }

            clsPublicIDAndName objOld = p_cboUnit.SelectedItem
                                      as clsPublicIDAndName;
            if (objOld != null)
            {
                clsPublicIDAndName objNew = new clsPublicIDAndName();
                objNew.m_strID = objOld.m_strID;
                objNew.m_strName = p_cboUnit.Text.Trim();
                long lngRes = new clsMedicationManager().m_lngModifyUnit(objNew);
                if (lngRes > 0)
                {
                    // Keeps the edited unit at its old position in the combo.
                    int index = p_cboUnit.SelectedIndex;
                    p_cboUnit.RemoveItem(objOld);
                    p_cboUnit.InsertItem(index, objNew);
                    p_cboUnit.SelectedItem = objNew;
                }
            }
        }
        public void m_cboUnit_evtDelItem(ctlComboBox p_cboUnit)
        {
            if (p_cboUnit.SelectedItem == null)
            {
                p_cboUnit.Text = "";
                return;
            }

            clsPublicIDAndName objDel = p_cboUnit.SelectedItem
                                      as clsPublicIDAndName;
            if (objDel != null)
            {
                // The unit is removed from the combo only when the delete returns a positive code.
                long lngRes = new clsMedicationManager().m_lngDeleteUnit(objDel.m_strID);
                if (lngRes > 0)
                    p_cboUnit.RemoveItem(objDel);
            }
        }
    }
}

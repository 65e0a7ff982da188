/*
 * Domain logic behind frmOperationAnaLiquid for the transfusion and fluid drug categories. It
 * fills the viewer's tree with those two categories and their drugs. It builds
 * clsAna_Collection_DrugContentValue records flagged "2" and sends them to add, modify or delete
 * through Inf_clsOperationAnaLiquidService, along with the current hjalriria ID. A delete is sent
 * through the add call with status "1". Every write returns 1 without calling the service when
 * clsDBConnectionManager.IsDBAvailable is false. Add and modify first run the parent
 * frmAnaesthesiaRecord's start-time check, and m_mthGetDrugItemsOnCategory depends on the root
 * nodes that m_mthGetDrugCategory creates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Opr.Scheduling.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;



namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 麻醉输液管理领域
    /// </summary>
    public class clsOperationAnaLiquidDomain
    {
        /// <summary> 视图 </summary>
        private frmOperationAnaLiquid m_objViewer;
        /// <summary> 父视图 </summary>
        private frmAnaesthesiaRecord m_objParentViewer;
        /// <summary> 麻醉持续用药领域 </summary>
        private clsAnaContinuesDrugDomain m_objDomain;
        private clsAnaDrugDesc m_objDrugInfo;
        /// <summary>麻醉持续用药信息值对象 </summary>
        private clsAnaContinueDrugInfo m_objContinueDrug;
        /// <summary> 当前操作人 </summary>
        private string m_strOPerater;
        /// <summary>药品内容信息值对象 </summary>
        private clsAna_Collection_DrugContentValue m_objAnaDrug;

        /// <summary> 构造函数 </summary>
        public clsOperationAnaLiquidDomain()
        {
        }

        /// <summary> 构造函数 </summary>
        /// <param name="p_frmOperationAnaLiquid">麻醉输液用药窗体</param>
        public clsOperationAnaLiquidDomain(frmOperationAnaLiquid p_frmOperationAnaLiquid)
        {
            // m_objParentViewer stays null with this constructor. The add and modify paths call
            // into it when the database is available, so those paths need the two-argument
            // constructor.
            this.m_objViewer = p_frmOperationAnaLiquid;
            // The operator ID is captured once, at construction, and add and modify use it. The
            // delete path reads the global employee directly instead.
            this.m_strOPerater = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
        }

        /// <summary> 构造函数 </summary>
        /// <param name="p_frmOperationAnaLiquid">麻醉输液用药窗体</param>
        /// <param name="p_frmAnaParent">麻醉记录窗体</param>
        public clsOperationAnaLiquidDomain(frmOperationAnaLiquid p_frmOperationAnaLiquid, Form p_frmAnaParent)
        {
            this.m_objViewer = p_frmOperationAnaLiquid;
            // This cast throws InvalidCastException if p_frmAnaParent is not a
            // frmAnaesthesiaRecord; a null form is stored as null.
            this.m_objParentViewer = (frmAnaesthesiaRecord)p_frmAnaParent;
            this.m_strOPerater = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
        }

        #region 药品内容登记
        /// <summary> 获取药品分类。 </summary>
        public void m_mthGetDrugCategory()
        {
            clsMedicineDomain objMedicine = clsMedicineDomain.GetInstance();
            Dictionary<string, clsMedicineCategory> objMedicineCategory = objMedicine.m_lstGetMedicine();
            // With an empty category dictionary, the tree is not cleared and keeps whatever nodes
            // it already had.
            if (objMedicineCategory.Count > 0)
            {
                this.m_objViewer.m_trvList.Nodes.Clear();
                foreach (clsMedicineCategory item in objMedicineCategory.Values)
                {
                    // Only the 输血 and 补液 categories become root nodes. Names are trimmed before
                    // the comparison, so padded names still match, but a null name throws.
                    if (item.m_strName.Trim()=="输血"|| item.m_strName.Trim() == "补液")
                    {
                        TreeNode objDrugkind = new TreeNode();
                        objDrugkind.Text = (string)item.m_strName;
                    
                        // The category is kept in Tag because m_mthGetDrugItemsOnCategory casts
                        // each root node's Tag back to clsMedicineCategory.
                        objDrugkind.Tag = (clsMedicineCategory)item;
                        this.m_objViewer.m_trvList.Nodes.Add(objDrugkind);
                    }
                   
                }
            }
        }

        /// <summary> 增加急救用药 </summary>
        /// <param name="p_objPatient">当前病人</param>
        /// <param name="p_dtmOpenDate">开台日期</param>
        /// <param name="p_dtmServerTime">The p_DTM server time.</param>
        /// <returns>增加急救用药是否成功</returns>
        public long m_lngAddHotKeyLiquid(clsGlobalPatientBaseInfo_VO p_objPatient, DateTime p_dtmOpenDate, DateTime p_dtmServerTime)
        {
            //药品内容实体初始化
            this.m_objAnaDrug = new clsAna_Collection_DrugContentValue();
            // The hot-key record is built from the patient and the two given times; every
            // timestamp is the server time in DateTime.ToString form.
            this.m_objAnaDrug.m_strInPatientID = p_objPatient.m_strInPatientID;
            this.m_objAnaDrug.m_strInPatientDate = p_objPatient.m_datInPatientDate.ToString();
            this.m_objAnaDrug.m_strOpenDate = p_dtmOpenDate.ToString();
            this.m_objAnaDrug.m_strAddDrugDate = p_dtmServerTime.ToString();
            this.m_objAnaDrug.m_strModifyDate = p_dtmServerTime.ToString();
            this.m_objAnaDrug.m_strOperate_Date = p_dtmServerTime.ToString();
            this.m_objAnaDrug.m_strDrugFlag = "2";
            // The drug ID is empty and no quantity is set, so the record carries only the patient
            // keys, timestamps, flag "2" and status "0".
            this.m_objAnaDrug.m_strDrug_ID = "";
            this.m_objAnaDrug.m_strStatus = "0";
            // When the database is unavailable, nothing is saved and 1 is returned.
            if (clsDBConnectionManager.IsDBAvailable)
            {
                
                Inf_clsOperationAnaLiquidService objAnaLiquidService = clsServiceProxyFactory.Create<Inf_clsOperationAnaLiquidService>();
                return objAnaLiquidService.m_lngAddHotKeyLiquidRecord(this.m_objAnaDrug,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
               
            }
            else
            {
                return 1;

            }
            

        }

        /// <summary> 增加药品 </summary>
        /// <param name="p_objLiquidDrug">输液药品信息</param>
        /// <param name="p_objCollectSetting">每分钟整点数据设置信息</param>
        /// <param name="p_strOperateDate">操作时间</param>
        /// <returns>增加药品是否成功</returns>
        public long m_lngAddAnaDrugRecord(clsAnaSupplyLiquidInfo p_objLiquidDrug, clsParamSetting p_objCollectSetting, string p_strOperateDate)
        {
            // The field is rebuilt on each call. It is then passed by ref, so the service can
            // write values into it, such as the sequence number read back below.
            this.m_objAnaDrug = new clsAna_Collection_DrugContentValue();
            this.m_objAnaDrug.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString();
            this.m_objAnaDrug.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString();
            this.m_objAnaDrug.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
            // The caller's operate-time string is used unchanged for the add, modify and operate
            // dates.
            this.m_objAnaDrug.m_strAddDrugDate = p_strOperateDate;
            this.m_objAnaDrug.m_strModifyDate = p_strOperateDate;
            this.m_objAnaDrug.m_strModifyUserID = this.m_strOPerater;
            //类型：2输液
            this.m_objAnaDrug.m_strDrugFlag = "2";
            this.m_objAnaDrug.m_strQuantity = p_objLiquidDrug.fltQuantity.ToString();
            this.m_objAnaDrug.m_strDrug_ID = p_objLiquidDrug.m_strID;
            this.m_objAnaDrug.m_strOperate_Date = p_strOperateDate;
            this.m_objAnaDrug.m_strStatus = "0";

            // The caller's object is updated before the save, so it keeps the new time even if the
            // check or the save then rejects the record.
            p_objLiquidDrug.strAddDrugDate = p_strOperateDate;
            // Convert.ToDateTime throws FormatException on an unparseable string before anything
            // is saved; a null string gives DateTime.MinValue.
            p_objLiquidDrug.m_DtmOperateTime = Convert.ToDateTime(p_strOperateDate);
            this.m_objAnaDrug.m_intDrugseq = p_objLiquidDrug.m_intDrugseq;
            this.m_objAnaDrug.m_intAnaid_int = p_objLiquidDrug.m_intAnaid_int;
            // When m_objTag is set it must be a clsAnaDrugsItemXML, or the cast throws
            // InvalidCastException; without a tag, the description XML is empty.
            if (p_objLiquidDrug.m_objTag == null)
                this.m_objAnaDrug.m_strDescXML = "";
            else
                this.m_objAnaDrug.m_strDescXML = ((clsAnaDrugsItemXML)p_objLiquidDrug.m_objTag).m_strGetXML();

            if (clsDBConnectionManager.IsDBAvailable)
            {
                //判断是否是手术时间之前的添加
                long lngRes = m_objParentViewer.m_lngDeterminStartTime(Convert.ToDateTime(p_strOperateDate));
                // A 0 from the parent's check stops the save and is returned as it is, so 0 from
                // this method means nothing was written.
                if (lngRes == 0) 
                    return lngRes;

                Inf_clsOperationAnaLiquidService objAnaLiquidService = clsServiceProxyFactory.Create<Inf_clsOperationAnaLiquidService>();
                long lngSave = objAnaLiquidService.m_lngAddDrugContentServ(ref this.m_objAnaDrug, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // Only a positive save result copies back the sequence number the service wrote.
                // Modify and delete later send that number from the same object.
                if (lngSave > 0)
                {
                    p_objLiquidDrug.m_intDrugseq = this.m_objAnaDrug.m_intDrugseq;
                }
                return lngSave;

            }
            else
            {
                return 1;

            }
           
        }

        /// <summary> 修改药品 </summary>
        /// <param name="p_objLiquidBefore">修改用药信息对象</param>
        /// <param name="p_arlModifyContent">修改后上传数据</param>
        /// <param name="p_objCollectSetting">每分钟整点数据设置信息值对象</param>
        /// <returns>修改药品是否成功</returns>
        public long m_lngModifyAnaDrugRecord(clsAnaSupplyLiquidInfo p_objLiquidBefore, List<object> p_arlModifyContent, clsParamSetting p_objCollectSetting)
        {
            this.m_objAnaDrug = new clsAna_Collection_DrugContentValue();
            this.m_objAnaDrug.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString();
            this.m_objAnaDrug.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString();
            this.m_objAnaDrug.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
            this.m_objAnaDrug.m_strAddDrugDate = p_objLiquidBefore.strAddDrugDate;
            this.m_objAnaDrug.m_strDrugFlag = "2";
            // p_arlModifyContent is read by position: [0] operate time, [1] drug name, [2]
            // quantity, [3] drug ID. A list with fewer than four items throws
            // ArgumentOutOfRangeException, and a null item throws on ToString.
            this.m_objAnaDrug.m_strQuantity = p_arlModifyContent[2].ToString();
            this.m_objAnaDrug.m_strDrug_ID = p_arlModifyContent[3].ToString();
            this.m_objAnaDrug.m_strDrugName = p_arlModifyContent[1].ToString();
            this.m_objAnaDrug.m_strModifyUserID = this.m_strOPerater;
            this.m_objAnaDrug.m_strOperate_Date = p_arlModifyContent[0].ToString();
            this.m_objAnaDrug.m_strStatus = "0";
            // Unlike the add path, the modify date comes from clsSystemTime and not from the
            // caller.
            this.m_objAnaDrug.m_strModifyDate = clsSystemTime.m_dtmNow.ToString();
            this.m_objAnaDrug.m_strDescXML = p_objLiquidBefore.strDescXML;
            // The unit is fixed to "ml" for every modified record.
            this.m_objAnaDrug.m_strUnitName = "ml";
            this.m_objAnaDrug.m_intAnaid_int = p_objLiquidBefore.m_intAnaid_int;
            // The add date, description XML, ana ID and sequence are carried over from the record
            // as it was before the edit.
            this.m_objAnaDrug.m_intDrugseq = p_objLiquidBefore.m_intDrugseq;

            if (clsDBConnectionManager.IsDBAvailable)
            {
                //判断是否是手术时间之前的添加
                long lngRes = m_objParentViewer.m_lngDeterminStartTime(Convert.ToDateTime(p_arlModifyContent[0]));
                if (lngRes == 0) return lngRes;

                Inf_clsOperationAnaLiquidService objAnaLiquidService = clsServiceProxyFactory.Create<Inf_clsOperationAnaLiquidService>();
                long lngSave = objAnaLiquidService.m_lngModifContinueDrug(this.m_objAnaDrug,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                return lngSave;

            }
            else
            {
                return 1;

            }

           
        }

        /// <summary>删除药品 </summary>
        /// <param name="p_objLiquidDrug">将要被删除的药品</param>
        /// <param name="p_objCollectSetting">每分钟整点数据设置信息值对象</param>
        /// <returns>删除药品是否成功</returns>
        public long m_lngDeleteLiquidDrug(clsAnaSupplyLiquidInfo p_objLiquidDrug, clsParamSetting p_objCollectSetting)
        {
            // Delete skips the parent's start-time check, so it also works with the one-form
            // constructor.
            if (clsDBConnectionManager.IsDBAvailable)
            {
                // This local shadows the field of the same name, so a delete leaves the shared
                // m_objAnaDrug as it was.
                clsAna_Collection_DrugContentValue m_objAnaDrug = new clsAna_Collection_DrugContentValue();
                m_objAnaDrug.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
                m_objAnaDrug.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString();
                m_objAnaDrug.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString();
                // A null ID or name is sent as an empty string.
                if (p_objLiquidDrug.m_strID != null)
                    m_objAnaDrug.m_strDrug_ID = p_objLiquidDrug.m_strID;
                else
                    m_objAnaDrug.m_strDrug_ID = "";
                if (p_objLiquidDrug.m_strName != null)
                    m_objAnaDrug.m_strDrugName = p_objLiquidDrug.m_strName;
                else
                    m_objAnaDrug.m_strDrugName = "";
                m_objAnaDrug.m_strOperate_Date = p_objLiquidDrug.m_DtmOperateTime.ToString();
                m_objAnaDrug.m_strQuantity = p_objLiquidDrug.fltQuantity.ToString();
                m_objAnaDrug.m_strDrugFlag = "2";
                m_objAnaDrug.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                m_objAnaDrug.m_strAddDrugDate = p_objLiquidDrug.strAddDrugDate;
                m_objAnaDrug.m_strModifyDate = clsSystemTime.m_dtmNow.ToString();
                // Status "1" marks the record deleted. It goes through m_lngAddDrugContentServ,
                // the same call used for adding, so only the status tells an add from a delete.
                m_objAnaDrug.m_strStatus = "1";
                // Both sequence fields are copied from the item, so the service receives the
                // values from when it was loaded or added.
                m_objAnaDrug.m_intSeq_drug = p_objLiquidDrug.m_intSeq_drug;
                m_objAnaDrug.m_intDrugseq = p_objLiquidDrug.m_intDrugseq;
                if (p_objLiquidDrug.m_objTag == null)
                    m_objAnaDrug.m_strDescXML = "";
                else
                    m_objAnaDrug.m_strDescXML = ((clsAnaDrugsItemXML)p_objLiquidDrug.m_objTag).m_strGetXML();

                Inf_clsOperationAnaLiquidService objLiquidService = clsServiceProxyFactory.Create<Inf_clsOperationAnaLiquidService>();
                return objLiquidService.m_lngAddDrugContentServ(ref m_objAnaDrug,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            else
            {
                return 1;

            }
           

        }

        /// <summary> 根据药品类型获取药品统一列表 </summary>
        public void m_mthGetDrugItemsOnCategory()
        {
            clsMedicineCategory objMedicine = null;
            // Only root nodes are visited. Each Tag must be a clsMedicineCategory, or the cast
            // throws. Running this twice without reloading the categories adds every drug a second
            // time.
            for (int i = 0; i < this.m_objViewer.m_trvList.Nodes.Count; i++)
            {
                string strInfo = "";
                objMedicine = (clsMedicineCategory)this.m_objViewer.m_trvList.Nodes[i].Tag;
                foreach (clsAnaDrugDesc item in objMedicine.m_lstMedicines)
                {
                    //将子节点加在父节点下。
                    TreeNode objDrugInfo = new TreeNode();
                    // For example, name "A", English name "B", usual dosage "10mg", quantity 5 and
                    // unit "ml" give "A(B) 10mg 5ml".
                    strInfo = item.strDrugName + "(" + item.strEnglishName + ") " + item.strUsualDoseage + " " + item.fltQuantity + item.strUnitName;
                    objDrugInfo.Text = strInfo;
                    this.m_objViewer.m_trvList.Nodes[i].Nodes.Add(objDrugInfo);
                    // Tag keeps the clsAnaDrugDesc with its node. Setting it after Add still
                    // works, because the node in the tree is this same object.
                    objDrugInfo.Tag = item;

                }
            }


        }

           
        #endregion 
    }
}

/*
 * Runs the drug and drug-type dictionary form. It loads every drug and drug type from
 * clsDcl_NewAnaDrug into two cached DataTables, sends the form's add, update and stop/start
 * actions to the service, and on success copies each change into the matching cached row instead
 * of reloading. M_dtDrugType and M_dtDrugInfo return the loaded tables, or build empty ones with a
 * fixed column set when nothing has been loaded. Rows being edited come from bound form controls
 * (m_cboDrugType.SelectedItem and m_dgDrug's first selected row), so those controls must be bound
 * to DataTable views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Ana.ValueObject;
using System.Data;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;

namespace jalmeDor.Ana.Dict.Gui
{
    public class clsCtl_AnaDrugs
    {
        /// <summary>
        /// Data access object behind every service call in this class.
        /// </summary>
        private clsDcl_NewAnaDrug m_objDomain = null;
        private frmAnaDrugs m_objViewer = null;
       
        /// <summary>
        /// Cached drug-type table, replaced wholesale by m_mthInit. It is null until that call or
        /// the first use of M_dtDrugType.
        /// </summary>
        private DataTable m_dtDrugType = null;
        /// <summary>
        /// Cached drug table, replaced by m_mthInit. It is created lazily through M_dtDrugInfo
        /// otherwise.
        /// </summary>
        private DataTable m_dtDrugInfo = null;
        /// <summary>
        /// Lazy fallback: if m_mthInit has not run or the service set the field to null, an empty
        /// two-column table is created so later adds still have a schema.
        /// </summary>
        internal DataTable M_dtDrugType
        {
            get {
                if (m_dtDrugType == null)
                {
                    DataColumn[] DrugTypeColumn ={
                                                   new DataColumn("drugtypeid_chr",typeof(string)), //药品类型ID
                                                   new DataColumn("drugtypename",typeof(string))//药品类型名称
                                               };
                    m_dtDrugType = new DataTable();
                    m_dtDrugType.Columns.AddRange(DrugTypeColumn);
                }
                return m_dtDrugType;
            }
        }

        /// <summary>
        /// Same lazy fallback with sixteen columns. The status column holds 1 for an active drug
        /// and 0 for a stopped one, as used by m_mthStopOrUseDrug and m_mthShowDrugInfo.
        /// </summary>
        internal DataTable M_dtDrugInfo
        {
            get
            {
                if (m_dtDrugInfo == null)
                {
                    DataColumn[] DrugColumn ={
                                               new DataColumn("drug_id",typeof(string)),//药品ID
                                               new DataColumn("category_id",typeof(string)),//药品类型ID
                                               new DataColumn("drugname",typeof(string)),//药品名称
                                               new DataColumn("quantity",typeof(decimal)),//数量
                                               new DataColumn("unitid",typeof(string)),//单位
                                               new DataColumn("englishname",typeof(string)),//英文名
                                               new DataColumn("status",typeof(int)),//是否停用
                                               new DataColumn("price",typeof(decimal)),//价格
                                               new DataColumn("usage",typeof(string)),//用法
                                               new DataColumn("rateunit",typeof(string)),//频次
                                               new DataColumn("basicunit_vchr",typeof(string)),//基本计价单位
                                               new DataColumn("smallestunit_vchr",typeof(string)),//最小单位系数
                                               new DataColumn("packaging_int",typeof(int)),//最小包装
                                               new DataColumn("smallunitprice_number",typeof(decimal)),//最小单位价格
                                               new DataColumn("claimunits_vchr",typeof(string)),
                                               new DataColumn("claimpackang_int",typeof(int))
                                           };
                    m_dtDrugInfo = new DataTable();
                    m_dtDrugInfo.Columns.AddRange(DrugColumn);
                }
                return m_dtDrugInfo;
            }
        }

        public clsCtl_AnaDrugs(frmAnaDrugs p_objViewer)
        {
            m_objViewer = p_objViewer;
            m_objDomain = new clsDcl_NewAnaDrug();
        }
        /// <summary>
        /// 初始化药品信息
        /// </summary>
        internal void m_mthInit()
        {
            // The out arguments overwrite the backing fields directly, so the schema then comes
            // from the service. A control bound to an earlier table would still show that older
            // table.
            m_objDomain.m_lngGetAllDrugInfo(out m_dtDrugInfo);

            m_objDomain.m_lngGetAllDrugTypeInfo(out m_dtDrugType);
        }
        /// <summary>
        /// 增加药品类型
        /// </summary>
        internal void m_mthAddDrugType()
        {
            long lngRes = 0;
            clsAnaDrugTypeVO agvo = new clsAnaDrugTypeVO();
            // The type name is trimmed and sent as is; nothing here checks it for emptiness or
            // duplicates.
            agvo.m_strDrugtypename = m_objViewer.m_txtDrugType.Text.Trim();
            // Checked use-type entries are sent by their string value. With none checked,
            // m_strUsetypearr is left unset.
            if (m_objViewer.m_chkboxType.CheckedItems.Count > 0)
            {
                List<string> strUseDrugTypeID = new List<string>();
                foreach (string strCheckedItem in m_objViewer.m_chkboxType.CheckedItems)
                {
                    strUseDrugTypeID.Add(strCheckedItem);
                }
                agvo.m_strUsetypearr = strUseDrugTypeID.ToArray();
            }
            // ref lets the service fill in the new m_strDrugtypeid_chr, which is copied into the
            // cache row below.
            lngRes = m_objDomain.m_lngAddDrugTypeInfo(ref agvo);
            if (lngRes > 0)
            {
                // The cache changes only on success, and the new type is appended at the end of
                // the table.
                DataRow drAddNewRow = M_dtDrugType.NewRow();
                drAddNewRow["drugtypeid_chr"] = agvo.m_strDrugtypeid_chr;
                drAddNewRow["drugtypename"] = agvo.m_strDrugtypename;
                M_dtDrugType.Rows.Add(drAddNewRow);
                // AcceptChanges marks the new row Unchanged, so the table holds no pending edits.
                M_dtDrugType.AcceptChanges();
            }
        }
        /// <summary>
        /// 修改药品类型
        /// </summary>
        internal void m_mthUpdateDrugType()
        {
            clsAnaDrugTypeVO objItem = new clsAnaDrugTypeVO();
            // A drug type must be selected, because SelectedValue is dereferenced without a null
            // check.
            objItem.m_strDrugtypeid_chr = m_objViewer.m_cboDrugType.SelectedValue.ToString();
            objItem.m_strDrugtypename = m_objViewer.m_txtDrugType.Text.Trim();
            long lngRes=0;
            if (m_objViewer.m_chkboxType.CheckedItems.Count > 0)
            {
                List<string> strUseDrugTypeID = new List<string>();
                foreach (string strCheckedItem in m_objViewer.m_chkboxType.CheckedItems)
                {
                    strUseDrugTypeID.Add(strCheckedItem);
                }
                objItem.m_strUsetypearr = strUseDrugTypeID.ToArray();
            }
            lngRes = m_objDomain.m_lngUpdateDrugTypeInfo(objItem);
            if (lngRes > 0)
            {
                // The bound DataRowView's row is edited in place, so the combo shows the new name
                // without a reload.
                DataRow drAddNewRow = ((DataRowView)(m_objViewer.m_cboDrugType.SelectedItem)).Row;
                drAddNewRow["drugtypename"] = objItem.m_strDrugtypename;
                M_dtDrugType.AcceptChanges();
            }
        }
        /// <summary>
        /// 停用药品类型
        /// </summary>
        internal void m_mthStopDrugType()
        {
            string strDrugTypeID = m_objViewer.m_cboDrugType.SelectedValue.ToString();
            // Status 0 is sent here. On success the row is removed from the cache, so the stopped
            // type disappears from the combo.
            long lngRes = m_objDomain.m_lngStopOrUseDrugTypeInfo(strDrugTypeID, 0);
            if (lngRes > 0)
            {
                DataRow drAddNewRow = ((DataRowView)(m_objViewer.m_cboDrugType.SelectedItem)).Row;
                m_dtDrugType.Rows.Remove(drAddNewRow);
                M_dtDrugType.AcceptChanges();
            }
        }
        /// <summary>
        /// 增加药品信息
        /// </summary>
        internal void m_mthAddDrugInfo()
        {
            // With no drug type selected, the add returns silently.
            if (m_objViewer.m_cboDrugType.SelectedValue == null)
            {
                return;
            }
            clsAnaDrugDesc objItem = new clsAnaDrugDesc();
            objItem.strDrugName = m_objViewer.m_txtGBDrugName.Text.Trim();
            objItem.strEnglishName = m_objViewer.m_txtEngDrugName.Text.Trim();
            // Convert throws on empty or non-numeric text here and in the later numeric fields, so
            // quantity, price, pack counts and small price must hold valid numbers before this
            // call.
            objItem.fltQuantity = Convert.ToSingle(m_objViewer.m_txtQuantity.Text.Trim());
            // The dose unit is stored as the combo's text rather than as an ID.
            objItem.strUnitID = m_objViewer.m_cboDoseUnit.Text.Trim();
            objItem.m_decPrice = Convert.ToDecimal(((Control)m_objViewer.m_ctlPrice).Text.Trim());
            objItem.m_strBasicUnit_vchr = m_objViewer.m_cboBaseUnit.Text.Trim();
            objItem.m_strSmallestUnit_vchr = m_objViewer.m_cboSmallUnit.Text.Trim();
            objItem.m_intPackaging_int = Convert.ToInt32(((Control)m_objViewer.m_ctlPackCount).Text.Trim());
            objItem.m_decsmallunitprice = Convert.ToDecimal(((Control)m_objViewer.m_ctlSamllPrice).Text.Trim());
            objItem.m_strUsage = m_objViewer.m_cboUsage.Text.Trim();
            objItem.m_strRateunit = m_objViewer.m_cboRateUnit.Text.Trim();
            objItem.strCategoryID = m_objViewer.m_cboDrugType.SelectedValue.ToString();
            objItem.m_strClaimUnits_vchr = m_objViewer.m_cboClaimUnits.Text;
            objItem.m_intClaimPackang_int = Convert.ToInt32(((Control)m_objViewer.m_ctlClaimuPack).Text.Trim());

            // ref lets the service fill in strDrugID, which becomes the cache row's drug_id.
            long lngRes = m_objDomain.m_lngAddDrugInfo(ref objItem);
            if (lngRes > 0)
            {
                DataRow drAddNewRow =  M_dtDrugInfo.NewRow();
                drAddNewRow["category_id"] = objItem.strCategoryID;
                drAddNewRow["drug_id"] = objItem.strDrugID;
                drAddNewRow["drugname"] = objItem.strDrugName;
                drAddNewRow["quantity"] = objItem.fltQuantity;
                drAddNewRow["unitid"] = objItem.strUnitID;
                drAddNewRow["englishname"] = objItem.strEnglishName;
                // New rows are cached as status 1 (active), so m_mthShowDrugInfo labels their
                // button "停用".
                drAddNewRow["status"] = 1;
                drAddNewRow["price"] = objItem.m_decPrice;
                drAddNewRow["usage"] = objItem.m_strUsage;
                drAddNewRow["rateunit"] = objItem.m_strRateunit;
                drAddNewRow["basicunit_vchr"] = objItem.m_strBasicUnit_vchr;
                drAddNewRow["smallestunit_vchr"] = objItem.m_strSmallestUnit_vchr;
                drAddNewRow["packaging_int"] = objItem.m_intPackaging_int;
                drAddNewRow["smallunitprice_number"] = objItem.m_decsmallunitprice;
                drAddNewRow["claimunits_vchr"] = objItem.m_strClaimUnits_vchr;
                drAddNewRow["claimpackang_int"] = objItem.m_intClaimPackang_int;
                M_dtDrugInfo.Rows.Add(drAddNewRow);
                M_dtDrugInfo.AcceptChanges();
            }
        }

        /// <summary>
        /// 修改药品信息
        /// </summary>
        internal void m_mthUpdateDrugInfo()
        {
            if (m_objViewer.m_cboDrugType.SelectedValue == null)
            {
                return;
            }
            clsAnaDrugDesc objItem = new clsAnaDrugDesc();
            // The drug ID is the Tag set by m_mthShowDrugInfo. If that Tag is not a string, as
            // gives null.
            objItem.strDrugID =m_objViewer.m_txtGBDrugName.Tag as string;
            objItem.strDrugName = m_objViewer.m_txtGBDrugName.Text.Trim();
            objItem.strEnglishName = m_objViewer.m_txtEngDrugName.Text.Trim();
            objItem.fltQuantity = Convert.ToSingle(m_objViewer.m_txtQuantity.Text.Trim());
            objItem.strUnitID = m_objViewer.m_cboDoseUnit.Text.Trim();
            objItem.m_decPrice = Convert.ToDecimal(((Control)m_objViewer.m_ctlPrice).Text.Trim());
            objItem.m_strBasicUnit_vchr = m_objViewer.m_cboBaseUnit.Text.Trim();
            objItem.m_strSmallestUnit_vchr = m_objViewer.m_cboSmallUnit.Text.Trim();
            objItem.m_intPackaging_int = Convert.ToInt32(((Control)m_objViewer.m_ctlPackCount).Text.Trim());
            objItem.m_decsmallunitprice = Convert.ToDecimal(((Control)m_objViewer.m_ctlSamllPrice).Text.Trim());
            objItem.m_strUsage = m_objViewer.m_cboUsage.Text.Trim();
            objItem.m_strRateunit = m_objViewer.m_cboRateUnit.Text.Trim();
            objItem.strCategoryID = m_objViewer.m_cboDrugType.SelectedValue.ToString();
            objItem.m_strClaimUnits_vchr = m_objViewer.m_cboClaimUnits.Text;
            objItem.m_intClaimPackang_int = Convert.ToInt32(((Control)m_objViewer.m_ctlClaimuPack).Text.Trim());

            long lngRes = m_objDomain.m_lngUpdateAnaDrugInfo(objItem);
            if (lngRes > 0)
            {
                // At least one grid row must be selected. Its bound DataRow is updated in place,
                // and status is left as it was.
                DataRow drAddNewRow = ((DataRowView)(m_objViewer.m_dgDrug.SelectedRows[0].DataBoundItem)).Row;
                drAddNewRow["category_id"] = objItem.strCategoryID;
                drAddNewRow["drug_id"] = objItem.strDrugID;
                drAddNewRow["drugname"] = objItem.strDrugName;
                drAddNewRow["quantity"] = objItem.fltQuantity;
                drAddNewRow["unitid"] = objItem.strUnitID;
                drAddNewRow["englishname"] = objItem.strEnglishName;
                drAddNewRow["price"] = objItem.m_decPrice;
                drAddNewRow["usage"] = objItem.m_strUsage;
                drAddNewRow["rateunit"] = objItem.m_strRateunit;
                drAddNewRow["basicunit_vchr"] = objItem.m_strBasicUnit_vchr;
                drAddNewRow["smallestunit_vchr"] = objItem.m_strSmallestUnit_vchr;
                drAddNewRow["packaging_int"] = objItem.m_intPackaging_int;
                drAddNewRow["smallunitprice_number"] = objItem.m_decsmallunitprice;
                drAddNewRow["claimunits_vchr"] = objItem.m_strClaimUnits_vchr;
                drAddNewRow["claimpackang_int"] = objItem.m_intClaimPackang_int;
                this.M_dtDrugInfo.AcceptChanges();
            }
        }
        /// <summary>
        /// 停用启用药品
        /// </summary>
        internal void m_mthStopOrUseDrug()
        {
            // At least one grid row must be selected. Only the first selected row is toggled.
            DataRow drItem = ((DataRowView)(m_objViewer.m_dgDrug.SelectedRows[0].DataBoundItem)).Row;
            string strItemID = drItem["drug_id"].ToString().Trim();
            int intStatus = 0;
            // Toggle: "1" becomes 0, and anything else becomes 1. Example: a DBNull status prints
            // as "" and so becomes 1.
            if (drItem["status"].ToString().Trim() == "1")
            {
                intStatus = 0;
            }
            else
            {
                intStatus = 1;
            }

            // The cached status changes only on success. The button label is refreshed only when
            // m_mthShowDrugInfo runs again.
            long lngRes = m_objDomain.m_lngStopOrUseDrug(strItemID, intStatus);
            if (lngRes > 0)
            {
                drItem["status"] = intStatus;
                this.M_dtDrugInfo.AcceptChanges();
            }
        }
        /// <summary>
        /// 显示药品信息
        /// </summary>
        internal void m_mthShowDrugInfo()
        {
            // Fills the input fields from the first selected grid row; at least one row must be
            // selected.
            DataRow drItem = ((DataRowView)(m_objViewer.m_dgDrug.SelectedRows[0].DataBoundItem)).Row;
            m_objViewer.m_txtGBDrugName.Text = drItem["drugname"].ToString().Trim();
            m_objViewer.m_txtEngDrugName.Text  = drItem["englishname"].ToString().Trim();
            m_objViewer.m_txtQuantity.Text =drItem["quantity"].ToString().Trim();
            m_objViewer.m_cboDoseUnit.Text =drItem["unitid"].ToString().Trim();
            ((Control)m_objViewer.m_ctlPrice).Text = drItem["price"].ToString().Trim();
            m_objViewer.m_cboBaseUnit.Text =drItem["basicunit_vchr"].ToString().Trim();
            m_objViewer.m_cboSmallUnit.Text =drItem["smallestunit_vchr"].ToString().Trim();
            ((Control)m_objViewer.m_ctlPackCount).Text = drItem["packaging_int"].ToString().Trim() ;
            ((Control)m_objViewer.m_ctlSamllPrice).Text = drItem["smallunitprice_number"].ToString().Trim();
            m_objViewer.m_cboUsage.Text = drItem["usage"].ToString().Trim();
            m_objViewer.m_cboRateUnit.Text = drItem["rateunit"].ToString().Trim() ;
            // Selecting by value works only if the combo has an item whose value equals this
            // category_id; otherwise the selection is not moved to it.
            m_objViewer.m_cboDrugType.SelectedValue = drItem["category_id"].ToString().Trim();
            // The drug ID rides in the Tag so that m_mthUpdateDrugInfo knows which drug to update.
            m_objViewer.m_txtGBDrugName.Tag = drItem["drug_id"].ToString().Trim();
            // claimunits_vchr and claimpackang_int are also in the fallback schema of M_dtDrugInfo.
            m_objViewer.m_cboClaimUnits.Text = drItem["claimunits_vchr"].ToString().Trim();
            ((Control)m_objViewer.m_ctlClaimuPack).Text = drItem["claimpackang_int"].ToString().Trim();

            // The button names the action available: status 1 offers stopping ("停用"), and any
            // other status offers starting ("启用"). This matches the toggle in m_mthStopOrUseDrug.
            if (drItem["status"].ToString().Trim() == "1")
            {
                ((Control)m_objViewer.m_cmdDelete).Text = "停用";
            }
            else
            {
                ((Control)m_objViewer.m_cmdDelete).Text = "启用";
            }
        }
        /// <summary>
        /// 根据药品类型显示服药方式
        /// </summary>
        internal void m_mthGetUseType()
        {
            // A drug type must be selected. Its stored use types are fetched as an array of item
            // strings.
            string strDrugTypeID = m_objViewer.m_cboDrugType.SelectedValue.ToString();
            string[] strSelectedUseDrugrugTypeID = null;
            m_objDomain.m_lngGetUseDrugTypeByDrugTypeID(strDrugTypeID, out strSelectedUseDrugrugTypeID);
            for (int i = 0; i < m_objViewer.m_chkboxType.Items.Count; i++)
            {
                // Every item is unchecked first, then rechecked when its text equals one of the
                // returned strings. Example: items "A", "B", "C" with result {"B"} leave only "B"
                // checked. A null or empty result leaves all items unchecked.
                m_objViewer.m_chkboxType.SetItemCheckState(i, CheckState.Unchecked);
                if (strSelectedUseDrugrugTypeID != null && strSelectedUseDrugrugTypeID.Length >0)
                {
                    foreach (string strItem in strSelectedUseDrugrugTypeID)
                    {
                        if (m_objViewer.m_chkboxType.Items[i].ToString() == strItem)
                        {
                            m_objViewer.m_chkboxType.SetItemCheckState(i, CheckState.Checked);
                            break;
                        }
                    }
                }
            }
        }
    }
}

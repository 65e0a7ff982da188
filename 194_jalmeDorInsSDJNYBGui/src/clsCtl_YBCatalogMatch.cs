/*
 * Links hospital charge items to medical-insurance catalog entries through a form: the controller
 * first receives its form through Set_GUI_Apperance, then m_mthInit fills the category combo and
 * builds the insurance provider. m_mthQueryHISChargeItem loads items for the chosen category,
 * match state and search text into the grid. m_mthMatchItemConfrim uploads each ticked row through
 * the provider and records each successful upload as matched.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ins.SDJNYB.ValueObject;
// using Ins.Base; (no part of the tree holds this namespace)
// using Ins.Base.Extension; (no part of the tree holds this namespace)
using System.Linq;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    /// <summary>
    /// Every method but the constructor reads m_objViewer, so Set_GUI_Apperance must run before any
    /// of them.
    /// </summary>
    public class clsCtl_YBCatalogMatch : clsController_Base
    {
        frmYBCatalogMatch m_objViewer;
        clsDcl_Common m_objDomain;
        private YBProvider provider;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            m_objViewer = (frmYBCatalogMatch)frmMDI_Child_Base_in;
        }

        DataTable CatalogResultsData = null;
        int intNew = 0;
        String listType = String.Empty;
        public clsCtl_YBCatalogMatch()
        {
            m_objDomain = new clsDcl_Common();
        }
        internal void m_mthInit()
        {
            // The provider is created here, so m_mthInit must run before m_mthMatchItemConfrim
            // calls provider.Excute.
            provider = YBProvider.Build(m_objViewer.ybEnum);
            clsBaseCharegeItemCat_VO[] flss;
            m_objDomain.m_lngFindChargeItemCatList(out flss);
            ((ComboBox)(m_objViewer.m_cmbType)).Items.Clear();

            if (flss != null)
            {
                for (int loop = 0; loop < flss.Length; loop++)
                {
                    m_objViewer.m_cmbType.Item.Add(
                        flss[loop].m_strItemCatName,
                        flss[loop].m_strItemCatID);
                }
                // The "全部" entry with value "-1" is added last and only when categories were
                // found.
                m_objViewer.m_cmbType.Item.Add("全部", "-1");
                
            }
            // Index 0 is the first real category, so the form opens filtered to that category
            // rather than to all of them.
            if (((ComboBox)(m_objViewer.m_cmbType)).Items.Count > 0)
            {
                ((ListControl)(m_objViewer.m_cmbType)).SelectedIndex = 0;
            }
        }

        public void m_mthQueryHISChargeItem()
        {
            var m_glstCatID = new List<String>(((ComboBox)(m_objViewer.m_cmbType)).Items.Count);
            // "-1" marks the all-categories entry; any other value filters on that one category
            // ID.
            if (m_objViewer.m_cmbType.SelectItemValue.Trim() != "-1")
            {
                m_glstCatID.Add(m_objViewer.m_cmbType.SelectItemValue.Trim());
            }
            else
            {
                String strTempValue = "";
                // For "all", every real category ID is collected, skipping the "-1" entry, and
                // "-1" is then appended once at the end.
                for (int intLoopI = 0; intLoopI < m_objViewer.m_cmbType.Item.sValue.Count; intLoopI++)
                {
                    strTempValue = m_objViewer.m_cmbType.Item.sValue[intLoopI].ToString();
                    if (strTempValue == "-1") continue;
                    m_glstCatID.Add(strTempValue);
                }
                m_glstCatID.Add("-1");
            }

            m_glstCatID.TrimExcess();

            int intDoneStats = 0;
            // The state filter is 0 when neither button is checked, 1 for done and 2 for not done.
            if (m_objViewer.m_rbtDone.Checked) intDoneStats = 1;
            else if (m_objViewer.m_rbtNotDone.Checked) intDoneStats = 2;

            String strContent = m_objViewer.m_txtContent.Text.Trim();

            DataTable dtItems = null;
            WaittingUI.WaittingForWork("正在加载项目，请稍等...", o =>
            {
                // The search text is upper-cased before it reaches the query.
                m_objDomain.m_mthFindBaseChargeItem(m_glstCatID, strContent.ToUpper(), intDoneStats, out dtItems);
            });
            // dtItems is read right after the wait call, so the code expects the delegate to have
            // finished by then.
            dtItems.TableName = "dt";
            m_objViewer.dgvHISChargeItems.DataSource = dtItems;
        }

        /// <summary>
        /// 确认匹配
        /// </summary>
        internal void m_mthMatchItemConfrim()
        {
            //是否选中
            var selRows = m_objViewer.dgvHISChargeItems.Rows
                .Cast<DataGridViewRow>()
                .Where(p => p.Cells[0].Value?.ToString() == "T");
            // The ticked rows (first cell "T") are copied to a list before the upload work starts.
            var selRowArr = selRows.ToList();
            WaittingUI.WaittingForWork("正在对应目录，请稍候...", o =>
            {
                foreach (var dgvr in selRowArr)
                {
                    var itemid = string.Empty;
                    var yBItemCode = string.Empty;
                    // Each grid row is bound to a DataRowView of the table set in
                    // m_mthQueryHISChargeItem, so its columns are read by name.
                    var rowValue = (dgvr.DataBoundItem as DataRowView).Row;
                    var rowNo = rowValue["packqty_dec"].ToString()
                             .ToDecimal();//转换系数
                    var itemPrice = rowValue["itemprice_mny"].ToString()
                                   .ToDecimal();//原单价
                    add_yyxm_info_all_vo paramVo = new add_yyxm_info_all_vo();
                    //医药可匹配项目
                    paramVo.p_yyxmbm = rowValue["insuranceid_chr"].ToString();
                    paramVo.p_yyxmmc = rowValue["itemname_vchr"].ToString();
                    // "药" is tested first, so a category name holding both "药" and "耗材" gets flag
                    // "1"; any other name gets "0".
                    if (rowValue["itemcatname_vchr"].ToString().Contains("药"))
                        paramVo.p_ypbz = "1";
                    else if (rowValue["itemcatname_vchr"].ToString().Contains("耗材"))
                        paramVo.p_ypbz = "2";
                    else
                        paramVo.p_ypbz = "0";
                    // The price is divided down to the smallest unit: price 12 with factor 10
                    // gives 1.2, while factor 0 keeps 12 and avoids dividing by zero.
                    paramVo.p_dj = (rowNo == 0 ? itemPrice : itemPrice / rowNo).ToString();//单价需要是最小单位，除以转换系数
                    paramVo.p_zxgg = rowValue["itemipunit_chr"].ToString();
                    paramVo.p_bhsl = rowNo.ToString();
                    paramVo.p_zdgg = rowValue["itemopunit_chr"].ToString();
                    paramVo.p_mzjsxmbh = m_mthTurnItemCode(rowValue["itemcatname_vchr"].ToString());
                    paramVo.p_zyjsxmbh = m_mthTurnItemCode(rowValue["itemcatname_vchr"].ToString());
                    paramVo.p_jj = "";
                    paramVo.p_scqy = rowValue["pdcarea_vchr"].ToString();
                    paramVo.p_spm = rowValue["itemname_vchr"].ToString();
                    paramVo.p_dw = rowValue["itemunit_chr"].ToString();
                    paramVo.p_gmpbz = "";
                    paramVo.p_cfybz = "1";
                    // The dosage-form code is looked up in the "JXMC" dictionary by the row's
                    // preparation-type name.
                    paramVo.p_jxm = YBDictManage.GetInstance["JXMC", rowValue["medicinepreptypename_vchr"].ToString()].Code;
                    //医疗可匹配项目
                    paramVo.p_ylxmbm = rowValue["insuranceid_chr"].ToString();
                    paramVo.p_bcxm = "";
                    paramVo.p_syz = "";
                    paramVo.p_pjcpmc = "";
                    paramVo.p_zczh = "";
                    paramVo.p_zcjzrq = "";
                    paramVo.p_cdm = "";
                    // Only consumable rows send a model and a trade price.
                    if (rowValue["itemcatname_vchr"].ToString().Contains("耗材"))
                    {
                        paramVo.p_model = rowValue["itemspec_vchr"].ToString();
                        paramVo.p_cljj = rowValue["tradeprice_mny"].ToString();
                    }

                    var msg = string.Empty;
                    var res = provider.Excute<add_yyxm_info_all_vo, add_yyxm_info_all_res>(paramVo, out msg);
                    // On a nonzero result code the raw message is read as a ResponseError, a
                    // warning is shown, and the return leaves the whole delegate, so the remaining
                    // rows are not uploaded while earlier ones stay uploaded and saved.
                    if (res.resultcode != 0)
                    {
                        var err = msg.DeserializeObject<ResponseError>();
                        UtilHelper.ShowWarn($"{paramVo.infno}接口调用失败：{err.resulttext}");
                        return;
                    }

                    UtilHelper.ShowOk("上传成功");
                    // The item is marked matched locally only after its upload succeeded.
                    m_objDomain.m_lngSaveMatchItem(1, rowValue["itemid_chr"].ToString());
                }  
            });
        }

        /// <summary>
        /// 转换项目
        /// </summary>
        /// <param name="strType"></param>
        /// <returns></returns>
        private string m_mthTurnItemCode(string strType)
        {
            String str = String.Empty;
            // The first matching keyword wins, so "检验检查" gives "02", and a name with none of the
            // keywords gives "09".
            if (strType.Contains("药")) { str = "01"; }
            else if (strType.Contains("检验")) { str = "02"; }
            else if (strType.Contains("检查")) { str = "03"; }
            else if (strType.Contains("治疗")) { str = "04"; }
            else if (strType.Contains("手术")) { str = "05"; }
            else if (strType.Contains("耗材")) { str = "06"; }
            else if (strType.Contains("服务")) { str = "07"; }
            else if (strType.Contains("血费")) { str = "08"; }
            else { str = "09"; }

            return str;

        }

        internal void m_mthSelectCatalog()
        {
        }

    }
}

using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.HRPService;
using Newtonsoft.Json.Linq;

namespace jalmeDor.Ins.BRIRALIA.Gui
{
    /// <summary>
    /// 目录对照信息(frmYBMatchCode)控制器: HIS收费项目与医保目录的对照在 t_ins_brir_matchcode,
    /// 上传/删除/审核查询经 clsBRIRALIAYBClient 发往医保中心.
    /// remarkstatus: 0 未上传, 1 已上传待审核, 2 已审核
    /// </summary>
    public class clsCtl_YBMatchCode : clsController_Base
    {
        private frmYBMatchCode m_objViewer = null;
        private clsBRIRALIAYBClient m_objClient = new clsBRIRALIAYBClient();
        private DataTable m_dtItems = null;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmYBMatchCode)frmMDI_Child_Base_in;
        }

        private static string m_strHjalririaID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria == null ? "" : clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        /// <summary>
        /// 项目类别
        /// </summary>
        public void m_mthFillCat()
        {
            m_objViewer.m_cmbType.m_mthAdd("全部", "");
            m_objViewer.m_cmbType.m_mthAdd("药品", "1");
            m_objViewer.m_cmbType.m_mthAdd("诊疗项目", "0");
            m_objViewer.m_cmbType.SelectedIndex = 0;
        }

        /// <summary>
        /// 查询HIS收费项目及其对照
        /// </summary>
        public void m_mthFindChargeItem()
        {
            string strSQL = @"select a.itemid_chr, a.itemname_vchr, a.itemcode_vchr as insuranceid_chr,
                                     b.ake002, b.ake003, b.ybmatchcodenum_vchr, nvl(b.remarkstatus, 0) as remarkstatus_int,
                                     a.itemspec_vchr, b.ake114, a.itemprice_mny, a.itemunit_chr,
                                     b.medicinepreptypename_vchr, a.itemipunit_chr, b.pdcarea_vchr
                                from t_bse_chargeitem a
                                left join t_ins_brir_matchcode b on b.itemid_chr = a.itemid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                               where a.hjalririaid_chr = ? and nvl(a.ifstop_int, 0) = 0";
            string strType = m_objViewer.m_cmbType.SelectedItemValue;
            string strText = m_objViewer.m_txtContent.Text.Trim();
            System.Collections.Generic.List<object> lstValue = new System.Collections.Generic.List<object>();
            lstValue.Add(m_strHjalririaID);
            if (strType != "")
            {
                strSQL += " and a.itemsrctype_int = ?";
                lstValue.Add(Convert.ToInt32(strType));
            }
            if (strText != "")
            {
                strSQL += " and (a.itemname_vchr like ? or a.itemcode_vchr like ?)";
                lstValue.Add("%" + strText + "%");
                lstValue.Add("%" + strText + "%");
            }
            strSQL += " order by a.itemcode_vchr";
            using (clsHRPTableService objSvc = new clsHRPTableService())
            {
                System.Data.IDataParameter[] objParams = null;
                objSvc.CreateDatabaseParameter(lstValue.Count, out objParams);
                for (int i = 0; i < lstValue.Count; i++)
                {
                    objParams[i].Value = lstValue[i];
                }
                DataTable dt = null;
                objSvc.lngGetDataTableWithParameters(strSQL, ref dt, objParams);
                if (dt != null && !dt.Columns.Contains("remarkstatus"))
                {
                    dt.Columns.Add("remarkstatus");
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr["remarkstatus"] = m_strStatusName(Convert.ToString(dr["remarkstatus_int"]));
                    }
                }
                m_dtItems = dt;
            }
            m_mthItemsCharge();
        }

        private static string m_strStatusName(string p_strStatus)
        {
            switch (p_strStatus)
            {
                case "1": return "待审核";
                case "2": return "已审核";
                default: return "未上传";
            }
        }

        /// <summary>
        /// 按上传状态过滤(全部/已上传/未上传)
        /// </summary>
        public void m_mthItemsCharge()
        {
            if (m_dtItems == null)
            {
                return;
            }
            DataView dv = new DataView(m_dtItems);
            if (m_objViewer.cmbQueryType.Text == "已上传")
            {
                dv.RowFilter = "remarkstatus_int <> 0";
            }
            else if (m_objViewer.cmbQueryType.Text == "未上传")
            {
                dv.RowFilter = "remarkstatus_int = 0";
            }
            m_objViewer.m_ItemInfo.DataSource = dv;
        }

        private System.Collections.Generic.List<DataGridViewRow> m_lstChecked()
        {
            System.Collections.Generic.List<DataGridViewRow> lst = new System.Collections.Generic.List<DataGridViewRow>();
            foreach (DataGridViewRow row in m_objViewer.m_ItemInfo.Rows)
            {
                object objVal = row.Cells["Colselect"].Value;
                if (objVal != null && objVal != DBNull.Value && (objVal.ToString() == "1" || objVal.ToString().ToLower() == "true"))
                {
                    lst.Add(row);
                }
            }
            return lst;
        }

        private void m_mthSetStatus(string p_strItemID, int p_intStatus)
        {
            using (clsHRPTableService objSvc = new clsHRPTableService())
            {
                System.Data.IDataParameter[] objParams = null;
                objSvc.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_intStatus;
                objParams[1].Value = p_strItemID;
                objParams[2].Value = m_strHjalririaID;
                long lngAff = 0;
                objSvc.lngExecuteParameterSQL("update t_ins_brir_matchcode set remarkstatus = ? where itemid_chr = ? and hjalririaid_chr = ?", ref lngAff, objParams);
            }
        }

        /// <summary>
        /// 上传勾选项目的对照
        /// </summary>
        public void m_mthAddItem()
        {
            int intOk = 0;
            string strErr = string.Empty;
            foreach (DataGridViewRow row in m_lstChecked())
            {
                string strMatch = Convert.ToString(row.Cells["Colyka002"].Value);
                if (string.IsNullOrEmpty(strMatch))
                {
                    continue;
                }
                JObject objInput = new JObject();
                objInput["medins_list_codg"] = Convert.ToString(row.Cells["colykd125"].Value);
                objInput["medins_list_name"] = Convert.ToString(row.Cells["colItemName"].Value);
                objInput["med_list_codg"] = strMatch;
                objInput["spec"] = Convert.ToString(row.Cells["Colykd127"].Value);
                objInput["pric"] = Convert.ToString(row.Cells["ColYKF012"].Value);
                JToken objOut;
                if (m_objClient.m_lngCall("3301", objInput, out objOut, out strErr) > 0)
                {
                    m_mthSetStatus(Convert.ToString(row.Cells["colykd125"].Value), 1);
                    intOk++;
                }
            }
            MessageBox.Show("上传成功 " + intOk + " 条" + (strErr == "" ? "" : "\r\n" + strErr), "目录对照");
            m_mthFindChargeItem();
        }

        private void m_mthDelete(string p_strScope, bool p_blnCheckedOnly)
        {
            JObject objInput = new JObject();
            objInput["scope"] = p_strScope;
            if (p_blnCheckedOnly)
            {
                JArray arr = new JArray();
                foreach (DataGridViewRow row in m_lstChecked())
                {
                    arr.Add(Convert.ToString(row.Cells["colykd125"].Value));
                }
                if (arr.Count == 0)
                {
                    return;
                }
                objInput["medins_list_codg"] = arr;
            }
            JToken objOut;
            string strErr;
            if (m_objClient.m_lngCall("3302", objInput, out objOut, out strErr) < 0)
            {
                MessageBox.Show(strErr, "目录对照");
                return;
            }
            MessageBox.Show("删除成功", "目录对照");
            m_mthFindChargeItem();
        }

        /// <summary>
        /// 删除已审核信息
        /// </summary>
        public void m_mthDeleteItem()
        {
            m_mthDelete("2", true);
        }

        /// <summary>
        /// 删除待审核信息
        /// </summary>
        public void m_mthDeleteNoItem()
        {
            m_mthDelete("1", true);
        }

        /// <summary>
        /// 删除全部信息
        /// </summary>
        public void m_mthDeleteAllItem()
        {
            if (MessageBox.Show("确定删除全部对照信息?", "目录对照", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                m_mthDelete("all", false);
            }
        }

        /// <summary>
        /// 审核查询
        /// </summary>
        public void m_mthQueryExamine()
        {
            JToken objOut;
            string strErr;
            if (m_objClient.m_lngCall("3303", new JObject(), out objOut, out strErr) < 0)
            {
                MessageBox.Show(strErr, "审核查询");
                return;
            }
            m_objViewer.m_girdExamine.DataSource = clsBRIRALIAYBClient.m_dtToTable(objOut);
        }
    }
}

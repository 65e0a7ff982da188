// 两个铁路医保门诊结算窗体的控制器不在树中, 按窗体的调用 (frmYB_GZRailway / frmYB_NewGZRailway_MZ_Main 的 Load 与 "诊断") 写出.
// m_mthYB_GZReady 把收费项目 (ChargeItemArr, 跳过四舍五入项 RoundingCode) 列入窗体的项目表, 列名即窗体上传时所读:
// 项目类别 colYBCateCode 取收费项目的 mediitemtype_int (clsDcl_InsGZYB.m_lngGetItemRailwayCatCode);
// 新铁路医保另有 HIS 发票分类 (colChargeTypeID/Name) 与中心统计类型 (colChargeTypeID2/Name2, 门诊对照 m_lngGetGZRailwayChargeTypeInfo, 无对照为 099 其它费, 同住院控制器).
// m_mtnChangeICD 列出铁路医保病种 (m_lngGetGZRailwayICDInfo) 供选择, 编码入 txtDiag.Tag, 名称入 txtDiag.Text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 铁路医保收费项目列表
    /// </summary>
    internal static class clsRailwayChargeItem
    {
        private static Color CustomBackColor = Color.FromArgb(235, 240, 235);

        /// <summary>
        /// 可上传的收费项目 (去掉四舍五入项)
        /// </summary>
        internal static List<clsOutPatientChargeItem_VO> m_lstGetItems(ArrayList p_arrChargeItem, string p_strRoundingCode)
        {
            List<clsOutPatientChargeItem_VO> lstItem = new List<clsOutPatientChargeItem_VO>();
            if (p_arrChargeItem == null)
            {
                return lstItem;
            }
            foreach (object obj in p_arrChargeItem)
            {
                clsOutPatientChargeItem_VO objItem = obj as clsOutPatientChargeItem_VO;
                if (objItem == null || objItem.ItemID == p_strRoundingCode)
                {
                    continue;
                }
                lstItem.Add(objItem);
            }
            return lstItem;
        }

        /// <summary>
        /// 收费项目 ID -> 项目类别 (mediitemtype_int)
        /// </summary>
        internal static Hashtable m_hasGetCatCode(List<clsOutPatientChargeItem_VO> p_lstItem)
        {
            Hashtable hasCatCode = new Hashtable();
            List<string> lstItemID = new List<string>();
            foreach (clsOutPatientChargeItem_VO objItem in p_lstItem)
            {
                if (!lstItemID.Contains(objItem.ItemID))
                {
                    lstItemID.Add(objItem.ItemID);
                }
            }
            if (lstItemID.Count > 0)
            {
                new clsDcl_InsGZYB().m_lngGetItemRailwayCatCode(lstItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref hasCatCode);
            }
            return hasCatCode ?? new Hashtable();
        }

        internal static void m_mthSetRowColor(DataGridView p_dgv, int p_intRow)
        {
            if (Math.IEEERemainder(Convert.ToDouble(p_intRow + 1), 2) == 0)
            {
                p_dgv.Rows[p_intRow].DefaultCellStyle.BackColor = CustomBackColor;
            }
        }
    }

    /// <summary>
    /// 广铁医保门诊结算控制器 (frmYB_GZRailway)
    /// </summary>
    public class clsCtl_InsGZRailWay : clsController_Base
    {
        private frmYB_GZRailway m_objViewer;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmYB_GZRailway)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 准备就绪: 列出收费项目
        /// </summary>
        public void m_mthYB_GZReady()
        {
            List<clsOutPatientChargeItem_VO> lstItem = clsRailwayChargeItem.m_lstGetItems(m_objViewer.ChargeItemArr, m_objViewer.RoundingCode);
            Hashtable hasCatCode = clsRailwayChargeItem.m_hasGetCatCode(lstItem);
            m_objViewer.dtItem.Rows.Clear();
            for (int i = 0; i < lstItem.Count; i++)
            {
                clsOutPatientChargeItem_VO objItem = lstItem[i];
                string strCatCode = hasCatCode.ContainsKey(objItem.ItemID) ? hasCatCode[objItem.ItemID].ToString() : "";
                int intRow = m_objViewer.dtItem.Rows.Add(new object[] { (i + 1).ToString(), objItem.ItemCode, objItem.ItemName, objItem.Standard, "",
                    objItem.Price.ToString(), objItem.Qty.ToString(), objItem.Total.ToString(), objItem.ItemCode, strCatCode });
                clsRailwayChargeItem.m_mthSetRowColor(m_objViewer.dtItem, intRow);
            }
        }
    }

    /// <summary>
    /// 新铁路医保门诊结算控制器 (frmYB_NewGZRailway_MZ_Main)
    /// </summary>
    public class clsCtl_NewGZRailWay_MZ : clsController_Base
    {
        private frmYB_NewGZRailway_MZ_Main m_objViewer;
        private clsDcl_InsGZYB objSvc = new clsDcl_InsGZYB();

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmYB_NewGZRailway_MZ_Main)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 准备就绪: 列出收费项目及其中心统计类型
        /// </summary>
        public void m_mthYB_GZReady()
        {
            List<clsOutPatientChargeItem_VO> lstItem = clsRailwayChargeItem.m_lstGetItems(m_objViewer.ChargeItemArr, m_objViewer.RoundingCode);
            Hashtable hasCatCode = clsRailwayChargeItem.m_hasGetCatCode(lstItem);
            DataTable dtbChargeType = null;
            objSvc.m_lngGetGZRailwayChargeTypeInfo(0, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbChargeType);
            m_objViewer.dgvItem.Rows.Clear();
            for (int i = 0; i < lstItem.Count; i++)
            {
                clsOutPatientChargeItem_VO objItem = lstItem[i];
                string strCatCode = hasCatCode.ContainsKey(objItem.ItemID) ? hasCatCode[objItem.ItemID].ToString() : "";
                string strCenterType = "099";
                string strCenterTypeName = "其它费";
                if (dtbChargeType != null)
                {
                    DataRow[] drs = dtbChargeType.Select("histypecode='" + (objItem.InvTypeID ?? "").Replace("'", "''") + "'");
                    if (drs.Length > 0)
                    {
                        strCenterType = drs[0]["centertyecode"].ToString();
                        strCenterTypeName = drs[0]["centertyename"].ToString();
                    }
                }
                int intRow = m_objViewer.dgvItem.Rows.Add(new object[] { (i + 1).ToString(), objItem.ItemCode, objItem.ItemName, objItem.Standard, "",
                    objItem.Price.ToString(), objItem.Qty.ToString(), objItem.Total.ToString(), objItem.YBItemCode, strCatCode,
                    objItem.InvTypeID, objItem.InvTypeName, strCenterType, strCenterTypeName });
                clsRailwayChargeItem.m_mthSetRowColor(m_objViewer.dgvItem, intRow);
            }
        }

        /// <summary>
        /// 选择诊断
        /// </summary>
        public void m_mtnChangeICD()
        {
            DataTable dtbICD = null;
            objSvc.m_lngGetGZRailwayICDInfo(null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbICD);
            if (dtbICD == null || dtbICD.Rows.Count == 0)
            {
                MessageBox.Show("没有铁路医保病种信息!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataTable dtbShow = new DataTable();
            dtbShow.Columns.Add("编码");
            dtbShow.Columns.Add("名称");
            dtbShow.Columns.Add("拼音码");
            dtbShow.Columns.Add("五笔码");
            foreach (DataRow dr in dtbICD.Rows)
            {
                dtbShow.Rows.Add(dr["code"].ToString(), dr["name"].ToString(), dr["py"].ToString(), dr["wb"].ToString());
            }
            frmYB_NewGZRailway_MultiRecChoose frmChoose = new frmYB_NewGZRailway_MultiRecChoose();
            frmChoose.m_mthSetInfo("请选择诊断", dtbShow, null);
            if (frmChoose.ShowDialog() == DialogResult.OK && frmChoose.m_drwSelectRow != null)
            {
                m_objViewer.txtDiag.Tag = frmChoose.m_drwSelectRow["编码"].ToString();
                m_objViewer.txtDiag.Text = frmChoose.m_drwSelectRow["名称"].ToString();
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.ReadCard;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;

namespace jalmeDor.Ins.GALLAREL.Gui.Controller
{
    /// <summary>
    /// 病案首页上传：按条件列出首页（每个字段一行，转成每次就诊一行），勾选后上传首页、诊断或出院信息到医保中心。
    /// </summary>
    public class clsMedicalRecordFrontSheet : clsController_Base
    {
        frmMedicalRecordFrontSheet m_objViewer;
        /// <summary>
        /// 首页上传字段（code_vchr）
        /// </summary>
        internal DataTable dtBASY;
        private clsDcl_InsMain m_objDomain = new clsDcl_InsMain();
        private clsYBInterface ybInterface = new clsYBInterface();

        public clsMedicalRecordFrontSheet()
        {
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmMedicalRecordFrontSheet)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 获取病案首页上传字段
        /// </summary>
        public void m_mthInit()
        {
            dtBASY = new DataTable();
            m_objDomain.m_lngGetMedicalRecordAllBASYdic(m_objViewer.p_strCaseId, m_objViewer.p_strCaseType, out dtBASY);
        }

        /// <summary>
        /// 获取病案首页信息
        /// </summary>
        public void m_mthGetMedicalRecordFrontSheetInfo()
        {
            m_objViewer.InvokeToForm(() =>
            {
                m_objViewer.dgvData.Rows.Clear();
                m_objViewer.lblAll.Text = "全选";
            });

            // 状态：3 全部，2 已上传，1 未上传
            string strStart = "", strEnd = "", strInpatientId = "", strDataRange = "3";
            if (m_objViewer.checkBox1.Checked)
            {
                strStart = m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
                strEnd = m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            }
            if (m_objViewer.checkBox2.Checked)
            {
                strInpatientId = m_objViewer.txtInpatientId.Text.Trim();
            }
            if (m_objViewer.rdoAll.Checked)
                strDataRange = "3";
            else if (m_objViewer.rdoSend.Checked)
                strDataRange = "2";
            else
                strDataRange = "1";

            DataTable dt;
            m_objDomain.m_lngGetMedicalRecordInfo(m_objViewer.p_strCaseId, m_objViewer.p_strCaseType, strStart, strEnd, strInpatientId, strDataRange, out dt);
            if (dt == null || dt.Rows.Count == 0)
            {
                m_objViewer.InvokeToForm(() => { MessageTip.Show(m_objViewer, "没有数据"); });
                return;
            }
            DataTable dtNew = dt;
            if (dt.Columns.Contains("code_vchr") && dt.Columns.Contains("value_vchr"))
            {
                dtNew = m_dtRowToCol(dt, new string[] { "REGISTERID_CHR", "YYBH", "JZJLH", "SDYWH", "ZKBH" }, "code_vchr", "value_vchr");
            }
            m_objViewer.InvokeToForm(() =>
            {
                foreach (DataRow dr in dtNew.Rows)
                {
                    int i = m_objViewer.dgvData.Rows.Add();
                    foreach (DataColumn dc in dtNew.Columns)
                    {
                        if (m_objViewer.dgvData.Columns.Contains(dc.ColumnName))
                        {
                            m_objViewer.dgvData.Rows[i].Cells[dc.ColumnName].Value = dr[dc].ToString();
                        }
                    }
                    m_objViewer.dgvData.Rows[i].Tag = dr;
                }
            });
        }

        /// <summary>
        /// 每个字段一行 转为 每次就诊一行
        /// </summary>
        private DataTable m_dtRowToCol(DataTable dtSource, string[] arrKey, string strCodeColumn, string strValueColumn)
        {
            DataTable dtNew = new DataTable();
            List<string> lstKey = new List<string>();
            foreach (string strKey in arrKey)
            {
                if (dtSource.Columns.Contains(strKey))
                {
                    lstKey.Add(strKey);
                    dtNew.Columns.Add(strKey);
                }
            }
            Dictionary<string, DataRow> dicRow = new Dictionary<string, DataRow>();
            foreach (DataRow drSource in dtSource.Rows)
            {
                StringBuilder sbKey = new StringBuilder();
                foreach (string strKey in lstKey)
                {
                    sbKey.Append(drSource[strKey].ToString()).Append('|');
                }
                DataRow drNew;
                if (!dicRow.TryGetValue(sbKey.ToString(), out drNew))
                {
                    drNew = dtNew.NewRow();
                    foreach (string strKey in lstKey)
                    {
                        drNew[strKey] = drSource[strKey].ToString();
                    }
                    dtNew.Rows.Add(drNew);
                    dicRow.Add(sbKey.ToString(), drNew);
                }
                string strCode = drSource[strCodeColumn].ToString();
                if (string.IsNullOrEmpty(strCode))
                    continue;
                if (!dtNew.Columns.Contains(strCode))
                    dtNew.Columns.Add(strCode);
                drNew[strCode] = drSource[strValueColumn].ToString();
            }
            return dtNew;
        }

        /// <summary>
        /// 勾选的行
        /// </summary>
        private List<DataRow> m_lstGetChecked()
        {
            List<DataRow> lstRows = new List<DataRow>();
            for (int i = 0; i < m_objViewer.dgvData.Rows.Count; i++)
            {
                if (m_objViewer.dgvData.Rows[i].Cells[0].Value != null && m_objViewer.dgvData.Rows[i].Cells[0].Value.ToString().ToUpper() == "TRUE")
                {
                    lstRows.Add(m_objViewer.dgvData.Rows[i].Tag as DataRow);
                }
            }
            return lstRows;
        }

        /// <summary>
        /// 上传病案首页
        /// </summary>
        public void m_mthUpload()
        {
            m_mthUploadToYb("MedicalRecordFrontSheet", "病案首页", true);
        }

        /// <summary>
        /// 上传诊断信息
        /// </summary>
        public void m_mthUploadDiagnose()
        {
            m_mthUploadToYb("Diagnose", "诊断信息", false);
        }

        /// <summary>
        /// 上传出院信息
        /// </summary>
        public void m_mthUploadOutHjalriria()
        {
            m_mthUploadToYb("OutHjalriria", "出院信息", false);
        }

        private void m_mthUploadToYb(string strFunctionId, string strName, bool blnMarkUploaded)
        {
            if (m_objViewer.dgvData.Rows.Count == 0)
            {
                UtilTools.ShowWarn("没有数据，无法上传!");
                return;
            }
            List<DataRow> lstRows = m_lstGetChecked();
            if (lstRows.Count == 0)
            {
                UtilTools.ShowWarn("请选择需要上传的数据!");
                return;
            }
            string strError = string.Empty;
            int intOk = 0;
            WaittingUI.WaittingForWork(o =>
            {
                for (int i = 0; i < lstRows.Count; i++)
                {
                    o.UpdateMessage("共" + lstRows.Count + "条数据，正在上传" + strName + "第" + (i + 1) + "条");
                    OperateResult<DataTable> result = ybInterface.YB_DT_Invoke(strFunctionId, m_strCombinedData(strFunctionId, lstRows[i]), "program");
                    if (!result.IsSuccess)
                    {
                        // 一条失败即停止，后面的不再上传
                        strError = result.ErrorMessage;
                        break;
                    }
                    intOk++;
                    if (blnMarkUploaded && lstRows[i].Table.Columns.Contains("REGISTERID_CHR") && lstRows[i].Table.Columns.Contains("JZJLH"))
                    {
                        m_objDomain.m_lngModifyFirstPageUpdate(lstRows[i]["REGISTERID_CHR"].ToString(), lstRows[i]["JZJLH"].ToString(), true);
                    }
                }
            }, null, "请稍候", "系统处理中，请稍候...", m_objViewer);
            if (intOk > 0)
            {
                m_mthGetMedicalRecordFrontSheetInfo();
            }
            if (!string.IsNullOrEmpty(strError))
                UtilTools.ShowWarn(strError);
            else
                UtilTools.ShowOk("上传" + strName + "成功");
        }

        /// <summary>
        /// 组织上传报文
        /// </summary>
        private string m_strCombinedData(string strFunctionId, DataRow dr)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\" ?>");
            sb.Append("<program>");
            sb.Append("<function_id>" + strFunctionId + "</function_id>");
            sb.Append("<akb020>" + System.Security.SecurityElement.Escape(ybInterface.GetOrganCode()) + "</akb020>");
            foreach (DataColumn dc in dr.Table.Columns)
            {
                if (dc.ColumnName.ToUpper() == "REGISTERID_CHR")
                    continue;
                sb.Append("<" + dc.ColumnName.ToUpper() + ">" + System.Security.SecurityElement.Escape(dr[dc].ToString()) + "</" + dc.ColumnName.ToUpper() + ">");
            }
            sb.Append("</program>");
            return sb.ToString();
        }

        /// <summary>
        /// 全选/反选
        /// </summary>
        public void m_mthSelectAll(bool blAll)
        {
            if (m_objViewer.dgvData.Rows.Count > 0)
            {
                for (int i = 0; i < m_objViewer.dgvData.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell dgcbCell = (DataGridViewCheckBoxCell)m_objViewer.dgvData.Rows[i].Cells[0];
                    dgcbCell.Value = blAll;
                }
            }
            else
                MessageTip.Show(m_objViewer, "没有数据!");
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GDSBA.Gui
{
    /// <summary>
    /// 病案信息上传(frmMedicalRecordUpload)的控制类: 按条件列出病案, 把勾选的住院记录按病案表(HIS_BA1..HIS_BA9)
    /// 取数后经 clsIns_sqlSend 写入病案系统, 记上/撤销上传标志, 导出列表.
    /// </summary>
    public class clsMedicalRecordFrontSheet : clsController_Base
    {
        private frmMedicalRecordUpload m_objViewer;
        private clsDcl_Medical m_objDomain = new clsDcl_Medical();

        public clsMedicalRecordFrontSheet()
        {
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmMedicalRecordUpload)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 科室与文书名称
        /// </summary>
        public void m_mthInit()
        {
            DataTable dtDept;
            m_objDomain.m_lngGetDept(out dtDept);
            m_objViewer.txtDept.m_mthBindingSource(dtDept);

            DataTable dtEmr;
            m_objDomain.m_lngGetEmrName(m_objViewer.p_strCaseType, out dtEmr);
            if (dtEmr.Rows.Count > 0 && dtEmr.Columns.Contains("id") && dtEmr.Columns.Contains("text"))
            {
                m_objViewer.cmbName.DisplayMember = "text";
                m_objViewer.cmbName.ValueMember = "id";
                m_objViewer.cmbName.DataSource = dtEmr;
                if (!string.IsNullOrEmpty(m_objViewer.p_strCaseId))
                    m_objViewer.cmbName.SelectedValue = m_objViewer.p_strCaseId;
            }
        }

        /// <summary>
        /// 当前选中病案表名(HIS_BA1..HIS_BA9), 取下拉文本最后一个"_"后的部分
        /// </summary>
        private string m_strTableName
        {
            get
            {
                string strText = m_objViewer.cmbBA.Text;
                int intPos = strText.IndexOf("_HIS_");
                return intPos < 0 ? strText : strText.Substring(intPos + 1);
            }
        }

        /// <summary>
        /// 查询病案列表
        /// </summary>
        public void m_mthGetMedicalRecordFrontSheetInfo()
        {
            string strStart = "", strEnd = "", strInpatientId = "", strStatus = "", strDeptId = "";
            m_objViewer.Invoke(new Action(() =>
            {
                if (m_objViewer.checkBox1.Checked)
                {
                    strStart = m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
                    strEnd = m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
                }
                if (m_objViewer.checkBox2.Checked)
                    strInpatientId = m_objViewer.txtInpatientId.Text.Trim();
                if (m_objViewer.rdoNoSend.Checked)
                    strStatus = "0";
                else if (m_objViewer.rdoSend.Checked)
                    strStatus = "1";
                if (m_objViewer.txtDept.Text.Trim().Length > 0)
                    strDeptId = m_objViewer.txtDept.StrItemId;
            }));

            DataTable dt;
            m_objDomain.m_lngGetMedicalRecordUploadList(m_objViewer.p_strCaseId, strDeptId, strStart, strEnd, strInpatientId, strStatus, out dt);
            m_objViewer.Invoke(new Action(() =>
            {
                m_objViewer.dgvData.DataSource = dt;
            }));
        }

        /// <summary>
        /// 全选/全不选
        /// </summary>
        public void m_mthSelectAll(bool blAll)
        {
            for (int i = 0; i < m_objViewer.dgvData.Rows.Count; i++)
            {
                m_objViewer.dgvData.Rows[i].Cells[0].Value = blAll;
            }
        }

        /// <summary>
        /// 勾选行的住院登记ID
        /// </summary>
        private List<string> m_lstGetCheckedRegisterId()
        {
            List<string> lstID = new List<string>();
            m_objViewer.dgvData.EndEdit();
            DataTable dt = m_objViewer.dgvData.DataSource as DataTable;
            for (int i = 0; i < m_objViewer.dgvData.Rows.Count; i++)
            {
                DataGridViewRow row = m_objViewer.dgvData.Rows[i];
                if (row.Cells[0].Value != null && row.Cells[0].Value.ToString().ToUpper() == "TRUE")
                {
                    DataRowView drv = row.DataBoundItem as DataRowView;
                    if (drv != null && dt.Columns.Contains("registerid_chr"))
                        lstID.Add(drv["registerid_chr"].ToString());
                }
            }
            return lstID;
        }

        /// <summary>
        /// 上传当前病案表
        /// </summary>
        public void m_mthUpload()
        {
            m_thUploadBASY();
        }

        /// <summary>
        /// 切换文书: 记下当前文书, 清空列表
        /// </summary>
        public void m_thChangeBASY()
        {
            m_objViewer.p_strCaseId = m_objViewer.cmbName.SelectedItemValue;
            m_objViewer.dgvData.DataSource = null;
        }

        /// <summary>
        /// 上传勾选病人的病案表数据到病案系统
        /// </summary>
        public void m_thUploadBASY()
        {
            List<string> lstRegisterId = m_lstGetCheckedRegisterId();
            if (lstRegisterId.Count == 0)
            {
                UtilTools.ShowWarn("请选择需要上传的数据");
                return;
            }
            string strTable = m_strTableName;
            DataTable dtData;
            m_objDomain.m_lngGetHISBAData(strTable, m_objViewer.p_strCaseId, lstRegisterId.ToArray(), out dtData);
            if (dtData.Rows.Count == 0)
            {
                UtilTools.ShowWarn("没有取到" + strTable + "的上传数据");
                return;
            }
            List<string> listID = null, listZYH = null;
            long lngRes = -1;
            try
            {
                lngRes = new clsIns_sqlSend().m_lngSaveData_HISBA(strTable, dtData, out listID, out listZYH);
            }
            catch (Exception ex)
            {
                // 病案系统连不上时 m_lngSaveData_HISBA 打不开连接, 异常从这里报出.
                new clsLogText().LogError(ex);
                UtilTools.ShowWarn("连接病案系统失败: " + ex.Message);
                return;
            }
            if (lngRes > 0)
            {
                // 只有 HIS_BA1 逐行返回成功的登记号, 其余病案表整批成功.
                if (strTable != "HIS_BA1")
                {
                    listID = lstRegisterId;
                    listZYH = new List<string>();
                    foreach (DataRow dr in dtData.Rows)
                        listZYH.Add(dtData.Columns.Contains("FPRN") ? dr["FPRN"].ToString() : string.Empty);
                    while (listZYH.Count < listID.Count) listZYH.Add(string.Empty);
                }
                if (listID.Count > 0)
                    m_objDomain.m_lngSaveUploadFlag(m_objViewer.p_strCaseId, strTable, listID, listZYH);
                UtilTools.ShowOk("上传完成, 成功 " + listID.Count + " 条");
                m_mthGetMedicalRecordFrontSheetInfo();
            }
        }

        /// <summary>
        /// 导出列表
        /// </summary>
        public void m_thExportBASY()
        {
            DataTable dt = m_objViewer.GetDgvToTable(m_objViewer.dgvData);
            clsExcelConverter.m_mthExportToExcel(true, m_objViewer.Text, null, m_objViewer.Text, dt);
        }

        /// <summary>
        /// 撤销勾选病人的上传
        /// </summary>
        public void m_thCancleUploadBASY()
        {
            List<string> lstRegisterId = m_lstGetCheckedRegisterId();
            if (lstRegisterId.Count == 0)
            {
                UtilTools.ShowWarn("请选择需要撤销上传的数据");
                return;
            }
            long lngRes = m_objDomain.m_lngCancelUpload(m_objViewer.p_strCaseId, lstRegisterId, m_objViewer.chkCancelEmrCase.Checked);
            if (lngRes > 0)
            {
                UtilTools.ShowOk("撤销上传成功");
                m_mthGetMedicalRecordFrontSheetInfo();
            }
            else
            {
                UtilTools.ShowWarn("撤销上传失败");
            }
        }
    }
}

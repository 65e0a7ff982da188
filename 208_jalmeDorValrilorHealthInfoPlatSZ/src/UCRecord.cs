// 护理病历录入 (frmInputTemplate 的 ucRecord, frmRecord 的内容): 选表单、按模板的数据元在 UCProDataGridAdvEx 中录入、保存为护理记录.
// No file of the part held it; written from the calls of clsCtl_InputTemplate / clsCtl_Template.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.Util;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.ValueObject;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui
{
    public class UCRecord : UserControl
    {
        private readonly clsDcl_Common m_objDomain = new clsDcl_Common();
        private readonly Panel m_pnlTop = new Panel();
        private readonly Label m_lblTemplate = new Label();
        private readonly Button m_btnNew = new Button();
        private readonly Button m_btnSave = new Button();
        internal readonly UCProDataGridAdvEx dgvRecord = new UCProDataGridAdvEx();

        /// <summary>
        /// 表单类型(frmTemplateList 按它列出模板)
        /// </summary>
        private readonly string m_strTempType;
        private string m_strRegisterId = string.Empty;
        private string m_strSeqId = string.Empty;
        private string m_strTempId = string.Empty;

        /// <summary>
        /// 护理记录保存后(记录号, 记录时间)
        /// </summary>
        public event TemplageReocordDelegate TemplateRecordSaved;

        public UCRecord() : this(string.Empty)
        {
        }

        public UCRecord(string p_strTempType)
        {
            m_strTempType = p_strTempType;
            m_pnlTop.Dock = DockStyle.Top;
            m_pnlTop.Height = 36;
            m_lblTemplate.SetBounds(6, 9, 400, 20);
            m_btnNew.Text = "新建记录";
            m_btnNew.SetBounds(420, 4, 80, 28);
            m_btnNew.Click += (s, e) => m_mthNewRecord();
            m_btnSave.Text = "保存";
            m_btnSave.SetBounds(506, 4, 70, 28);
            m_btnSave.Click += (s, e) => m_mthSaveRecord();
            m_pnlTop.Controls.AddRange(new Control[] { m_lblTemplate, m_btnNew, m_btnSave });
            dgvRecord.Dock = DockStyle.Fill;
            this.Controls.Add(dgvRecord);
            this.Controls.Add(m_pnlTop);
            this.Size = new Size(600, 400);
        }

        /// <summary>
        /// 当前病人
        /// </summary>
        public void SetRegisterId(string registerId)
        {
            m_strRegisterId = registerId;
        }

        /// <summary>
        /// 清空表单
        /// </summary>
        public void ClearLoadTemplate()
        {
            m_strSeqId = string.Empty;
            m_strTempId = string.Empty;
            m_lblTemplate.Text = string.Empty;
            dgvRecord.BindGridConfig(null);
        }

        /// <summary>
        /// 载入一条护理记录(记录号, 模板)
        /// </summary>
        public void SetLoadTemplate(string seqid, string tempid)
        {
            m_strSeqId = seqid;
            m_mthLoadTemplate(seqid, tempid);
        }

        /// <summary>
        /// 按模板载入空表单(记录号为空)或某条记录
        /// </summary>
        internal void m_mthLoadTemplate(string seqid, string tempid)
        {
            m_strTempId = tempid;
            DataTable dtTemp;
            m_objDomain.m_lngGetTemplate(tempid, string.Empty, out dtTemp);
            m_lblTemplate.Text = dtTemp.IsNullOrEmpty() ? string.Empty : "表单：" + dtTemp.Rows[0]["tempname"].ToString();
            DataTable dtElement;
            m_objDomain.m_lngGetTemplateElement(seqid, tempid, out dtElement);
            DataTable dtDomainItem;
            m_objDomain.m_lngGetTemplateElementDomainItem(tempid, out dtDomainItem);
            List<ProDataGridCellAdvConfig> lstConfig = new List<ProDataGridCellAdvConfig>();
            if (!dtElement.IsNullOrEmpty())
            {
                foreach (DataRow dr in dtElement.Rows)
                {
                    ProDataGridCellAdvConfig config = new ProDataGridCellAdvConfig();
                    config.Key = dr["deid"].ToString();
                    config.Name = dr["dename"].ToString();
                    config.Desc = dr["define"].ToString();
                    config.Unit = dr["unit"].ToString();
                    config.CellType = EnumHelper.DataElementEnum(dr["detype"].ToString());
                    config.DefaultValue = dr["defaultvalue"].ToString();
                    config.Required = dr["required_int"].ToString() == "1";
                    config.Value = dr["value_vchr"] == DBNull.Value ? (string.IsNullOrEmpty(seqid) ? config.DefaultValue : string.Empty) : dr["value_vchr"].ToString();
                    config.DomainValue = dr["domainvalue_vchr"] == DBNull.Value ? null : dr["domainvalue_vchr"].ToString();
                    if (!dtDomainItem.IsNullOrEmpty())
                    {
                        config.ValueConfig = dtDomainItem.Select("deid = " + config.Key)
                            .Select(p => new ListBoxDataGridItem { Code = p["code"].ToString(), Name = p["name"].ToString() }).ToList();
                    }
                    lstConfig.Add(config);
                }
            }
            dgvRecord.BindGridConfig(lstConfig);
        }

        /// <summary>
        /// 预览/录入时直接载入模板
        /// </summary>
        public void ShowLoadTemplate(string seqid, string tempid)
        {
            m_strSeqId = seqid;
            m_mthLoadTemplate(seqid, tempid);
        }

        private void m_mthNewRecord()
        {
            if (string.IsNullOrEmpty(m_strRegisterId))
            {
                UtilHelper.ShowWarn("请先选择病人");
                return;
            }
            using (frmTemplateList frm = new frmTemplateList(m_strTempType))
            {
                if (frm.ShowDialog(this) != DialogResult.OK || frm.SelectRow == null) return;
                m_strSeqId = string.Empty;
                m_mthLoadTemplate(string.Empty, frm.SelectRow["tempid"].ToString());
            }
        }

        private void m_mthSaveRecord()
        {
            if (string.IsNullOrEmpty(m_strTempId))
            {
                UtilHelper.ShowWarn("请先选择表单");
                return;
            }
            dgvRecord.EndEdit();
            List<ProDataGridCellAdvConfig> lstConfig = dgvRecord.GetDataGridValus();
            ProDataGridCellAdvConfig objEmpty = lstConfig.FirstOrDefault(p => p.Required && string.IsNullOrEmpty(p.Value));
            if (objEmpty != null)
            {
                UtilHelper.ShowWarn(objEmpty.Name + " 不能为空");
                return;
            }
            long lngRes;
            if (string.IsNullOrEmpty(m_strSeqId))
            {
                if (string.IsNullOrEmpty(m_strRegisterId))
                {
                    UtilHelper.ShowWarn("请先选择病人");
                    return;
                }
                string strSeq, strDat;
                lngRes = m_objDomain.m_lngSaveTemplateRecord(m_strRegisterId, m_strTempId, lstConfig, out strSeq, out strDat);
                if (lngRes > 0)
                {
                    m_strSeqId = strSeq;
                    if (TemplateRecordSaved != null) TemplateRecordSaved(strSeq, strDat);
                }
            }
            else
            {
                lngRes = m_objDomain.m_lngModifyTemplateRecord(m_strSeqId, lstConfig);
                if (lngRes > 0 && TemplateRecordSaved != null) TemplateRecordSaved(m_strSeqId, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (lngRes > 0)
            {
                UtilHelper.ShowOk("保存成功");
            }
            else
            {
                UtilHelper.ShowWarn("保存失败");
            }
        }
    }

    /// <summary>
    /// 护理表单窗口(模板预览): new frmRecord(表单类型).ShowLoadTemplate(记录号, 模板)
    /// </summary>
    public class frmRecord : Form
    {
        private readonly UCRecord ucRecord;

        public frmRecord(string p_strTempType)
        {
            ucRecord = new UCRecord(p_strTempType);
            ucRecord.Dock = DockStyle.Fill;
            this.Controls.Add(ucRecord);
            this.Text = "护理表单";
            this.Size = new Size(900, 600);
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// 载入模板(记录号为空时为空表单)并显示
        /// </summary>
        public void ShowLoadTemplate(string seqid, string tempid)
        {
            // 表格显示后再载入: 载入时写单元格值, UCProDataGridAdvEx 要用到当前单元格
            this.Shown += (s, e) => ucRecord.ShowLoadTemplate(seqid, tempid);
            this.ShowDialog();
        }
    }
}

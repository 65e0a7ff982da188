using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Domain;
using jalmeDor.Valrilor.UmsPlatPlatform.Utils;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;
using Newtonsoft.Json;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui
{
    /// <summary>
    /// 录入模板: 按模板取数据元(元素表每行一个元素, 列名同 ProDataGridCellAdvConfig 的属性; 值域表按 Key 归到元素),
    /// 在 UCProDataGridAdvEx 中录入, 保存为模板记录(无记录ID时新增, 否则修改)
    /// </summary>
    public class UCInputTemplate : UserControl
    {
        private readonly clsDcl_Common m_objSvc = new clsDcl_Common();
        private readonly UCProDataGridAdvEx dgvTemplate;
        private readonly Button btnSave;
        private string m_strTempId = string.Empty;
        private string m_strRecordId = string.Empty;

        public UCInputTemplate()
        {
            dgvTemplate = new UCProDataGridAdvEx();
            dgvTemplate.Dock = DockStyle.Fill;
            dgvTemplate.AllowUserToAddRows = false;

            FlowLayoutPanel plTop = new FlowLayoutPanel();
            plTop.Dock = DockStyle.Top;
            plTop.Height = 40;
            btnSave = FormCommon.m_btnCreate("保存", delegate { FormCommon.m_mthRun(m_mthSave); });
            btnSave.Enabled = false;
            plTop.Controls.Add(btnSave);

            this.Controls.Add(dgvTemplate);
            this.Controls.Add(plTop);
        }

        /// <summary>
        /// 绑定模板(接口)的数据元
        /// </summary>
        /// <param name="p_strTempId">模板ID</param>
        /// <param name="p_strInterfaceId">取值域的接口ID</param>
        /// <param name="p_strRecordId">已有记录ID(空: 新录入)</param>
        public void BindInterface(string p_strTempId, string p_strInterfaceId, string p_strRecordId)
        {
            m_strTempId = p_strTempId ?? string.Empty;
            m_strRecordId = p_strRecordId ?? string.Empty;
            btnSave.Enabled = false;
            dgvTemplate.BindGridConfig(null);

            ResponseResult<DataTable> res = m_objSvc.m_lngGetTemplateElement(m_strRecordId, m_strTempId);
            if (res.code != ResultStatus.Success)
            {
                MessageUtil.ShowWarn(res.message);
                return;
            }
            List<ProDataGridCellAdvConfig> configs = res.data == null ? new List<ProDataGridCellAdvConfig>()
                : JsonConvert.DeserializeObject<List<ProDataGridCellAdvConfig>>(JsonConvert.SerializeObject(res.data));

            ResponseResult<DataTable> resDomain = m_objSvc.m_lngGetTemplateElementDomainItem(p_strInterfaceId);
            if (resDomain.code == ResultStatus.Success && resDomain.data != null && resDomain.data.Columns.Contains("Key"))
            {
                List<ListBoxItem> items = JsonConvert.DeserializeObject<List<ListBoxItem>>(JsonConvert.SerializeObject(resDomain.data));
                for (int i = 0; i < configs.Count; i++)
                {
                    string strKey = configs[i].Key;
                    List<ListBoxItem> lstValue = new List<ListBoxItem>();
                    for (int j = 0; j < resDomain.data.Rows.Count; j++)
                    {
                        if (Convert.ToString(resDomain.data.Rows[j]["Key"]) == strKey)
                        {
                            lstValue.Add(items[j]);
                        }
                    }
                    if (lstValue.Count > 0)
                    {
                        configs[i].ValueConfig = lstValue;
                    }
                }
            }

            foreach (ProDataGridCellAdvConfig config in configs.Where(p => string.IsNullOrEmpty(p.Value) && !string.IsNullOrEmpty(p.DefaultValue)))
            {
                config.Value = config.DefaultValue;
            }
            dgvTemplate.BindGridConfig(configs);
            btnSave.Enabled = configs.Count > 0;
        }

        private void m_mthSave()
        {
            dgvTemplate.EndEdit();
            List<ProDataGridCellAdvConfig> configs = dgvTemplate.GetDataGridValus();
            ProDataGridCellAdvConfig required = configs.FirstOrDefault(p => p.Required && string.IsNullOrEmpty(p.Value));
            if (required != null)
            {
                MessageUtil.ShowWarn(required.Name + "不能为空");
                return;
            }
            ResponseResult<TemplateInputResponse> res = string.IsNullOrEmpty(m_strRecordId)
                ? m_objSvc.m_lngSaveTemplateRecord(string.Empty, m_strTempId, configs)
                : m_objSvc.m_lngModifyTemplateRecord(m_strRecordId, configs);
            if (res.code != ResultStatus.Success)
            {
                MessageUtil.ShowWarn("保存失败。" + res.message);
                return;
            }
            if (res.data != null && !string.IsNullOrEmpty(res.data.RecordId))
            {
                m_strRecordId = res.data.RecordId;
            }
            MessageUtil.ShowOk("保存成功");
        }
    }
}

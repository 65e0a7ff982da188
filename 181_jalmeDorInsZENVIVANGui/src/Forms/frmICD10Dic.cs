using System;
using System.Windows.Forms;
using jalmeDor.Pub.DictionaryTool.Gui;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// ICD10 诊断选择(本部件用): 打开时交给 Pub.DictionaryTool.Gui 的 ICD10 选择框, 选中后返回编码与名称.
    /// </summary>
    public class frmICD10Dic : Form
    {
        /// <summary>选中的 ICD10 编码</summary>
        public string strICD10Code = string.Empty;
        /// <summary>选中的诊断名称</summary>
        public string strICDName = string.Empty;
        /// <summary>初始查询文本</summary>
        private string m_strFilter;

        public frmICD10Dic(string p_strFilter)
        {
            m_strFilter = p_strFilter;
            this.Text = "ICD10诊断选择";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.Size = new System.Drawing.Size(1, 1);
            this.Opacity = 0;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            string strName, strCode;
            clsShowICD10QueryForm objICD = new clsShowICD10QueryForm();
            if (objICD.ShowAndReturnCodeAndName(out strName, out strCode))
            {
                strICD10Code = strCode;
                strICDName = strName;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
    }
}

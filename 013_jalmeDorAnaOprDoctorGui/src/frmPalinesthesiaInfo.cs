using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 术后复苏记录信息停靠文档: 录入/显示 clsPACURecord 的各项内容
    /// </summary>
    public class frmPalinesthesiaInfo : jalmeDor.Ana.Control.Docking.DockContent, IDocumentView
    {
        private static readonly string[] s_strCaptions = { "体重", "身高", "脉搏", "体温", "呼吸", "舒张压", "收缩压", "血型", "精神状态",
            "失血量", "尿量", "其他出量", "麻醉用药", "麻醉效果", "特殊情况", "麻醉方式", "术前诊断", "ASA级别" };
        private TextBox[] m_txtItems;
        private TableLayoutPanel m_tlpMain;

        public frmPalinesthesiaInfo()
        {
            m_tlpMain = new TableLayoutPanel();
            m_tlpMain.Dock = DockStyle.Fill;
            m_tlpMain.AutoScroll = true;
            m_tlpMain.ColumnCount = 4;
            m_tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            m_tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            m_tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_txtItems = new TextBox[s_strCaptions.Length];
            for (int i = 0; i < s_strCaptions.Length; i++)
            {
                Label lbl = new Label();
                lbl.Text = s_strCaptions[i];
                lbl.TextAlign = ContentAlignment.MiddleRight;
                lbl.Dock = DockStyle.Fill;
                m_txtItems[i] = new TextBox();
                m_txtItems[i].Dock = DockStyle.Fill;
                m_tlpMain.Controls.Add(lbl, (i % 2) * 2, i / 2);
                m_tlpMain.Controls.Add(m_txtItems[i], (i % 2) * 2 + 1, i / 2);
            }
            this.Controls.Add(m_tlpMain);
            this.ClientSize = new Size(600, 400);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Text = "复苏记录";
        }

        #region IDocumentView 成员

        public void m_mthClear()
        {
            foreach (TextBox txt in m_txtItems) txt.Text = string.Empty;
        }

        public clsRecordContentBase RecordDocument
        {
            set
            {
                m_mthClear();
                clsPACURecord objRecord = value as clsPACURecord;
                if (objRecord == null) return;
                string[] strValues = { objRecord.m_strWeight, objRecord.m_strHeight, objRecord.m_strPulse, objRecord.m_strTemperature,
                    objRecord.m_strBreath, objRecord.m_strDBP, objRecord.m_strSBP, objRecord.m_strBlodType, objRecord.m_strMind,
                    objRecord.m_strBlood, objRecord.m_strUrine, objRecord.m_strOther, objRecord.m_strPreAnaDrug, objRecord.m_strAnaEffect,
                    objRecord.m_strSpeicalCase, objRecord.m_strAnaMode, objRecord.m_strPreOperationName, objRecord.m_strASALevel };
                for (int i = 0; i < strValues.Length; i++) m_txtItems[i].Text = strValues[i] ?? string.Empty;
            }
        }

        public void m_mthGetContent(ref clsRecordContentBase p_objContent)
        {
            clsPACURecord objRecord = p_objContent as clsPACURecord;
            if (objRecord == null) return;
            objRecord.m_strWeight = m_txtItems[0].Text;
            objRecord.m_strHeight = m_txtItems[1].Text;
            objRecord.m_strPulse = m_txtItems[2].Text;
            objRecord.m_strTemperature = m_txtItems[3].Text;
            objRecord.m_strBreath = m_txtItems[4].Text;
            objRecord.m_strDBP = m_txtItems[5].Text;
            objRecord.m_strSBP = m_txtItems[6].Text;
            objRecord.m_strBlodType = m_txtItems[7].Text;
            objRecord.m_strMind = m_txtItems[8].Text;
            objRecord.m_strBlood = m_txtItems[9].Text;
            objRecord.m_strUrine = m_txtItems[10].Text;
            objRecord.m_strOther = m_txtItems[11].Text;
            objRecord.m_strPreAnaDrug = m_txtItems[12].Text;
            objRecord.m_strAnaEffect = m_txtItems[13].Text;
            objRecord.m_strSpeicalCase = m_txtItems[14].Text;
            objRecord.m_strAnaMode = m_txtItems[15].Text;
            objRecord.m_strPreOperationName = m_txtItems[16].Text;
            objRecord.m_strASALevel = m_txtItems[17].Text;
        }

        public void m_mthSetPatientDefaultInfo(clsGlobalPatientBaseInfo_VO p_objPatient)
        {
        }

        #endregion
    }
}

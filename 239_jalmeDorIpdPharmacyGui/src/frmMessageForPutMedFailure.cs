using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 摆药失败信息: lists the medicine groups that could not be put.
    /// </summary>
    public class frmMessageForPutMedFailure : Form
    {
        private DataGridView m_dgvFailure;

        public frmMessageForPutMedFailure(List<clsPutMedicineGroupVo> p_lstFailure)
        {
            m_dgvFailure = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false };
            m_dgvFailure.Columns.Add("bedno", "床号");
            m_dgvFailure.Columns.Add("patientname", "病人");
            m_dgvFailure.Columns.Add("medicinename", "药品");
            m_dgvFailure.Columns.Add("amount", "数量");
            m_dgvFailure.Columns["medicinename"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Button btnClose = new Button { Text = "关闭", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom, Height = 28 };
            this.Controls.Add(m_dgvFailure);
            this.Controls.Add(btnClose);
            this.CancelButton = btnClose;
            this.ClientSize = new Size(520, 320);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "摆药失败信息";
            if (p_lstFailure != null)
            {
                foreach (clsPutMedicineGroupVo objGroup in p_lstFailure)
                {
                    foreach (clsPutMedicineDetailVo objDetail in objGroup.objPutMedicineDetailList)
                    {
                        m_dgvFailure.Rows.Add(objDetail.m_strBedNo, objDetail.m_strPatientName, objDetail.m_strMedicineName, objDetail.m_dblGetAmount.ToString());
                    }
                }
            }
        }
    }
}

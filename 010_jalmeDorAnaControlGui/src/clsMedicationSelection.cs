using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Gui
{
    /// <summary>
    /// 药品选择面板: 用药时间 + 按药品类别分组的药品列表
    /// </summary>
    public class clsMedicationSelection : UserControl
    {
        protected DateTimePicker m_dtpMedicationTime;
        protected ListView m_lsvMedicine;

        /// <summary>
        /// 选中药品(双击)
        /// </summary>
        public event EventHandler MedicineSelected;

        public clsMedicationSelection()
        {
            m_dtpMedicationTime = new DateTimePicker();
            m_lsvMedicine = new ListView();
            m_dtpMedicationTime.Dock = DockStyle.Top;
            m_dtpMedicationTime.Format = DateTimePickerFormat.Custom;
            m_dtpMedicationTime.CustomFormat = "yyyy-MM-dd HH:mm";
            m_lsvMedicine.Dock = DockStyle.Fill;
            m_lsvMedicine.View = View.Details;
            m_lsvMedicine.FullRowSelect = true;
            m_lsvMedicine.HideSelection = false;
            m_lsvMedicine.Columns.Add("药品", 140);
            m_lsvMedicine.Columns.Add("剂量", 60);
            m_lsvMedicine.Columns.Add("单位", 50);
            m_lsvMedicine.Columns.Add("规格", 80);
            m_lsvMedicine.DoubleClick += new EventHandler(m_lsvMedicine_DoubleClick);
            this.Controls.Add(m_lsvMedicine);
            this.Controls.Add(m_dtpMedicationTime);
        }

        /// <summary>
        /// 用药时间
        /// </summary>
        public DateTime MedicationTime
        {
            get { return m_dtpMedicationTime.Value; }
            set
            {
                if (value < m_dtpMedicationTime.MinDate || value > m_dtpMedicationTime.MaxDate) return;
                m_dtpMedicationTime.Value = value;
            }
        }

        /// <summary>
        /// 当前选中的药品
        /// </summary>
        public clsAnaDrugDesc SelectedMedicine
        {
            get { return m_lsvMedicine.SelectedItems.Count > 0 ? m_lsvMedicine.SelectedItems[0].Tag as clsAnaDrugDesc : null; }
        }

        /// <summary>
        /// 加入一个药品类别及其药品
        /// </summary>
        public void m_mthInitMedication(clsMedicineCategory p_objCategory)
        {
            if (p_objCategory == null) return;
            ListViewGroup objGroup = new ListViewGroup(p_objCategory.m_strID, p_objCategory.m_strName);
            m_lsvMedicine.Groups.Add(objGroup);
            if (p_objCategory.m_lstMedicines == null) return;
            foreach (clsAnaDrugDesc objDrug in p_objCategory.m_lstMedicines)
            {
                if (objDrug == null) continue;
                ListViewItem objItem = new ListViewItem(new string[] { objDrug.strDrugName, objDrug.fltQuantity.ToString(), objDrug.strUnitName, objDrug.strSpecificationDesc }, objGroup);
                objItem.Tag = objDrug;
                m_lsvMedicine.Items.Add(objItem);
            }
        }

        private void m_lsvMedicine_DoubleClick(object sender, EventArgs e)
        {
            if (MedicineSelected != null && SelectedMedicine != null) MedicineSelected(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// 补液输血选择面板
    /// </summary>
    public class clsLiquidSelection : clsMedicationSelection
    {
    }
}

// frmYBIpdManage 各表格的列: 按控制器按名所用的列写出.
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmYBIpdManage
    {
        private void m_mthAddColumns()
        {
            this.m_gdvChargeDetail.Columns.Add("status", "status");
            this.m_gdvChargeDetail.Columns.Add("nums", "nums");
            this.m_gdvChargeDetail.Columns.Add("struts", "struts");
            this.m_gdvChargeDetail.Columns.Add("selectflag", "selectflag");
            this.m_gdvChargeDetail.Columns.Add("money", "money");
            this.m_gdvChargeDetail.Columns.Add("price", "price");
            this.m_gdvChargeDetail.Columns.Add("hosSerial", "hosSerial");
            this.m_gdvChargeDetail.Columns.Add("oppSerialFee", "oppSerialFee");
            this.m_gdvChargeDetail.Columns.Add("begindate", "begindate");
            this.m_gdvChargeDetail.Columns.Add("colXZYYValue", "colXZYYValue");
            this.m_gdvChargeDetail.Columns.Add("sendFlag", "sendFlag");
        }
    }
}

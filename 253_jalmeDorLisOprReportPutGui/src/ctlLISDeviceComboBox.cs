using System.Data;
using System.Windows.Forms;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 检验仪器下拉框: 值为仪器ID(DEVICEID_CHR), 显示仪器名称(DEVICENAME_VCHR)
    /// </summary>
    public class ctlLISDeviceComboBox : ComboBox
    {
        /// <summary>
        /// 取仪器列表并绑定(第一行为空)
        /// </summary>
        public void m_mthInitDevice()
        {
            clsLisDevice_VO[] objDeviceArr = null;
            new clsDcl_HandInputReport().m_lngGetAllDevice(out objDeviceArr);
            DataTable dtbDevice = new DataTable("device");
            dtbDevice.Columns.Add("DEVICEID_CHR", typeof(string));
            dtbDevice.Columns.Add("DEVICENAME_VCHR", typeof(string));
            dtbDevice.Columns.Add("DEVICE_CODE_VCHR", typeof(string));
            dtbDevice.Rows.Add("", "", "");
            if (objDeviceArr != null)
            {
                foreach (clsLisDevice_VO objDevice in objDeviceArr)
                {
                    if (objDevice != null)
                    {
                        dtbDevice.Rows.Add(objDevice.m_strDeviceID, objDevice.m_strDeviceName, objDevice.m_strDeviceCode);
                    }
                }
            }
            this.DisplayMember = "DEVICENAME_VCHR";
            this.ValueMember = "DEVICEID_CHR";
            this.DataSource = dtbDevice;
        }

        /// <summary>
        /// 仪器ID对应的仪器名称, 找不到时返回ID本身
        /// </summary>
        public string m_strGetDeviceName(string p_strDeviceID)
        {
            DataTable dtbDevice = this.DataSource as DataTable;
            if (dtbDevice != null && !string.IsNullOrEmpty(p_strDeviceID))
            {
                foreach (DataRow drDevice in dtbDevice.Rows)
                {
                    if (drDevice["DEVICEID_CHR"].ToString().Trim() == p_strDeviceID.Trim())
                    {
                        return drDevice["DEVICENAME_VCHR"].ToString();
                    }
                }
            }
            return p_strDeviceID;
        }
    }
}

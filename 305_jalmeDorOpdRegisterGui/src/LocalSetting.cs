using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 本机配置（登录档案）的写入：与 clsGlobalValueTool.m_strReadXML(路径, key, 属性) 对应，
    /// 把值写进登录时载入的登录档案表（路径\key、属性名所在的行），本次登录中随后的读取即得到新值。
    /// </summary>
    public static class LocalSetting
    {
        public static bool m_blnWriteXML(string p_strXMLPath, string key, string attribute, string value, bool blnShowMsg)
        {
            bool blnRes = false;
            try
            {
                DataTable dtbLoginFile = clsGlobalValueTool.m_ObjGlobalLoginInfo.dtLoginfile;
                if (string.IsNullOrEmpty(key))
                    key = "AnyOne";
                string strParentPath = p_strXMLPath + "\\" + key;
                foreach (DataRow dr in dtbLoginFile.Rows)
                {
                    if (dr["parentpath_vchr"].ToString() == strParentPath && dr["name_vchr"].ToString() == attribute)
                    {
                        dr["value_vchr"] = value;
                        blnRes = true;
                    }
                }
                if (!blnRes)
                {
                    DataRow drNew = dtbLoginFile.NewRow();
                    drNew["parentpath_vchr"] = strParentPath;
                    drNew["name_vchr"] = attribute;
                    drNew["value_vchr"] = value;
                    dtbLoginFile.Rows.Add(drNew);
                    blnRes = true;
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("写入本机配置 " + p_strXMLPath + " 失败：" + ex.Message);
                blnRes = false;
            }
            if (!blnRes && blnShowMsg)
                MessageBox.Show("写入本机配置失败：" + p_strXMLPath, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return blnRes;
        }
    }
}

using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 本机配置（登录档案）的写入：与 clsGlobalValueTool.m_strReadXML(路径, key, 属性) 对应，
    /// 把值写进登录时载入的登录档案表（路径\key、属性名所在的行），本次登录中随后的读取即得到新值；
    /// 同时经登录档案的中间件（clsDcl_PrintSetting）写回 t_bse_loginfile，下次登录时载入的也是新值。
    /// </summary>
    public static class LocalSetting
    {
        public static bool m_blnWriteXML(string p_strXMLPath, string key, string attribute, string value, bool blnShowMsg)
        {
            bool blnRes = false;
            try
            {
                DataTable dtbLoginFile = clsGlobalValueTool.m_ObjGlobalLoginInfo.dtLoginfile;
                string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                jalmeDor.Base.Dict.Gui.clsDcl_PrintSetting objLoginFileDcl = new jalmeDor.Base.Dict.Gui.clsDcl_PrintSetting();
                if (string.IsNullOrEmpty(key))
                    key = "AnyOne";
                string strParentPath = p_strXMLPath + "\\" + key;
                bool blnFound = false;
                foreach (DataRow dr in dtbLoginFile.Rows)
                {
                    if (dr["parentpath_vchr"].ToString() == strParentPath && dr["name_vchr"].ToString() == attribute)
                    {
                        dr["value_vchr"] = value;
                        blnFound = true;
                    }
                }
                if (blnFound)
                {
                    blnRes = objLoginFileDcl.m_lngModdifySetting(strHjalririaID, strParentPath, attribute, attribute, value, 0, string.Empty) > 0;
                }
                else
                {
                    jalmeDor.Base.ValueObject.clsLoginFile objLoginFile = new jalmeDor.Base.ValueObject.clsLoginFile();
                    objLoginFileDcl.m_lngGetMaxModuleID(strHjalririaID, out objLoginFile.strModuleid);
                    objLoginFile.strPraentPath = strParentPath;
                    objLoginFile.strName = attribute;
                    objLoginFile.strValue = value;
                    DataRow drNew = dtbLoginFile.NewRow();
                    drNew["moduleid_chr"] = objLoginFile.strModuleid;
                    drNew["parentpath_vchr"] = strParentPath;
                    drNew["name_vchr"] = attribute;
                    drNew["value_vchr"] = value;
                    dtbLoginFile.Rows.Add(drNew);
                    blnRes = objLoginFileDcl.m_lngSaveSetting(strHjalririaID, objLoginFile) > 0;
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

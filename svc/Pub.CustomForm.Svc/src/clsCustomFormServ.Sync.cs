using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pub.CustomForm.Svc
{
    /// <summary>
    /// 自定义表单与系统表单(gui_info, 其控件 gui_control)的字段对应(331 frmSetSyncField): 表单数据同步到的目标表单(direction_int 0)
    /// 与取数的来源表单(direction_int 1), 对应字段为 XML, 表 t_custom_sync
    /// </summary>
    public partial class clsCustomFormServ
    {
        /// <summary>
        /// 可作同步目标的系统表单及其控件
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllTarget_GUI(out clsCustom_Target_GUI[] p_objTargetArr, string p_hjalririaID)
        {
            return s_lngGetGuiForms(out p_objTargetArr, p_hjalririaID);
        }

        /// <summary>
        /// 可作取数来源的系统表单及其控件
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllSource_GUI(out clsCustom_Target_GUI[] p_objTargetArr, string p_hjalririaID)
        {
            return s_lngGetGuiForms(out p_objTargetArr, p_hjalririaID);
        }

        [AutoComplete]
        public long m_lngAddTarSyncField(ref clsCustom_Sync p_objField, string p_hjalririaID)
        {
            return s_lngAddSync(0, p_objField, p_hjalririaID);
        }

        [AutoComplete]
        public long m_lngAddSouSyncField(ref clsCustom_Sync p_objField, string p_hjalririaID)
        {
            return s_lngAddSync(1, p_objField, p_hjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdateTarSyncField(clsCustom_Sync p_objField, string p_strhjalririaid)
        {
            return s_lngUpdateSync(0, p_objField, p_strhjalririaid);
        }

        [AutoComplete]
        public long m_lngUpdateSouSyncField(clsCustom_Sync p_objField, string p_strhjalririaid)
        {
            return s_lngUpdateSync(1, p_objField, p_strhjalririaid);
        }

        [AutoComplete]
        public long m_lngDeleteTarSync(int p_intForm_ID, string p_strTargetFormID, string p_strhjalririaid)
        {
            return s_lngDeleteSync(0, p_intForm_ID, p_strTargetFormID, p_strhjalririaid);
        }

        [AutoComplete]
        public long m_lngDeleteSouSync(int p_intForm_ID, string p_strSourceFormID, string p_strhjalririaid)
        {
            return s_lngDeleteSync(1, p_intForm_ID, p_strSourceFormID, p_strhjalririaid);
        }

        /// <summary>
        /// 表单到目标表单的字段对应; 没有时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetTarSyncField(int p_intForm_ID, string p_strTargetFormID, out clsCustom_Sync p_objSyncField, string p_strhjalririaid)
        {
            return s_lngGetSync(0, p_intForm_ID, p_strTargetFormID, out p_objSyncField, p_strhjalririaid);
        }

        /// <summary>
        /// 来源表单到表单的字段对应; 没有时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetSouSyncField(int p_intForm_ID, string p_strSourceFormID, out clsCustom_Sync p_objSyncField, string p_strhjalririaid)
        {
            return s_lngGetSync(1, p_intForm_ID, p_strSourceFormID, out p_objSyncField, p_strhjalririaid);
        }

        private static long s_lngGetGuiForms(out clsCustom_Target_GUI[] p_objTargetArr, string p_strHjalririaID)
        {
            DataTable dtbControl;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select g.form_id, g.form_desc, c.control_id, c.control_desc
  from gui_info g
  join gui_control c on c.form_id = g.form_id and c.hjalririaid_chr = g.hjalririaid_chr
 where g.hjalririaid_chr = ?
 order by g.form_id, c.order_no, c.control_id", out dtbControl, p_strHjalririaID);
            List<clsCustom_Target_GUI> lstForm = new List<clsCustom_Target_GUI>();
            List<clsCustom_Target_Control> lstControl = new List<clsCustom_Target_Control>();
            foreach (DataRow dr in dtbControl.Rows)
            {
                if (lstForm.Count == 0 || lstForm[lstForm.Count - 1].m_strTarget_Form_ID != dr["form_id"].ToString())
                {
                    if (lstForm.Count > 0)
                    {
                        lstForm[lstForm.Count - 1].m_objControlArr = lstControl.ToArray();
                    }
                    lstForm.Add(new clsCustom_Target_GUI { m_strTarget_Form_ID = dr["form_id"].ToString(), m_strTarget_Form_Desc = dr["form_desc"].ToString() });
                    lstControl.Clear();
                }
                lstControl.Add(new clsCustom_Target_Control { m_strControl_ID = dr["control_id"].ToString(), m_strControl_Desc = dr["control_desc"].ToString() });
            }
            if (lstForm.Count > 0)
            {
                lstForm[lstForm.Count - 1].m_objControlArr = lstControl.ToArray();
            }
            p_objTargetArr = lstForm.ToArray();
            return lngRes;
        }

        private static long s_lngAddSync(int p_intDirection, clsCustom_Sync p_objField, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("insert into t_custom_sync (formid_int, other_form_id, direction_int, hjalririaid_chr, syncfield_txt) values (?, ?, ?, ?, ?)",
                p_objField.m_intForm_ID, p_objField.m_strTarget_Form_ID, p_intDirection, p_strHjalririaID, p_objField.m_strSyncField);
        }

        private static long s_lngUpdateSync(int p_intDirection, clsCustom_Sync p_objField, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_custom_sync set syncfield_txt = ? where formid_int = ? and other_form_id = ? and direction_int = ? and hjalririaid_chr = ?",
                p_objField.m_strSyncField, p_objField.m_intForm_ID, p_objField.m_strTarget_Form_ID, p_intDirection, p_strHjalririaID);
        }

        private static long s_lngDeleteSync(int p_intDirection, int p_intFormID, string p_strOtherFormID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_custom_sync where formid_int = ? and other_form_id = ? and direction_int = ? and hjalririaid_chr = ?",
                p_intFormID, p_strOtherFormID, p_intDirection, p_strHjalririaID);
        }

        private static long s_lngGetSync(int p_intDirection, int p_intFormID, string p_strOtherFormID, out clsCustom_Sync p_objSync, string p_strHjalririaID)
        {
            DataTable dtbSync;
            long lngRes = clsParameterSqlTool.s_lngQuery("select syncfield_txt from t_custom_sync where formid_int = ? and other_form_id = ? and direction_int = ? and hjalririaid_chr = ?",
                out dtbSync, p_intFormID, p_strOtherFormID, p_intDirection, p_strHjalririaID);
            p_objSync = null;
            if (dtbSync.Rows.Count > 0)
            {
                p_objSync = new clsCustom_Sync { m_intForm_ID = p_intFormID, m_strTarget_Form_ID = p_strOtherFormID, m_strSyncField = dtbSync.Rows[0][0].ToString() };
            }
            return lngRes;
        }
    }
}

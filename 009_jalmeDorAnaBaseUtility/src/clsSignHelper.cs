/*
 * Groups the signature records of an operation form by role and fills form controls from them. A
 * fixed table maps control names beginning with "m_" to role labels; m_mthInitSign files each
 * record under that label, or under its own control name otherwise, keeping per label both the
 * list of records and a comma-joined string of the signers' last names. Callers read these by
 * label, replace one label's list, or flatten all lists, and the static m_mthSetSign puts one
 * record into the matching child control of a container.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Emr.ValueObject;
using System.Windows.Forms;
namespace jalmeDor.Ana.Base.Utility
{
    public class clsSignHelper
    {
        private Dictionary<string, string> m_lstTag = new Dictionary<string, string>();
        private Dictionary<string, string> m_lstName = new Dictionary<string, string>();
        private Dictionary<string, List<clsEmrSigns_VO>> m_lstSign =
            new Dictionary<string, List<clsEmrSigns_VO>>();
        public clsSignHelper(ICollection<clsEmrSigns_VO> p_lstSign)
        {
            // The tag table is filled before any record is filed, because m_mthInitSign looks
            // names up in it.
            m_mthInitTag();
            if (p_lstSign == null)
                return;
            m_mthInitSign(p_lstSign);
        }
        private void m_mthInitTag()
        {
            m_lstTag.Add("m_txtOperationDoctor", "主刀医师");
            m_lstTag.Add("m_txtAssistant1", "一助");
            m_lstTag.Add("m_txtAssistant2", "二助");
            m_lstTag.Add("m_txtAssistant3", "三助");
            m_lstTag.Add("m_txtAssistant4", "四助");
            m_lstTag.Add("m_lsvAnaesthetist", "麻醉医师");
            m_lstTag.Add("m_lsvScrubNurse", "洗手护士");
            m_lstTag.Add("m_lsvCirculatingNurse", "巡回护士");
            m_lstTag.Add("m_txtApproveDoctor", "审批医师");
            m_lstTag.Add("m_txtApplyDoctor", "开单医师");
            m_lstTag.Add("m_txtChargeDoctor", "主管医师");
            m_lstTag.Add("m_txtArchiater", "主任医师");
        }
        public string m_strGetRelateTag(string strSignTag)
        {
            // Unknown names come back unchanged, which matches how m_mthInitSign files records
            // whose names do not begin with "m_".
            if (m_lstTag.ContainsKey(strSignTag))
                return m_lstTag[strSignTag];
            else
                return strSignTag;
        }
        #region public method
        public string m_strGetSignName(string p_strTag)
        {
            // Returns an empty string, not null, for a label with no signers.
            if (m_lstName.ContainsKey(p_strTag))
                return m_lstName[p_strTag];
            else
                return string.Empty;
        }
        public ICollection<clsEmrSigns_VO> m_lstGetSigns(string p_strTag)
        {
            if (m_lstSign.ContainsKey(p_strTag))
                return m_lstSign[p_strTag];
            return null;
        }
        public clsEmrSigns_VO[] m_lstGetSigns()
        {
            List<clsEmrSigns_VO> lstSign = new List<clsEmrSigns_VO>();
            // Records come out in the dictionary's enumeration order, each label's records in the
            // order they were added.
            foreach (List<clsEmrSigns_VO> lstTemp in m_lstSign.Values)
                lstSign.AddRange(lstTemp);
            return lstSign.ToArray();
        }
        public void m_mthChangeSign(String p_strTag, List<clsEmrSigns_VO> p_lstSign)
        {
            // Only the record list changes; the joined name held in m_lstName for this label stays
            // as it was.
            if (m_lstSign.ContainsKey(p_strTag))
                m_lstSign[p_strTag] = p_lstSign;
            else
                m_lstSign.Add(p_strTag, p_lstSign);
        }
        #endregion
        public void m_mthInitSign(ICollection<clsEmrSigns_VO> p_lstSign)
        {
            // Both dictionaries are emptied first, so a call replaces all earlier signers, and a
            // null collection leaves them empty.
            m_lstName.Clear();
            m_lstSign.Clear();
            if (p_lstSign == null)
                return;
            string strTag = string.Empty;
            List<clsEmrSigns_VO> lstSign = null;
            foreach (clsEmrSigns_VO objSign in p_lstSign)
            {
                // A name beginning with "m_" must be a key of the tag table, or the indexer throws
                // KeyNotFoundException.
                if(objSign.controlName.StartsWith("m_"))
                    strTag=m_lstTag[objSign.controlName];
                else
                    strTag = objSign.controlName;
                if (m_lstSign.ContainsKey(strTag))
                {
                    lstSign = m_lstSign[strTag];
                    // For two records under one label with last names A and B, the stored name
                    // becomes "A,B".
                    m_lstName[strTag] = m_lstName[strTag] + "," + objSign.objEmployee.m_strLASTNAME_VCHR;
                }
                else
                {
                    lstSign = new List<clsEmrSigns_VO>();
                    m_lstSign.Add(strTag, lstSign);
                    m_lstName.Add(strTag, objSign.objEmployee.m_strLASTNAME_VCHR);
                }
                lstSign.Add(objSign);
            }
        }
        public static void m_mthSetSign(clsEmrSigns_VO p_objSign, Control p_ctl)
        {
            string strConTrolName = string.Empty;
            foreach (Control ctl in p_ctl.Controls)
            {

                // Records named "m_..." are matched against the control's Name, others against its
                // AccessibleDescription; only direct children of the container are searched.
                if(p_objSign.controlName.StartsWith("m_"))
                    strConTrolName =ctl.Name;
                else
                    strConTrolName = ctl.AccessibleDescription;
                if (strConTrolName == p_objSign.controlName)
                {
                    if (ctl is TextBox)
                    {
                        ctl.Text = p_objSign.objEmployee.m_strLASTNAME_VCHR;
                        ctl.Tag = p_objSign.objEmployee;
                        break;
                    }
                    else if(ctl is ListView)
                    {
                        ListView lsv = ctl as ListView;
                        ListViewItem li = new ListViewItem(p_objSign.objEmployee.m_strLASTNAME_VCHR);
                        li.SubItems.Add(p_objSign.objEmployee.m_strEMPID_CHR);
                        // The third column gets "0" when the employee has no level.
                        if (string.IsNullOrEmpty(p_objSign.objEmployee.m_strLEVEL_CHR))
                            li.SubItems.Add("0");
                        else
                        li.SubItems.Add(p_objSign.objEmployee.m_strLEVEL_CHR);
                        li.Tag = p_objSign.objEmployee;
                        lsv.Items.Add(li);
                        break;

                    }
                    else
                    {
                        // A matching control of another type ends the search without any change.
                        break;
                    }
                }
            }
        }
    }
}

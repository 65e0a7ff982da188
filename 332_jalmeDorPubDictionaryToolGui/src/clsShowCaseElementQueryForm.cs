/*
 * Lets the user pick a case element from a caller-supplied DataTable in a single-selection dialog
 * and turns the chosen row into a clsCaseElementMain. The table comes from the constructor or
 * m_mthSetDataSource and must be set before ShowAndReturnCodeAndName; otherwise that method
 * returns false without showing anything.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;
using System.Data;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
    /// <summary>
    /// 病历元素查询
    /// </summary>
    public class clsShowCaseElementQueryForm
    {
        private frmQueryGridViewSingle m_frmQuery = null;
        private DataTable m_dtbSource = null;
        public clsShowCaseElementQueryForm() {
            m_dtbSource = null;
        }

        public clsShowCaseElementQueryForm(DataTable p_dtbSource)
        {
            m_dtbSource = p_dtbSource;
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="p_dtbSource">DataTable</param>
        public void m_mthSetDataSource(DataTable p_dtbSource) 
        {
            m_dtbSource = p_dtbSource;
        }

        /// <summary>
        /// 病历元素查询，返回对象
        /// </summary>
        /// <param name="p_objMain">病历元素对象</param>
        /// <returns>成功，返回true</returns>
        public bool ShowAndReturnCodeAndName(out clsCaseElementMain p_objMain)
        {
            p_objMain = null;
            if (m_dtbSource == null)
            {
                return false;
            }

            m_frmQuery = new frmQueryGridViewSingle(m_dtbSource);
            m_frmQuery.m_StrSearchColumns = new string[] { "name", "code", "emr_de_vchr" };
            // Refresh is hidden because this class has no way to reload the caller's table.
            m_frmQuery.m_mthSetRefreshVisible(false);

            DialogResult dr = m_frmQuery.ShowDialog();

            if(dr==DialogResult.OK)
            {
                // The picked code is looked up again in the source, with its quotes doubled for
                // the Select filter; for example, ab'c becomes code='ab''c'. A null code searches
                // for an empty one, and only the first match is used.
                DataRow[] rows =m_dtbSource.Select("code='"+(m_frmQuery.m_strCode ?? string.Empty).Replace("'", "''")+"'");
                if (rows != null && rows.Length > 0)
                {
                    p_objMain = new clsCaseElementMain();
                    // The source must hold all these columns. Convert.ToInt64 and Convert.ToInt32
                    // throw on DBNull, so SEQ_ID, STATUS_INT and CANMODIFY_INT must be filled.
                    p_objMain.m_lngSEQ_ID = Convert.ToInt64(rows[0]["SEQ_ID"]);
                    p_objMain.m_strELEMENTNAME_VCHR = rows[0]["name"].ToString().Trim();
                    p_objMain.m_strDE_VCHR = rows[0]["code"].ToString().Trim();
                    p_objMain.m_strELEMENTDEFINE_VCHR = rows[0]["ELEMENTDEFINE_VCHR"].ToString().Trim();
                    p_objMain.m_strEMR_DE_VCHR = rows[0]["EMR_DE_VCHR"].ToString().Trim();
                    p_objMain.m_strDATATYE_VCHR = rows[0]["DATATYE_VCHR"].ToString().Trim();
                    p_objMain.m_intSTATUS_INT = Convert.ToInt32(rows[0]["STATUS_INT"]);
                    p_objMain.m_intCANMODIFY_INT = Convert.ToInt32(rows[0]["CANMODIFY_INT"]);
                }
                else
                {
                    // An OK with no matching row returns false and leaves p_objMain null.
                    return false;
                }

                return true;
            }
            else
            {
                return false;
            }
        }
    }
}

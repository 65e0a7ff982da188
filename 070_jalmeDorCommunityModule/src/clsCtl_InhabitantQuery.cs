/*
 * Queries resident data through one shared clsDcl_InhabitantHealthRecord and fills WinForms list
 * views with the results. Each query method makes one domain call and treats a return of zero or
 * less as failure, shown in a message box. A null or empty array means no data; otherwise it
 * builds one ListViewItem per record with the record in Tag, focuses the list and selects its
 * first row. Fetched arrays stay in internal fields until the next query of that kind replaces
 * them. The general resident query writes to the view bound by Set_GUI_Apperance, so that method
 * must run first.
 */
namespace jalmeDor.CommunityModule
{
    using com.obsania.jalmeDor.CommunityModule.Viewer;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.CommunitySystemVO;

    internal class clsCtl_InhabitantQuery : clsController_Base
    {
        private clsDcl_InhabitantHealthRecord m_objDomain = new clsDcl_InhabitantHealthRecord();
        /// <summary>
        /// Filled by m_mthGetInhabitantDeathInfo. As an out argument it is overwritten on every
        /// call, even when the domain call fails.
        /// </summary>
        internal clsInhabitantDeathRecord_VO[] m_objInhabitantDeath;
        /// <summary>
        /// Shared by both history methods, so a call to either one replaces the array the other
        /// fetched.
        /// </summary>
        internal clsInhabitantHistoryRecord_VO[] m_objInhabitantHistoryArr;
        internal clsInhabitantRecord_VO[] m_objInhabitantArr;
        /// <summary>
        /// Null until Set_GUI_Apperance casts and stores the child form.
        /// </summary>
        private frmInhabitantQuery m_objView;

        internal void m_mthGetCurrentCSCode(out string p_strCurrentCSCode)
        {
            // The caller receives whatever value the domain wrote to the out parameter, even after
            // the error box is shown.
            if (this.m_objDomain.m_lngGetCurrentCSCode(out p_strCurrentCSCode) <= 0L)
            {
                MessageBox.Show("获取当前社区编码失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        internal void m_mthGetHistoryInfo(string IdCard, frmSelectRecord p_frmHistoryView)
        {
            // Looks up history by identity card number and lists it in the selection form's result
            // view.
            if (this.m_objDomain.m_lngGetInhabitantHistoryRecordArr(IdCard, out this.m_objInhabitantHistoryArr) <= 0L)
            {
                MessageBox.Show("获取信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if ((this.m_objInhabitantHistoryArr == null) || (this.m_objInhabitantHistoryArr.Length == 0))
            {
                MessageBox.Show("没有查询到相应记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Each row has eight columns in this fixed order: name, sex, marital status,
                // culture, occupation, employer, registered address and genetic disease history.
                ListViewItem[] items = new ListViewItem[this.m_objInhabitantHistoryArr.Length];
                for (int i = 0; i < this.m_objInhabitantHistoryArr.Length; i++)
                {
                    items[i] = new ListViewItem(new string[] { 
                        this.m_objInhabitantHistoryArr[i].m_strName, this.m_objInhabitantHistoryArr[i].m_strSex, this.m_objInhabitantHistoryArr[i].m_strMarried, this.m_objInhabitantHistoryArr[i].m_strCulture, this.m_objInhabitantHistoryArr[i].m_strOccupation, this.m_objInhabitantHistoryArr[i].m_strEmployer, this.m_objInhabitantHistoryArr[i].m_strRegistaddress, this.m_objInhabitantHistoryArr[i].m_strGeneticdiseasehistory
                     });
                    // Tag holds the whole record, so a selected row leads back to its VO without
                    // parsing cell text.
                    items[i].Tag = this.m_objInhabitantHistoryArr[i];
                }
                // AddRange appends, and nothing here clears earlier rows, so a second call adds to
                // what the form already lists.
                p_frmHistoryView.m_lvResult.Items.AddRange(items);
                p_frmHistoryView.m_lvResult.Focus();
                // Index 0 exists because this branch only runs after at least one item was added.
                p_frmHistoryView.m_lvResult.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Does the same lookup as m_mthGetHistoryInfo but targets the health-records control and
        /// shows no message when nothing is found.
        /// </summary>
        internal void m_mthGetHistoryInfo_JM(string IdCard, ctlInhabitantHealthRecords p_frmHistoryView)
        {
            if (this.m_objDomain.m_lngGetInhabitantHistoryRecordArr(IdCard, out this.m_objInhabitantHistoryArr) <= 0L)
            {
                MessageBox.Show("获取信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if ((this.m_objInhabitantHistoryArr == null) || (this.m_objInhabitantHistoryArr.Length == 0))
            {
                // A resident with no history gets an empty list, without a message.
                p_frmHistoryView.m_lvResult_Show.Items.Clear();
            }
            else
            {
                ListViewItem[] items = new ListViewItem[this.m_objInhabitantHistoryArr.Length];
                for (int i = 0; i < this.m_objInhabitantHistoryArr.Length; i++)
                {
                    items[i] = new ListViewItem(new string[] { 
                        this.m_objInhabitantHistoryArr[i].m_strName, this.m_objInhabitantHistoryArr[i].m_strSex, this.m_objInhabitantHistoryArr[i].m_strMarried, this.m_objInhabitantHistoryArr[i].m_strCulture, this.m_objInhabitantHistoryArr[i].m_strOccupation, this.m_objInhabitantHistoryArr[i].m_strEmployer, this.m_objInhabitantHistoryArr[i].m_strRegistaddress, this.m_objInhabitantHistoryArr[i].m_strGeneticdiseasehistory
                     });
                    items[i].Tag = this.m_objInhabitantHistoryArr[i];
                }
                if (p_frmHistoryView.m_lvResult_Show != null)
                {
                    // Clearing before AddRange makes each query replace the previous rows instead
                    // of appending to them.
                    p_frmHistoryView.m_lvResult_Show.Items.Clear();
                }
                p_frmHistoryView.m_lvResult_Show.Items.AddRange(items);
                p_frmHistoryView.m_lvResult_Show.Focus();
                p_frmHistoryView.m_lvResult_Show.Items[0].Selected = true;
            }
        }

        internal void m_mthGetInhabitantDeathInfo(string p_strCondition, string p_strValue, frmDeaht p_frmDeathView)
        {
            // The condition and value go to the domain unchanged, and the domain alone interprets
            // them.
            if (this.m_objDomain.m_lngGetInhabitantDeathRecordArr(p_strCondition, p_strValue, out this.m_objInhabitantDeath) <= 0L)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if ((this.m_objInhabitantDeath == null) || (this.m_objInhabitantDeath.Length == 0))
            {
                // This warning is raised when no array, or an empty one, comes back.
                MessageBox.Show("没有搜索到相应数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                ListViewItem[] items = new ListViewItem[this.m_objInhabitantDeath.Length];
                for (int i = 0; i < this.m_objInhabitantDeath.Length; i++)
                {
                    // There are seven columns: code, name, sex, identity card, registered address,
                    // hamlet address and archive status. For example, three records give items[0]
                    // to items[2], each with its record in Tag.
                    items[i] = new ListViewItem(new string[] { this.m_objInhabitantDeath[i].m_strInhabitantcode_chr, this.m_objInhabitantDeath[i].m_strName, this.m_objInhabitantDeath[i].m_strSex, this.m_objInhabitantDeath[i].m_strIdcard_chr, this.m_objInhabitantDeath[i].m_strRegistaddress, this.m_objInhabitantDeath[i].m_strAddresshamlet_vchr, this.m_objInhabitantDeath[i].m_stRarchivesstatus_int });
                    items[i].Tag = this.m_objInhabitantDeath[i];
                }
                p_frmDeathView.m_lvResult.Items.AddRange(items);
                p_frmDeathView.m_lvResult.Focus();
                p_frmDeathView.m_lvResult.Items[0].Selected = true;
            }
        }

        internal void m_mthGetInhabitantInfo(string p_strCondition, string p_strValue)
        {
            // Like the death query, but the rows go to m_objView and are appended to whatever that
            // view already shows.
            if (this.m_objDomain.m_lngGetInhabitantRecordArr(p_strCondition, p_strValue, out this.m_objInhabitantArr) <= 0L)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if ((this.m_objInhabitantArr == null) || (this.m_objInhabitantArr.Length == 0))
            {
                MessageBox.Show("没有查询到相应记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                ListViewItem[] items = new ListViewItem[this.m_objInhabitantArr.Length];
                for (int i = 0; i < this.m_objInhabitantArr.Length; i++)
                {
                    // Birth date is the only non-string column. It is formatted with a four-digit
                    // year, two-digit month and two-digit day, joined by hyphens.
                    items[i] = new ListViewItem(new string[] { this.m_objInhabitantArr[i].m_strINHABITANTCODE_CHR, this.m_objInhabitantArr[i].m_strINHABITANTNAME_VCHR, this.m_objInhabitantArr[i].m_strSEX_VCHR, this.m_objInhabitantArr[i].m_dtmBIRTHDATE_DAT.ToString("yyyy-MM-dd"), this.m_objInhabitantArr[i].m_strIDCARD_VCHR, this.m_objInhabitantArr[i].m_strPATIENTCARDID_CHR, this.m_objInhabitantArr[i].m_strPHONENUMBER_VCHR, this.m_objInhabitantArr[i].m_strHOMEADDRESS_VCHR });
                    items[i].Tag = this.m_objInhabitantArr[i];
                }
                this.m_objView.m_lvResult.Items.AddRange(items);
                this.m_objView.m_lvResult.Focus();
                this.m_objView.m_lvResult.Items[0].Selected = true;
            }
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // Base setup runs first. A non-null form that is not a frmInhabitantQuery makes the
            // cast throw InvalidCastException.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objView = (frmInhabitantQuery)frmMDI_Child_Base_in;
        }
    }
}

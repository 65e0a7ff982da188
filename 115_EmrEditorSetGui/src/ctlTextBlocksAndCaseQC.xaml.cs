/*
 * Screen for linking text blocks to cases. On load it fills the full block list and the full case
 * list, then rebuilds the list of blocks that already have links, using the database link table.
 * The user can filter either list by substring, stage blocks into the linked-blocks list, and add
 * or remove case links for the selected staged block through the domain object. Picking a case
 * shows its linked blocks, and picking a staged block shows its linked cases. The result of that
 * lookup becomes lstHadSetCase, which later add and remove actions check against.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Data;

namespace Emr.EditorSet.Gui
{
    public partial class ctlTextBlocksAndCaseQC : UserControl
    {
        /// <summary>
        /// Full block catalogue. Rows read from the database are mapped back to these objects by
        /// id, so a block that is not in this list never appears in any list view.
        /// </summary>
        ListTextBlocks LstBlocks = new ListTextBlocks();
        clsTextBlocksAndCaseQCDomain Domain = null;
        /// <summary>
        /// Working copy behind lsvHadSetBlocks. Add and remove change only this list until links
        /// are written.
        /// </summary>
        List<TextBlockVo> lstHadSetBlocks = new List<TextBlockVo>();

        lstCaseVo LstCases = new lstCaseVo();
        /// <summary>
        /// Cases linked to the staged block that is currently selected. The block's
        /// SelectionChanged handler replaces this list, and the add and remove case buttons update
        /// it.
        /// </summary>
        List<CaseVo> lstHadSetCase=new List<CaseVo>();

        public ctlTextBlocksAndCaseQC()
        {
            InitializeComponent();

        }


        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Domain must exist before freshHadSetBlocks runs below, because that method queries
            // it.
            this.Domain = new clsTextBlocksAndCaseQCDomain();

            LstCases.m_mthLoadData();
            LstBlocks.m_mthLoadData();

            lsvBlocks.ItemsSource = LstBlocks.ToList();

            

            lsvCaseList.ItemsSource = LstCases.ToList();

            freshHadSetBlocks();
        }

        /// <summary>
        /// Finds the blocks that have at least one link, keeping the catalogue order. Distinct ids
        /// come from the link table. Each catalogue block takes the first matching id, and that id
        /// is then removed so it matches only once. Example: link ids b2, b1, b2 give the list [b2,
        /// b1]; a catalogue of b1, b2, b3 then yields [b1, b2]. Ids with no block in the catalogue
        /// are dropped.
        /// </summary>
        private void freshHadSetBlocks()
        {

            List<TextBlockVo> ll = new List<TextBlockVo>();
            #region 绑定数据

            List<string> ls = new List<string>();
            DataTable dt = null;
            this.Domain.m_lngGetConnectionTable(out dt);
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Ids are trimmed before comparison, so padded database values still match the
                    // block id.
                    string ss = dr["blockid_vchr"].ToString().Trim();

                    if(!ls.Contains(ss))
                    ls.Add(ss);
                }
            }

            foreach (TextBlockVo item in LstBlocks)
            {
                for (int i = 0; i < ls.Count; i++)
                {
                    if (item.m_strTextBlockId == ls[i])
                    {
                        ll.Add(item);
                        ls.RemoveAt(i);
                        break;
                    }
                }
            }

            lsvHadSetBlocks.ItemsSource = ll;
            #endregion


            // A separate copy is kept, so later add and remove actions change lstHadSetBlocks
            // without touching the list the view is showing until it is reassigned.
            lstHadSetBlocks = ll.ToList();
        }

        private void cmdSelectAll_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the text fires txtBlockName_TextChanged, which restores the full,
            // unfiltered block list.
            txtBlockName.Text = "";
        }
        /// <summary>
        /// String.Contains is an ordinal, case-sensitive substring test, so "abc" does not match a
        /// name containing "ABC".
        /// </summary>
        void BingList(string p_selectType)
        {
            List<TextBlockVo> ll = new List<TextBlockVo>();

            foreach (var item in LstBlocks)
            {
                if (item.m_strTextBlockName.Contains(p_selectType))
                {
                    ll.Add(item);
                }
            }

            lsvBlocks.ItemsSource = ll;
        }

        private void txtBlockName_TextChanged(object sender, TextChangedEventArgs e)
        {
            string selectType = txtBlockName.Text.Trim();

            if (selectType != "")
            {
                BingList(selectType);
            }
            else
                lsvBlocks.ItemsSource = LstBlocks.ToList();


        }

        private void cmdAdd_Click(object sender, RoutedEventArgs e)
        {

            // Staging a block here only changes the local list. No link is stored until cases are
            // added to it.
            TextBlockVo tt = lsvBlocks.SelectedItem as TextBlockVo;
            if (tt != null)
                if (!lstHadSetBlocks.Contains(tt))
                {
                    lstHadSetBlocks.Add(tt);
                }
            // A fresh copy is assigned because List<T> sends no change notices, so the list view
            // would not redraw if the same list were kept.
            lsvHadSetBlocks.ItemsSource = lstHadSetBlocks.ToList();
        }

        private void cmdRemove_Click(object sender, RoutedEventArgs e)
        {
            if (lsvHadSetBlocks.SelectedItem != null)
            {
                this.lstHadSetBlocks.Remove(lsvHadSetBlocks.SelectedItem as TextBlockVo);
            }
            lsvHadSetBlocks.ItemsSource = lstHadSetBlocks.ToList();

        }

        

        private void cmdSwichCheck_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the keyword fires txtKeyWord_TextChanged, which restores the full case
            // list.
            txtKeyWord.Text = "";
        }

        private void txtKeyWord_TextChanged(object sender, TextChangedEventArgs e)
        {
            string selectType = txtKeyWord.Text.Trim();

            if (selectType != "")
            {
                BingListCase(selectType);
            }
            else
                lsvCaseList.ItemsSource = LstCases.ToList();
        }

        void BingListCase(string p_selectType)
        {
            List<CaseVo> ll = new List<CaseVo>();

            foreach (var item in LstCases)
            {
                if (item.m_strCaseName.Contains(p_selectType))
                {
                    ll.Add(item);
                }
            }

            lsvCaseList.ItemsSource = ll;
        }
        //绑定病历
        private void btn_AddCase_Click(object sender, RoutedEventArgs e)
        {

            // A staged block must be selected, because every new link pairs its id with a case id.
            if ((lsvHadSetBlocks.SelectedItem as TextBlockVo) == null)
                return;

            string blockID=(lsvHadSetBlocks.SelectedItem as TextBlockVo).m_strTextBlockId;
            if (this.lsvCaseList.SelectedItems.Count > 0)
            {
                List<string[]> lls = new List<string[]>();
                foreach (var item in this.lsvCaseList.SelectedItems)
                {
                    CaseVo ss=item as CaseVo;
                    if (ss != null)
                        if (!lstHadSetCase.Contains(ss))
                        {
                            // The local list is changed before the domain call, but the view is
                            // reassigned only when the call returns a positive count.
                            lstHadSetCase.Add(ss);

                            string[] ll = new string[2];
                            ll[0]=blockID;
                            ll[1] = ss.m_strCaseID;
                            lls.Add(ll);
                        }


                }
                long i=this.Domain.m_lngAddConnection(lls);
                if (i > 0)
                {
                    this.lsvBindingCase.ItemsSource = lstHadSetCase.ToList();
                    // Reloading the linked-block list lets a block that just got its first link
                    // show up from the database.
                    freshHadSetBlocks();
                }

               
            }
        }
        // 取消病历
        private void btn_RemoveCase_Click(object sender, RoutedEventArgs e)
        {
            if ((lsvHadSetBlocks.SelectedItem as TextBlockVo) == null)
                return;

            string blockID = (lsvHadSetBlocks.SelectedItem as TextBlockVo).m_strTextBlockId;
            if (this.lsvBindingCase.SelectedItems.Count > 0)
            {
                List<string[]> lls = new List<string[]>();
                foreach (var item in this.lsvBindingCase.SelectedItems)
                {
                    CaseVo ss = item as CaseVo;
                    if (ss != null)
                    {
                        // Each selected case is removed locally and sent as a (block id, case id)
                        // pair for deletion, in the same pair format that the add action uses.
                        lstHadSetCase.Remove(ss);

                        string[] ll = new string[2];
                        ll[0] = blockID;
                        ll[1] = ss.m_strCaseID;
                        lls.Add(ll);
                    }
                }
                long i = this.Domain.m_lngDelConnection(lls);
                if (i > 0)
                {
                    this.lsvBindingCase.ItemsSource = lstHadSetCase.ToList();
                    // Rebuilding from the link table drops a staged block that now has no links.
                    freshHadSetBlocks();
                }
              
            }
        }

        private void lsvCaseList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lsvCaseList.SelectedItem != null)
            {
                CaseVo vv = lsvCaseList.SelectedItem as CaseVo;

                // The view is cleared first, so a case with no links, or a null table, leaves the
                // list empty instead of showing the previous case's blocks.
                lsvCaseBlocks.ItemsSource = null;

                DataTable dt = null; ;
                this.Domain.m_lngFindBlocksByCaseId(vv.m_strCaseID, out dt);

                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        List<TextBlockVo> lls = new List<TextBlockVo>();
                        #region 绑定数据

                        // Uses the same dedupe-and-match steps as freshHadSetBlocks, limited to
                        // the selected case, with blocks kept in catalogue order.
                        List<string> ls = new List<string>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            string ss = dr["blockid_vchr"].ToString().Trim();

                            if (!ls.Contains(ss))
                                ls.Add(ss);
                        }

                        foreach (TextBlockVo item in LstBlocks)
                        {
                            for (int i = 0; i < ls.Count; i++)
                            {
                                if (item.m_strTextBlockId == ls[i])
                                {
                                    lls.Add(item);
                                    ls.RemoveAt(i);
                                    break;
                                }
                            }
                        }

                        lsvCaseBlocks.ItemsSource = lls;
                        #endregion
                    }
                }

            }
        }

        private void lsvHadSetBlocks_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lsvHadSetBlocks.SelectedItem != null)
            {
                TextBlockVo vv = lsvHadSetBlocks.SelectedItem as TextBlockVo;

                // Clearing first means a block with no linked cases shows an empty list.
                lsvBindingCase.ItemsSource = null;

                DataTable dt = null; ;
                this.Domain.m_lngFindCasesByBlockId(vv.m_strTextBlockId, out dt);

                List<CaseVo> cc = new List<CaseVo>();
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        List<string> ls = new List<string>();
                        #region 绑定数据

                        foreach (DataRow dr in dt.Rows)
                        {
                            // Unlike the block ids, case ids are not trimmed before they are
                            // compared with CaseVo ids.
                            string ss = dr["caseid_vchr"].ToString();
                            if (!ls.Contains(ss))
                            {
                                ls.Add(ss);    
                            }
                        }

                        foreach (CaseVo item in LstCases)
                        {
                            for (int i = 0; i < ls.Count; i++)
                            {
                                if (item.m_strCaseID == ls[i])
                                {
                                    cc.Add(item);
                                    ls.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                        lsvBindingCase.ItemsSource = cc;
                        #endregion
                    }
                }
                // lstHadSetCase is replaced even when nothing was found, so btn_AddCase checks
                // duplicates only against the currently selected block's cases.
                lstHadSetCase = cc.ToList();
            }

        }
    }
}

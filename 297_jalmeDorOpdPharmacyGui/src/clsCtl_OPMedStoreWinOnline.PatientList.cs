/*
 * Builds the rows of the pharmacy window's patient lists and finds rows again later.
 * m_mthFillListView turns one clsMedStorePatientListInfo into a ListViewItem with six sub-item
 * columns. It picks the target list from the patient's status (lstUnprint, m_lsvPatientDetial,
 * listViewok or lisvBreak), decides whether the row goes to the top or the bottom, and colours it
 * through m_objColorRecipe and the show, call and child settings. Each row keeps its info object
 * in Tag, which both m_mthFindRow overloads read back to locate a patient by SID or a recipe by
 * ID. m_strSpecailRecipeShowFlag is shared by the colouring steps and m_objColorRecipe, and
 * decides whether recipe colours paint the text or the background.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;



namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWinOnline : clsController_Base
    {
        //Method functions

        #region 病人列表
        private void m_mthFillListView(clsMedStorePatientListInfo m_objTemp)
        {
            // Every path below reads m_objRecipeList[0], so the patient must carry at least one
            // recipe; an empty list throws here, before anything is added. s_strCalAge receives
            // the birth date as text, the first recipe's record date and the global m_enmHjalriria
            // value, and hands back m_intAge by ref. That age is used only by the child checks (14
            // or under) near the end of each case.
            int m_intAge = 0;
            clsCalculateAge.s_strCalAge(m_objTemp.m_datBIRTH_DAT.ToString("yyyy-MM-dd HH:mm:ss"), m_objTemp.m_objRecipeList[0].m_datRECORDDATE_DAT, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, ref m_intAge);

            // The patient name is the item's own text, so it is column 0. Each status case then
            // adds the serial number, record time, card ID, recipe type name, SID and creation
            // label as columns 1 to 6, in that order.
            ListViewItem itemTemp = new ListViewItem(m_objTemp.m_strNAME_VCHR);

            // True only for status "1" rows on a viewer whose m_intYX is 1 and whose auto-print
            // flag is "0". Such rows go to lstUnprint; every other status "1" row goes to
            // m_lsvPatientDetial.
            bool blnStyle=false;
            // The status decides the target list: "1" goes to lstUnprint or m_lsvPatientDetial,
            // "2" to m_lsvPatientDetial, "3" to listViewok, and "-1" and "0" to lisvBreak. Any
            // other status matches no case, so the item keeps only its name column, is added to no
            // list and is only passed to the final auto-print step.
            switch (m_objTemp.m_strPSTATUS_INT)
            {
                case "1":
                    blnStyle = m_objViewer.m_intYX == 1 ? m_objTemp.m_strAUTOPRINT_INT =="0" : false;
                    if (blnStyle)
                    {
                        // A break status of "-2" drops the row at this point. The method returns
                        // before adding it anywhere and before the final auto-print step runs, and
                        // every case starts with the same early return.
                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                        {
                            return;
                        }
                        // A null or empty serial still adds an empty sub-item, so the later
                        // columns keep their positions.
                        if (m_objTemp.m_strSERNO_CHR != null && m_objTemp.m_strSERNO_CHR != string.Empty)
                        {
                            itemTemp.SubItems.Add(m_objTemp.m_strSERNO_CHR);
                        }
                        else
                        {
                            itemTemp.SubItems.Add("");
                        }
                        // Only the hour and minute of the first recipe's record date are shown;
                        // the date part is dropped.
                        itemTemp.SubItems.Add(m_objTemp.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString("HH:mm"));
                        itemTemp.SubItems.Add(m_objTemp.m_strPATIENTCARDID_CHR);
                        itemTemp.SubItems.Add(m_objTemp.m_strRecipeTypeName);
                        itemTemp.SubItems.Add(m_objTemp.m_strSID_INT);
                        // Create type "1" shows the manual-prescription label; any other value,
                        // null included, shows the electronic one.
                        if(m_objTemp.m_objRecipeList[0].m_strCreatetype == "1"){
                            itemTemp.SubItems.Add("手工处方");
                        }
                        else{
                            itemTemp.SubItems.Add("电子处方");
                        }
                        // Tag holds the whole info object. m_mthFindRow casts it back to
                        // clsMedStorePatientListInfo to match the SID, so every row added by this
                        // method carries it.
                        itemTemp.Tag = m_objTemp;

                        // Type "2" rows go to the top in bold, except at SouthChinaKidneyHjalriria,
                        // where they are appended without bold. Because each one is inserted at
                        // index 0, type-2 rows end up in reverse arrival order. Example: A (type
                        // 2), B (type 0), C (type 2) fill as C, A, B.
                        if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "2")
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.SouthChinaKidneyHjalriria)
                            {
                                m_objViewer.lstUnprint.Items.Insert(0, itemTemp);
                                m_objViewer.lstUnprint.Items[0].Font = new System.Drawing.Font(m_objViewer.lstUnprint.Font, System.Drawing.FontStyle.Bold);
                                if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                {
                                    m_objViewer.lstUnprint.Items[0].ForeColor = System.Drawing.Color.Yellow;
                                }
                            }
                            else
                            {
                                m_objViewer.lstUnprint.Items.Add(itemTemp);
                            }
                        }
                        else if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "1")
                        {
                            // Type "1" rows and all other types are appended at the bottom in
                            // normal weight, so they keep arrival order below any type-2 rows
                            // inserted at the top.
                            m_objViewer.lstUnprint.Items.Add(itemTemp);
                        }
                        else
                        {
                            m_objViewer.lstUnprint.Items.Add(itemTemp);
                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                            {
                                m_objViewer.lstUnprint.Items[m_objViewer.lstUnprint.Items.Count - 1].ForeColor = System.Drawing.Color.Yellow;
                            }
                        }

                        // With show flag "0" the recipe colour paints the text; any other flag
                        // paints the background instead. The colours can be set after the Add
                        // because the list holds this same item object, so the change shows on the
                        // row just added.
                        if (m_strSpecailRecipeShowFlag == "0")
                        {
                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                            {
                                itemTemp.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                            }
                        }
                        else
                        {
                            itemTemp.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                        }
                        // The child check runs after the recipe colour. For viewers whose
                        // m_intChildRecipe is 1, a patient aged 14 or under gets green text in
                        // place of the recipe text colour, while a recipe background under a flag
                        // other than "0" stays. Example: age 9 under flag "0" makes ForeColor go
                        // from the recipe colour to green.
                        if (m_objViewer.m_intChildRecipe == 1)
                        {

                            if (m_intAge <= 14)
                            {
                                itemTemp.ForeColor = System.Drawing.Color.Green;
                            }
                        }
                    }
                    else
                    {
                        // Same columns, ordering and colour rules as the lstUnprint branch above,
                        // but the row goes to m_lsvPatientDetial. This branch covers status "1"
                        // rows when m_intYX is not 1 or the auto-print flag is not "0".
                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                        {
                            return;
                        }
                        if (m_objTemp.m_strSERNO_CHR != null && m_objTemp.m_strSERNO_CHR != string.Empty)
                        {
                            itemTemp.SubItems.Add(m_objTemp.m_strSERNO_CHR);
                        }
                        else
                        {
                            itemTemp.SubItems.Add("");
                        }
                        itemTemp.SubItems.Add(m_objTemp.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString("HH:mm"));
                        itemTemp.SubItems.Add(m_objTemp.m_strPATIENTCARDID_CHR);
                        itemTemp.SubItems.Add(m_objTemp.m_strRecipeTypeName);
                        itemTemp.SubItems.Add(m_objTemp.m_strSID_INT);
                        if(m_objTemp.m_objRecipeList[0].m_strCreatetype == "1"){
                            itemTemp.SubItems.Add("手工处方");
                        }
                        else{
                            itemTemp.SubItems.Add("电子处方");
                        }
                        itemTemp.Tag = m_objTemp;

                        // As in the branch above, type "2" rows are inserted at the top in bold,
                        // except under SouthChinaKidneyHjalriria, where they are appended in plain
                        // weight.
                        if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "2")
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.SouthChinaKidneyHjalriria)
                            {
                                m_objViewer.m_lsvPatientDetial.Items.Insert(0, itemTemp);
                                m_objViewer.m_lsvPatientDetial.Items[0].Font = new System.Drawing.Font(m_objViewer.m_lsvPatientDetial.Font, System.Drawing.FontStyle.Bold);
                                if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                {
                                    m_objViewer.m_lsvPatientDetial.Items[0].ForeColor = System.Drawing.Color.Yellow;
                                }
                            }
                            else
                            {
                                m_objViewer.m_lsvPatientDetial.Items.Add(itemTemp);
                            }
                        }
                        else if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "1")
                        {
                            m_objViewer.m_lsvPatientDetial.Items.Add(itemTemp);
                        }
                        else
                        {
                            m_objViewer.m_lsvPatientDetial.Items.Add(itemTemp);
                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                            {
                                m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].ForeColor = System.Drawing.Color.Yellow;
                            }
                        }

                        if (m_strSpecailRecipeShowFlag == "0")
                        {
                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                            {
                                itemTemp.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                            }
                        }
                        else
                        {
                            itemTemp.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                        }
                        if (m_objViewer.m_intChildRecipe == 1)
                        {
                            if (m_intAge <= 14)
                            {
                                itemTemp.ForeColor = System.Drawing.Color.Green;
                            }
                        }
                    }
                    break;
                // Status "2" rows always go to m_lsvPatientDetial. Placement depends on
                // statusTone, recipe type, call mode, call grouping and whether the patient has
                // been called.
                case "2":
                    if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                    {
                        return;
                    }
                    if (m_objTemp.m_strSERNO_CHR != null && m_objTemp.m_strSERNO_CHR != string.Empty)
                    {
                        itemTemp.SubItems.Add(m_objTemp.m_strSERNO_CHR);
                    }
                    else
                    {
                        itemTemp.SubItems.Add("");
                    }
                    itemTemp.SubItems.Add(m_objTemp.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString("HH:mm"));
                    itemTemp.SubItems.Add(m_objTemp.m_strPATIENTCARDID_CHR);
                    itemTemp.SubItems.Add(m_objTemp.m_strRecipeTypeName);
                    itemTemp.SubItems.Add(m_objTemp.m_strSID_INT);
                    if (m_objTemp.m_objRecipeList[0].m_strCreatetype == "1")
                    {
                        itemTemp.SubItems.Add("手工处方");
                    }
                    else
                    {
                        itemTemp.SubItems.Add("电子处方");
                    }
                    itemTemp.Tag = m_objTemp;
                    // With statusTone 1 every row is appended in arrival order with no reordering.
                    // Type "2" rows get bold, type "1" rows get green text, and called rows
                    // (m_intCalled 1) get the GradientActiveCaption background.
                    if (m_objViewer.statusWindows.statusTone == 1)
                    {
                        m_objViewer.m_lsvPatientDetial.Items.Add(itemTemp);
                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                        {
                            m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].ForeColor = System.Drawing.Color.Yellow;
                        }
                        if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "2")
                        {
                            m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].Font = new System.Drawing.Font(m_objViewer.m_lsvPatientDetial.Font, System.Drawing.FontStyle.Bold);
                        }
                        else if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "1")
                        {
                            // This green can be replaced further down. Under show flag "0" with no
                            // "-2" break status, the recipe colour is written to ForeColor
                            // afterwards. Example: for type "1" under flag "0", ForeColor becomes
                            // green here and then m_objColorRecipe("1").
                            m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].ForeColor = System.Drawing.Color.Green;
                        }
                        if (m_objTemp.m_intCalled == 1)
                        {
                            m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                        }
                    }
                    else
                    {
                        // Outside statusTone 1, type "2" rows are always bold. Where the called
                        // state decides placement, uncalled rows (m_intCalled 0) jump to the top
                        // and called rows go to the bottom with the highlight background. A
                        // m_intCalled other than 0 or 1 adds the row nowhere there, though the
                        // colouring below still runs on the detached item.
                        if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "2")
                        {
                            // In call mode 2, placement by called state applies only when
                            // m_strCallGroupFlag is "1". With any other group flag every type-2
                            // row is appended bold in arrival order, and called rows are
                            // highlighted.
                            if (m_objViewer.m_intCallUseMode == 2)
                            {
                                if (m_strCallGroupFlag == "1")
                                {
                                    if (m_objTemp.m_intCalled == 0)
                                    {
                                        // Inserting at 0 puts the newest uncalled type-2 row
                                        // first. Example: uncalled A and then uncalled B show as
                                        // B, A, above every row appended so far.
                                        m_objViewer.m_lsvPatientDetial.Items.Insert(0, itemTemp);
                                        m_objViewer.m_lsvPatientDetial.Items[0].Font = new System.Drawing.Font(m_objViewer.m_lsvPatientDetial.Font, System.Drawing.FontStyle.Bold);
                                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                        {
                                            m_objViewer.m_lsvPatientDetial.Items[0].ForeColor = System.Drawing.Color.Yellow;
                                        }
                                    }
                                    else if (m_objTemp.m_intCalled == 1)
                                    {
                                        m_objViewer.m_lsvPatientDetial.Items.Add(itemTemp);
                                        m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].Font = new System.Drawing.Font(m_objViewer.m_lsvPatientDetial.Font, System.Drawing.FontStyle.Bold);
                                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                        {
                                            m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].ForeColor = System.Drawing.Color.Yellow;
                                        }
                                        m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                                    }
                                }
                                else
                                {
                                    m_objViewer.m_lsvPatientDetial.Items.Add(itemTemp);
                                    m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].Font = new System.Drawing.Font(m_objViewer.m_lsvPatientDetial.Font, System.Drawing.FontStyle.Bold);
                                    if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                    {
                                        m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].ForeColor = System.Drawing.Color.Yellow;
                                    }
                                    if (m_objTemp.m_intCalled == 1)
                                    {
                                        m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                                    }
                                }
                            }
                            else
                            {
                                // Call modes other than 2 reorder by called state whatever the
                                // group flag is: uncalled rows go to the top and called rows to
                                // the bottom, both in bold.
                                if (m_objTemp.m_intCalled == 0)
                                {
                                    m_objViewer.m_lsvPatientDetial.Items.Insert(0, itemTemp);
                                    m_objViewer.m_lsvPatientDetial.Items[0].Font = new System.Drawing.Font(m_objViewer.m_lsvPatientDetial.Font, System.Drawing.FontStyle.Bold);
                                    if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                    {
                                        m_objViewer.m_lsvPatientDetial.Items[0].ForeColor = System.Drawing.Color.Yellow;
                                    }
                                }
                                else if (m_objTemp.m_intCalled == 1)
                                {
                                    m_objViewer.m_lsvPatientDetial.Items.Add(itemTemp);
                                    m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].Font = new System.Drawing.Font(m_objViewer.m_lsvPatientDetial.Font, System.Drawing.FontStyle.Bold);
                                    if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                    {
                                        m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].ForeColor = System.Drawing.Color.Yellow;
                                    }
                                    m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                                }
                            }


                        }
                        else
                        {
                            // Non-type-2 rows are appended in plain weight, and here the called
                            // highlight is applied only in call mode 2. The colour step below can
                            // still set it for called rows in any mode: under show flag "0" for
                            // any type, and under other flags for type "0" only.
                            m_objViewer.m_lsvPatientDetial.Items.Add(itemTemp);
                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                            {
                                m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].ForeColor = System.Drawing.Color.Yellow;
                            }
                            if (m_objViewer.m_intCallUseMode == 2)
                            {
                                if (m_objTemp.m_intCalled == 1)
                                {
                                    m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                                }
                            }
                        }
                    }
                    // This colour step runs for every status "2" row that was added and overrides
                    // colours set above. Under flag "0" it sets the recipe colour on the text
                    // unless the break status is "-2", and adds the highlight for called rows.
                    // Under other flags, types other than "0" always take the recipe background,
                    // which replaces any called highlight, and type "0" rows get the highlight
                    // only when called. Example: flag "1", type "2", called ends with the recipe
                    // background, not GradientActiveCaption.
                    if (m_strSpecailRecipeShowFlag == "0")
                    {
                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                        {
                            itemTemp.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                        }
                        if (m_objTemp.m_intCalled == 1)
                        {
                            itemTemp.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                        }
                    }
                    else
                    {
                        if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT != "0")
                        {
                            itemTemp.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                        }
                        else
                        {
                            if (m_objTemp.m_intCalled == 1)
                            {
                                itemTemp.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                            }
                        }
                    }
                    // The child check runs after all of the above, so green text wins over the
                    // recipe text colour.
                    if (m_objViewer.m_intChildRecipe == 1)
                    {
                        if (m_intAge <= 14)
                        {
                            itemTemp.ForeColor = System.Drawing.Color.Green;
                        }
                    }
                    break;
                // Status "3" rows go to listViewok, with the same column layout as the other
                // statuses.
                case "3":
                    if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                    {
                        return;
                    }
                    if (m_objTemp.m_strSERNO_CHR != null && m_objTemp.m_strSERNO_CHR != string.Empty)
                    {
                        itemTemp.SubItems.Add(m_objTemp.m_strSERNO_CHR);
                    }
                    else
                    {
                        itemTemp.SubItems.Add("");
                    }
                    itemTemp.SubItems.Add(m_objTemp.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString("HH:mm"));
                    itemTemp.SubItems.Add(m_objTemp.m_strPATIENTCARDID_CHR);
                    itemTemp.SubItems.Add(m_objTemp.m_strRecipeTypeName);
                    itemTemp.SubItems.Add(m_objTemp.m_strSID_INT);
                    if (m_objTemp.m_objRecipeList[0].m_strCreatetype == "1")
                    {
                        itemTemp.SubItems.Add("手工处方");
                    }
                    else
                    {
                        itemTemp.SubItems.Add("电子处方");
                    }
                    itemTemp.Tag = m_objTemp;
                    // With statusTone 1 rows are appended in arrival order, and type "2" rows
                    // become bold. The colour rules under flag "0" match status "2": the recipe
                    // colour on the text, plus the highlight when the row is called.
                    if (m_objViewer.statusWindows.statusTone == 1)
                    {
                        m_objViewer.listViewok.Items.Add(itemTemp);
                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                        {
                            m_objViewer.listViewok.Items[m_objViewer.listViewok.Items.Count - 1].ForeColor = System.Drawing.Color.Yellow;
                        }
                        if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "2")
                        {
                            m_objViewer.listViewok.Items[m_objViewer.listViewok.Items.Count - 1].Font = new System.Drawing.Font(m_objViewer.listViewok.Font, System.Drawing.FontStyle.Bold);
                        }
                        if (m_strSpecailRecipeShowFlag == "0")
                        {
                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                            {
                                itemTemp.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                            }
                            if (m_objTemp.m_intCalled == 1)
                            {
                                itemTemp.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                            }
                        }
                        else
                        {
                            // Under a show flag other than "0", only a called type-"0" row gets
                            // the highlight. Every other row, including an uncalled type-"0" row,
                            // gets the recipe background, which for type "0" is the dictionary
                            // entry or else (223,221,245).
                            if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "0" && m_objTemp.m_intCalled == 1)
                            {
                                itemTemp.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                            }
                            else
                            {
                                itemTemp.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                            }
                        }
                    }
                    else
                    {
                        // Outside statusTone 1, uncalled type-"2" rows are inserted at the top and
                        // called ones are appended. Both are bold, using the font of
                        // m_lsvPatientDetial rather than listViewok, and a m_intCalled other than
                        // 0 or 1 adds the row nowhere.
                        if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "2")
                        {
                            if (m_objTemp.m_intCalled == 0)
                            {
                                m_objViewer.listViewok.Items.Insert(0, itemTemp);
                                m_objViewer.listViewok.Items[0].Font = new System.Drawing.Font(m_objViewer.m_lsvPatientDetial.Font, System.Drawing.FontStyle.Bold);
                                // The recipe colour goes on the text under show flag "0" and on
                                // the background under any other flag.
                                if(m_strSpecailRecipeShowFlag=="0"){
                                    itemTemp.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                                }
                                else{
                                    itemTemp.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT); 
                                }
                                if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                {
                                    m_objViewer.listViewok.Items[0].ForeColor = System.Drawing.Color.Yellow;
                                }
                            }
                            else if (m_objTemp.m_intCalled == 1)
                            {
                                m_objViewer.listViewok.Items.Add(itemTemp);
                                m_objViewer.listViewok.Items[m_objViewer.listViewok.Items.Count - 1].Font = new System.Drawing.Font(m_objViewer.m_lsvPatientDetial.Font, System.Drawing.FontStyle.Bold);
                                // For these called type-2 rows the outcome is as follows. Show
                                // flag "0" gives the highlight background with no recipe text
                                // colour, and any other flag gives the recipe background.
                                if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "0" && m_strSpecailRecipeShowFlag == "1")
                                {
                                    itemTemp.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                                }
                                else if(m_strSpecailRecipeShowFlag=="0")
                                {
                                    itemTemp.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                                }
                                else
                                {
                                    if (m_strSpecailRecipeShowFlag == "0")
                                    {
                                        itemTemp.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                                    }
                                    else
                                    {
                                        itemTemp.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                                    }
                                }
                                if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                {
                                    itemTemp.ForeColor = System.Drawing.Color.Yellow;
                                }
                            }
                        }
                        else
                        {
                            // Non-type-2 rows are appended. Under show flag "0" every one of them
                            // gets the GradientActiveCaption background, called or not, and under
                            // flag "1" type "0" rows get it too; all other cases take the recipe
                            // background. Example: flag "1", type "1" gives the dictionary colour
                            // for "1", or (223,221,245) if it has no entry.
                            m_objViewer.listViewok.Items.Add(itemTemp);
                            if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "0" && m_strSpecailRecipeShowFlag == "1")
                            {
                                itemTemp.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                            }
                            else if (m_strSpecailRecipeShowFlag == "0")
                            {
                                itemTemp.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                            }
                            else
                            {
                                
                                if (m_strSpecailRecipeShowFlag == "0")
                                {
                                    itemTemp.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                                }
                                else
                                {
                                    itemTemp.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                                }
                            }
                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                            {
                                itemTemp.ForeColor = System.Drawing.Color.Yellow;
                            }
                        }
                    }
                    // As in the other cases, the child check runs after every colour above, so it
                    // overrides recipe text colours in both statusTone modes.
                    if (m_objViewer.m_intChildRecipe == 1)
                    {
                        if (m_intAge <= 14)
                        {
                            itemTemp.ForeColor = System.Drawing.Color.Green;
                        }
                    }
                    break;
                // Status "-1" rows are added to lisvBreak whatever m_intHangup is. Both branches
                // build, append and colour the row the same way, with bold for type "2" and no
                // reordering.
                case "-1":
                    if (m_objViewer.m_intHangup == 1)
                    {
                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                        {
                            return;
                        }
                        if (m_objTemp.m_strSERNO_CHR != null && m_objTemp.m_strSERNO_CHR != string.Empty)
                        {
                            itemTemp.SubItems.Add(m_objTemp.m_strSERNO_CHR);
                        }
                        else
                        {
                            itemTemp.SubItems.Add("");
                        }
                        itemTemp.SubItems.Add(m_objTemp.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString("HH:mm"));
                        itemTemp.SubItems.Add(m_objTemp.m_strPATIENTCARDID_CHR);
                        itemTemp.SubItems.Add(m_objTemp.m_strRecipeTypeName);
                        itemTemp.SubItems.Add(m_objTemp.m_strSID_INT);
                        if (m_objTemp.m_objRecipeList[0].m_strCreatetype == "1")
                        {
                            itemTemp.SubItems.Add("手工处方");
                        }
                        else
                        {
                            itemTemp.SubItems.Add("电子处方");
                        }
                        itemTemp.Tag = m_objTemp;
                        m_objViewer.lisvBreak.Items.Add(itemTemp);
                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                        {
                            m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.Items.Count - 1].ForeColor = System.Drawing.Color.Yellow;
                        }
                        if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "2")
                        {
                            m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.Items.Count - 1].Font = new System.Drawing.Font(m_objViewer.lisvBreak.Font, System.Drawing.FontStyle.Bold);
                        }
                        // The recipe colour goes to the text under flag "0" and to the background
                        // otherwise. The called state plays no part for lisvBreak rows.
                        if (m_strSpecailRecipeShowFlag == "0")
                        {
                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                            {
                                itemTemp.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                            }
                        }
                        else
                        {
                            itemTemp.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                        }
                        if (m_objViewer.m_intChildRecipe == 1)
                        {
                            if (m_intAge <= 14)
                            {
                                itemTemp.ForeColor = System.Drawing.Color.Green;
                            }
                        }
                    }
                    else
                    {
                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                        {
                            return;
                        }
                        if (m_objTemp.m_strSERNO_CHR != null && m_objTemp.m_strSERNO_CHR != string.Empty)
                        {
                            itemTemp.SubItems.Add(m_objTemp.m_strSERNO_CHR);
                        }
                        else
                        {
                            itemTemp.SubItems.Add("");
                        }
                        itemTemp.SubItems.Add(m_objTemp.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString("HH:mm"));
                        itemTemp.SubItems.Add(m_objTemp.m_strPATIENTCARDID_CHR);
                        itemTemp.SubItems.Add(m_objTemp.m_strRecipeTypeName);
                        itemTemp.SubItems.Add(m_objTemp.m_strSID_INT);
                        if (m_objTemp.m_objRecipeList[0].m_strCreatetype == "1")
                        {
                            itemTemp.SubItems.Add("手工处方");
                        }
                        else
                        {
                            itemTemp.SubItems.Add("电子处方");
                        }
                        itemTemp.Tag = m_objTemp;
                        m_objViewer.lisvBreak.Items.Add(itemTemp);
                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                        {
                            m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.Items.Count - 1].ForeColor = System.Drawing.Color.Yellow;
                        }
                        if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "2")
                        {
                            m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.Items.Count - 1].Font = new System.Drawing.Font(m_objViewer.lisvBreak.Font, System.Drawing.FontStyle.Bold);
                        }
                        if (m_strSpecailRecipeShowFlag == "0")
                        {
                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                            {
                                itemTemp.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                            }
                        }
                        else
                        {
                            itemTemp.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                        }
                        if (m_objViewer.m_intChildRecipe == 1)
                        {
                            if (m_intAge <= 14)
                            {
                                itemTemp.ForeColor = System.Drawing.Color.Green;
                            }
                        }
                    }
                    break;
                // Status "0" rows also go to lisvBreak, appended in arrival order, with the same
                // bold and colour rules as status "-1".
                case "0":
                    if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                    {
                        return;
                    }
                    if (m_objTemp.m_strSERNO_CHR != null && m_objTemp.m_strSERNO_CHR != string.Empty)
                    {
                        itemTemp.SubItems.Add(m_objTemp.m_strSERNO_CHR);
                    }
                    else
                    {
                        itemTemp.SubItems.Add("");
                    }
                    itemTemp.SubItems.Add(m_objTemp.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString("HH:mm"));
                    itemTemp.SubItems.Add(m_objTemp.m_strPATIENTCARDID_CHR);
                    itemTemp.SubItems.Add(m_objTemp.m_strRecipeTypeName);
                    itemTemp.SubItems.Add(m_objTemp.m_strSID_INT);
                    if (m_objTemp.m_objRecipeList[0].m_strCreatetype == "1")
                    {
                        itemTemp.SubItems.Add("手工处方");
                    }
                    else
                    {
                        itemTemp.SubItems.Add("电子处方");
                    }
                    itemTemp.Tag = m_objTemp;
                    m_objViewer.lisvBreak.Items.Add(itemTemp);
                    if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                    {
                        m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.Items.Count - 1].ForeColor = System.Drawing.Color.Yellow;
                    }
                    if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "2")
                    {
                        m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.Items.Count - 1].Font = new System.Drawing.Font(m_objViewer.lisvBreak.Font, System.Drawing.FontStyle.Bold);
                    }
                    if (m_strSpecailRecipeShowFlag == "0")
                    {
                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                        {
                            itemTemp.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                        }
                    }
                    else
                    {
                        itemTemp.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                    }
                    if (m_objViewer.m_intChildRecipe == 1)
                    {
                        if (m_intAge <= 14)
                        {
                            itemTemp.ForeColor = System.Drawing.Color.Green;
                        }
                    }
                    break;

            }

            // Runs for every row that was not dropped by a break-status return, after all
            // colouring, and receives the raw status and auto-print flag. For an unmatched status,
            // the item passed in belongs to no list.
            m_mthIsResetBackColorByAutoPrinted_Yxyq(itemTemp, m_objTemp.m_strPSTATUS_INT, m_objTemp.m_strAUTOPRINT_INT);
        }
        /// <summary>
        /// 表头颜色判断
        /// </summary>
        /// <param name="m_strRecipeType"></param>
        /// <returns></returns>
        private System.Drawing.Color m_objColorRecipe(string m_strRecipeType)
        {
            // Resolves a recipe type to a colour. The default depends on
            // m_strSpecailRecipeShowFlag, and a type found in m_gdicRecipeType replaces it with
            // that entry's R_INT, G_INT and B_INT. The starting empty Color is always replaced by
            // one of the two defaults below.
            System.Drawing.Color m_objColor = new System.Drawing.Color();
            if (m_strSpecailRecipeShowFlag == "0")
            {
                // Under flag "0" the default is white, and type "0" returns white at once without
                // a dictionary lookup, so an entry for "0" in m_gdicRecipeType is ignored under
                // this flag.
                m_objColor = System.Drawing.Color.FromArgb(255, 255, 255);
                if (m_strRecipeType == "0")
                {
                    return m_objColor;
                }
            }
            else
            {
                // Any flag other than "0" uses (223,221,245) as the default, including for type
                // "0", which can then be overridden by its dictionary entry.
                m_objColor = System.Drawing.Color.FromArgb(223, 221, 245);
            }
            // Example: under flag "1", type "3" with entry (255,200,200) returns that colour, and
            // type "9" with no entry returns (223,221,245). Color.FromArgb with three arguments
            // gives an opaque colour and throws if a component is outside 0 to 255.
            if (m_gdicRecipeType.ContainsKey(m_strRecipeType))
            {
                clsRecipeType_VO m_objRecipeType = m_gdicRecipeType[m_strRecipeType];
                m_objColor = System.Drawing.Color.FromArgb(m_objRecipeType.R_INT, m_objRecipeType.G_INT, m_objRecipeType.B_INT);
                return m_objColor;
            }
            else
            {
                return m_objColor;
            }

        }
        #endregion
        /// <summary>
        /// 查找制定序列号患者的处方。
        /// </summary>
        /// <returns></returns>
        public bool m_mthFindRow(ListView objView, string strFind, bool isReset)
        {
            // Walks the rows in display order and stops at the first whose trimmed SID equals the
            // trimmed search text. It returns false when none match or the list is empty. Every
            // item's Tag must be a clsMedStorePatientListInfo, as m_mthFillListView sets it:
            // another type throws InvalidCastException, and a null Tag fails on the SID read.
            bool find = false;
            for (int i = 0; i < objView.Items.Count; i++)
            {
                // m_objSeleRow is shared controller state and is overwritten for every row
                // visited. After a miss it holds the last row's info, and after a hit it holds the
                // matched patient.
                m_objSeleRow = (clsMedStorePatientListInfo)objView.Items[i].Tag;
                if (m_objSeleRow.m_strSID_INT.Trim() == strFind.Trim())
                {
                    // The matched row is selected and focused, the patient-type label shows its
                    // pay type name, and the print button's Tag takes its auto-print flag.
                    objView.Items[i].Selected = true;
                    objView.Items[i].Focused = true;
                    m_objViewer.PatientType.Text = m_objSeleRow.m_strPAYTYPENAME_VCHR;
                    m_objViewer.btnPrint.Tag = m_objSeleRow.m_strAUTOPRINT_INT;
                    // With isReset true, m_mthSelPatient runs only after m_objSeleRow, the label
                    // and the button Tag already point at the match.
                    if (isReset) m_mthSelPatient();
                    find = true;
                    break;
                }
            }
            return find;
        }
        private void m_mthFindRow(string strFind)
        {
            // Searches only m_lsvPatientDetial and selects and focuses the first row whose recipe
            // ID equals strFind. A row may carry either a single clsOutpatientRecipe_VO or a
            // patient info with several recipes. Because the as casts leave the other reference
            // null, rows with any other Tag are skipped rather than throwing. Nothing is returned,
            // and nothing changes when there is no match.
            for (int i = 0; i < m_objViewer.m_lsvPatientDetial.Items.Count; i++)
            {
                clsOutpatientRecipe_VO m_objTemp = m_objViewer.m_lsvPatientDetial.Items[i].Tag as clsOutpatientRecipe_VO;
                clsMedStorePatientListInfo objPatient = m_objViewer.m_lsvPatientDetial.Items[i].Tag as clsMedStorePatientListInfo;
                // A patient row matches when any recipe in its list has that ID, compared exactly
                // with no trimming. Example: a patient holding recipes R1 and R2 is found by
                // either ID.
                if ((m_objTemp != null && m_objTemp.m_strOutpatRecipeID == strFind)
                    || (objPatient != null && objPatient.m_objRecipeList.Exists(objRecipe => objRecipe.m_strOUTPATRECIPEID_CHR == strFind)))
                {
                    m_objViewer.m_lsvPatientDetial.Items[i].Selected = true;
                    m_objViewer.m_lsvPatientDetial.Items[i].Focused = true;
                    break;
                }
            }
        }

    }
}

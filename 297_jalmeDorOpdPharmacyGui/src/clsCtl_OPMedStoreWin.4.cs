/*
 * Turns pharmacy patient-list records into ListView rows on the viewer and finds rows again by
 * key. m_mthFillListView builds one row per clsMedStorePatientListInfo: it fills the columns,
 * chooses a target list from the status string and several viewer flags, and sets the row's
 * position, font and colours. It gets recipe colours from m_objColorRecipe, which reads the shared
 * m_gdicRecipeType table. Both methods depend on m_strSpecailRecipeShowFlag, so that flag decides
 * whether the recipe colour goes on the text or on the background. The two m_mthFindRow overloads
 * scan a list and select the first matching row. The public overload also points m_objSeleRow at
 * the match and can then call m_mthSelPatient.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Med.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Print.Recipe;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Barcode;
using System.Messaging;
using System.Drawing.Printing;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Pharmacy.Gui
{
	public partial class clsCtl_OPMedStoreWin : clsController_Base
	{
        /// <summary>
        /// 填充患者列表
        /// </summary>
        /// <param name="m_objTemp"></param>
        private void m_mthFillListView(clsMedStorePatientListInfo m_objTemp)
        {

            // m_intAge starts at 0 and is set through the out parameter. The age is worked out
            // from the birth date, passed as text, up to the record date of the first recipe,
            // using the current hjalriria setting. m_objRecipeList must contain an entry at index
            // 0, because this line and almost every branch below read it.
            int m_intAge = 0;
            clsCalculateAge.s_strCalAge(m_objTemp.m_datBIRTH_DAT.ToString("yyyy-MM-dd HH:mm:ss"), m_objTemp.m_objRecipeList[0].m_datRECORDDATE_DAT, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out m_intAge);
            // The patient's name is the item's main text, which is the first column. The item is
            // built before the status is checked, so a branch that returns early simply throws the
            // row away.
            ListViewItem patientListViewItem = new ListViewItem(m_objTemp.m_strNAME_VCHR);


            // The status string picks the target list. "1" goes to lstUnprint or
            // m_lsvPatientDetial, "2" to listViewok or m_lsvPatientDetial, "3" to listViewok, and
            // both "-1" and "0" to lisvBreak. Any other value falls to default: the item is built
            // but added to no list, and the auto-print colour call after the switch still runs on
            // it.
            switch (m_objTemp.m_strPSTATUS_INT)
            {
                //1:已打印 2：发药中 3：发药完成
                case "1":
                    #region 已打印
                    // When m_intYX is 1, status "1" rows whose auto-print flag is "0" go to
                    // lstUnprint. All other status "1" rows take the else branch into
                    // m_lsvPatientDetial. That branch repeats the same column, placement and
                    // colour logic, so edit the two branches together.
                    if (m_objViewer.m_intYX == 1 && m_objTemp.m_strAUTOPRINT_INT == "0")
                    {
                        // When checkBox1 is unticked, a row whose first recipe has BREAKPSTATUS
                        // "-2" is not shown. The return also skips the auto-print call after the
                        // switch. Each status branch opens with this same guard.
                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2" && !(m_objViewer.checkBox1.Checked)) return;
                        // The serial column is added even when there is no serial, as an empty
                        // string, so every later column keeps its position. A null serial and an
                        // empty serial give the same result.
                        if (m_objTemp.m_strSERNO_CHR != null && m_objTemp.m_strSERNO_CHR != string.Empty)
                        {
                            patientListViewItem.SubItems.Add(m_objTemp.m_strSERNO_CHR);
                        }
                        else
                        {
                            patientListViewItem.SubItems.Add("");
                        }

                        // The remaining columns always come in this order: time of the first
                        // recipe as HH:mm, card id, recipe type name, SID, and a creation label.
                        // Every branch in the switch adds the same seven columns in this order.
                        patientListViewItem.SubItems.Add(m_objTemp.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString("HH:mm"));
                        patientListViewItem.SubItems.Add(m_objTemp.m_strPATIENTCARDID_CHR);
                        patientListViewItem.SubItems.Add(m_objTemp.m_strRecipeTypeName);
                        patientListViewItem.SubItems.Add(m_objTemp.m_strSID_INT);

                        // Creation type "1" gives the manual-prescription label. Any other value,
                        // including null, gives the electronic-prescription label.
                        if (m_objTemp.m_objRecipeList[0].m_strCreatetype == "1")
                        {
                            patientListViewItem.SubItems.Add("手工处方");
                        }
                        else
                        {
                            patientListViewItem.SubItems.Add("电子处方");
                        }

                        // Tag holds the whole info object. The public m_mthFindRow casts Tag back
                        // to clsMedStorePatientListInfo to read the SID, pay type and auto-print
                        // flag, so every row added here has to carry it.
                        patientListViewItem.Tag = m_objTemp;
                        if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "2")
                        {
                            // ShenZhen keeps type "2" rows in arrival order at the bottom, without
                            // the bold font or the -2 yellow the other hjalririas get.
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ShenZhen)
                            {
                                m_objViewer.lstUnprint.Items.Add(patientListViewItem);
                            }
                            else
                            {
                                // Inserting at index 0 puts each new type "2" row above the type
                                // "2" rows added earlier, so they read newest first above all
                                // appended rows. Example: rows filled in the order A (type 2), B
                                // (type 0), C (type 2) end up as C, A, B. Items[0] is the row just
                                // inserted, so the bold font and yellow land on it.
                                m_objViewer.lstUnprint.Items.Insert(0, patientListViewItem);
                                m_objViewer.lstUnprint.Items[0].Font = new Font(m_objViewer.lstUnprint.Font, FontStyle.Bold);
                                if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                {
                                    m_objViewer.lstUnprint.Items[0].ForeColor = Color.Yellow;
                                }
                            }
                        }
                        else if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "1")
                        {
                            // Type "1" rows are appended in arrival order, with no font or yellow
                            // change at this point.
                            m_objViewer.lstUnprint.Items.Add(patientListViewItem);
                        }
                        else
                        {
                            // All other types are appended. Items[Count - 1] is the row just
                            // added, so setting its ForeColor is the same as setting
                            // patientListViewItem.ForeColor.
                            m_objViewer.lstUnprint.Items.Add(patientListViewItem);
                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                            {
                                m_objViewer.lstUnprint.Items[m_objViewer.lstUnprint.Items.Count - 1].ForeColor = Color.Yellow;
                            }
                        }

                        // The recipe colour is applied after placement, so it replaces colours set
                        // above. With flag "0" it goes on the text, but a "-2" row keeps its
                        // yellow. With any other flag it goes on the background and the text
                        // colour is left alone. Example: flag "0", type "0", not "-2" gives text
                        // in (255, 255, 255) from m_objColorRecipe.
                        if (m_strSpecailRecipeShowFlag == "0")
                        {
                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                            {
                                patientListViewItem.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                            }
                        }
                        else
                        {
                            patientListViewItem.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                        }

                        //开立儿童处方
                        if (m_objViewer.m_intChildRecipe == 1 && m_intAge <= 14)
                        {
                            // This child test is the last colour step in the branch. With
                            // m_intChildRecipe at 1, a patient aged 14 or under gets green text,
                            // replacing yellow or the recipe colour. A 15-year-old keeps them. The
                            // same rule closes every status branch.
                            patientListViewItem.ForeColor = System.Drawing.Color.Green;
                        }
                    }
                    else
                    {
                        // This branch matches the lstUnprint branch above except that rows go to
                        // m_lsvPatientDetial. Rows reach it when m_intYX is not 1 or when the
                        // auto-print flag is anything other than "0".
                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2" && !(m_objViewer.checkBox1.Checked)) return;
                        if (m_objTemp.m_strSERNO_CHR != null && m_objTemp.m_strSERNO_CHR != string.Empty)
                        {
                            patientListViewItem.SubItems.Add(m_objTemp.m_strSERNO_CHR);
                        }
                        else
                        {
                            patientListViewItem.SubItems.Add("");
                        }

                        patientListViewItem.SubItems.Add(m_objTemp.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString("HH:mm"));
                        patientListViewItem.SubItems.Add(m_objTemp.m_strPATIENTCARDID_CHR);
                        patientListViewItem.SubItems.Add(m_objTemp.m_strRecipeTypeName); ;
                        patientListViewItem.SubItems.Add(m_objTemp.m_strSID_INT);

                        if (m_objTemp.m_objRecipeList[0].m_strCreatetype == "1")
                        {
                            patientListViewItem.SubItems.Add("手工处方");
                        }
                        else
                        {
                            patientListViewItem.SubItems.Add("电子处方");
                        }

                        patientListViewItem.Tag = m_objTemp;
                        if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "2")
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ShenZhen)
                            {
                                m_objViewer.m_lsvPatientDetial.Items.Add(patientListViewItem);
                            }
                            else
                            {
                                // Same newest-first insertion as for lstUnprint, this time into
                                // m_lsvPatientDetial. Here too the bold font and any yellow are
                                // set through Items[0], which is the new row.
                                m_objViewer.m_lsvPatientDetial.Items.Insert(0, patientListViewItem);
                                m_objViewer.m_lsvPatientDetial.Items[0].Font = new Font(m_objViewer.m_lsvPatientDetial.Font, FontStyle.Bold);
                                if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                {
                                    m_objViewer.m_lsvPatientDetial.Items[0].ForeColor = Color.Yellow;
                                }
                            }
                        }
                        else if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "1")
                        {
                            m_objViewer.m_lsvPatientDetial.Items.Add(patientListViewItem);
                        }
                        else
                        {
                            m_objViewer.m_lsvPatientDetial.Items.Add(patientListViewItem);
                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                            {
                                m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].ForeColor = Color.Yellow;
                            }
                        }

                        if (m_strSpecailRecipeShowFlag == "0")
                        {
                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                            {
                                patientListViewItem.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                            }
                        }
                        else
                        {
                            patientListViewItem.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                        }

                        //开立儿童处方
                        if (m_objViewer.m_intChildRecipe == 1 && m_intAge <= 14)
                        {
                            patientListViewItem.ForeColor = System.Drawing.Color.Green;                                
                        }
                    }
                    break;
                    #endregion
                case "2":
                    // For status "2" the "-2" guard comes before the region block. The columns and
                    // Tag are then built exactly as for status "1".
                    if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2" && !(m_objViewer.checkBox1.Checked)) return;
                    #region 发药中
                    {
                        if (m_objTemp.m_strSERNO_CHR != null && m_objTemp.m_strSERNO_CHR != string.Empty)
                        {
                            patientListViewItem.SubItems.Add(m_objTemp.m_strSERNO_CHR);
                        }
                        else
                        {
                            patientListViewItem.SubItems.Add("");
                        }

                        patientListViewItem.SubItems.Add(m_objTemp.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString("HH:mm"));
                        patientListViewItem.SubItems.Add(m_objTemp.m_strPATIENTCARDID_CHR);
                        patientListViewItem.SubItems.Add(m_objTemp.m_strRecipeTypeName); ;
                        patientListViewItem.SubItems.Add(m_objTemp.m_strSID_INT);

                        if (m_objTemp.m_objRecipeList[0].m_strCreatetype == "1")
                        {
                            patientListViewItem.SubItems.Add("手工处方");
                        }
                        else
                        {
                            patientListViewItem.SubItems.Add("电子处方");
                        }

                        patientListViewItem.Tag = m_objTemp;

                        // With statusTone at 1, status "2" rows are appended to listViewok in
                        // arrival order. Otherwise they go to m_lsvPatientDetial, where type "2"
                        // rows are ordered by call state below.
                        if (m_objViewer.statusWindows.statusTone == 1)
                        {
                            m_objViewer.listViewok.Items.Add(patientListViewItem);
                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                            {
                                // In this branch colours go straight onto the item: yellow for
                                // "-2", bold for type "2", green for type "1", and the caption
                                // background when m_intCalled is 1. The common colour block after
                                // the if/else can still replace the text colour and the
                                // background.
                                patientListViewItem.ForeColor = Color.Yellow;
                            }
                            //儿童自费处理
                            if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "2")
                            {
                                patientListViewItem.Font = new Font(m_objViewer.listViewok.Font, FontStyle.Bold);
                            }
                            else if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "1")
                            {
                                // Worked case: a type "1" row turns green here. With
                                // m_strSpecailRecipeShowFlag "0" and no "-2", the later
                                // m_objColorRecipe call replaces that green with the type "1"
                                // colour. With any other flag the green stays and only the
                                // background changes.
                                patientListViewItem.ForeColor = Color.Green;
                            }
                            if (m_objTemp.m_intCalled == 1)
                            {
                                patientListViewItem.BackColor = SystemColors.GradientActiveCaption;
                            }
                        }
                        else
                        {
                            //儿童自费处理
                            if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "2")
                            {
                                //已召回患者不往已发药倒序置顶
                                if (m_objViewer.m_intCallUseMode == 2)
                                {
                                    // With call mode 2 and m_strCallGroupFlag "1", uncalled type
                                    // "2" rows go to the top, newest first. Called ones go to the
                                    // bottom with the caption background, so the list stays split
                                    // into two groups.
                                    if (m_strCallGroupFlag == "1")
                                    {
                                        // m_intCalled is only tested for 0 and 1. In this branch
                                        // and in the one for other call modes, a type "2" row with
                                        // any other m_intCalled value is added to no list but
                                        // still gets its colours.
                                        if (m_objTemp.m_intCalled == 0)
                                        {
                                            m_objViewer.m_lsvPatientDetial.Items.Insert(0, patientListViewItem);
                                            m_objViewer.m_lsvPatientDetial.Items[0].Font = new Font(m_objViewer.m_lsvPatientDetial.Font, FontStyle.Bold);
                                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                            {
                                                m_objViewer.m_lsvPatientDetial.Items[0].ForeColor = Color.Yellow;
                                            }
                                        }
                                        else if (m_objTemp.m_intCalled == 1)
                                        {
                                            m_objViewer.m_lsvPatientDetial.Items.Add(patientListViewItem);
                                            m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].Font = new Font(m_objViewer.m_lsvPatientDetial.Font, FontStyle.Bold);
                                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                            {
                                                m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].ForeColor = Color.Yellow;
                                            }
                                            m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].BackColor = SystemColors.GradientActiveCaption;
                                        }
                                    }
                                    else
                                    {
                                        // When m_strCallGroupFlag is not "1", type "2" rows are
                                        // appended in arrival order whatever their call state.
                                        // They are bold and get the caption background if called.
                                        m_objViewer.m_lsvPatientDetial.Items.Add(patientListViewItem);
                                        m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].Font = new Font(m_objViewer.m_lsvPatientDetial.Font, FontStyle.Bold);
                                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                        {
                                            m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].ForeColor = Color.Yellow;
                                        }
                                        if (m_objTemp.m_intCalled == 1)
                                        {
                                            m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].BackColor = SystemColors.GradientActiveCaption;
                                        }
                                    }
                                }
                                else
                                {
                                    // Any call mode other than 2 uses the same top-or-bottom split
                                    // by m_intCalled as the grouped case above.
                                    if (m_objTemp.m_intCalled == 0)
                                    {
                                        m_objViewer.m_lsvPatientDetial.Items.Insert(0, patientListViewItem);
                                        m_objViewer.m_lsvPatientDetial.Items[0].Font = new Font(m_objViewer.m_lsvPatientDetial.Font, FontStyle.Bold);
                                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                        {
                                            m_objViewer.m_lsvPatientDetial.Items[0].ForeColor = Color.Yellow;
                                        }
                                    }
                                    else if (m_objTemp.m_intCalled == 1)
                                    {
                                        m_objViewer.m_lsvPatientDetial.Items.Add(patientListViewItem);
                                        m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].Font = new Font(m_objViewer.m_lsvPatientDetial.Font, FontStyle.Bold);
                                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                        {
                                            m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].ForeColor = Color.Yellow;
                                        }
                                        m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].BackColor = SystemColors.GradientActiveCaption;
                                    }
                                }
                            }
                            else
                            {
                                // Rows that are not type "2" are appended. The caption background
                                // for called rows is set here only in call mode 2, but the colour
                                // block below can set it again in other modes.
                                m_objViewer.m_lsvPatientDetial.Items.Add(patientListViewItem);
                                if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                {
                                    m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].ForeColor = Color.Yellow;
                                }
                                if (m_objViewer.m_intCallUseMode == 2)
                                {
                                    if (m_objTemp.m_intCalled == 1)
                                    {
                                        m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.Items.Count - 1].BackColor = SystemColors.GradientActiveCaption;
                                    }
                                }
                            }
                        }
                        // Final colours for status "2" are set on the item itself, so they apply
                        // whichever list it landed in. With flag "0", the text takes the recipe
                        // colour unless the row is "-2", and called rows get the caption
                        // background. With any other flag, a type other than "0" takes its recipe
                        // colour as background, overriding the caption background. Only type "0"
                        // rows show the caption background when called.
                        if (m_strSpecailRecipeShowFlag == "0")
                        {
                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                            {
                                patientListViewItem.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                            }
                            if (m_objTemp.m_intCalled == 1)
                            {
                                patientListViewItem.BackColor = SystemColors.GradientActiveCaption;
                            }
                        }
                        else
                        {
                            if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT != "0")
                            {
                                patientListViewItem.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                            }
                            else if (m_objTemp.m_intCalled == 1)
                            {
                                patientListViewItem.BackColor = SystemColors.GradientActiveCaption;
                            }
                        }

                        //开立儿童处方
                        if (m_objViewer.m_intChildRecipe == 1 && m_intAge <= 14)
                        {
                            patientListViewItem.ForeColor = System.Drawing.Color.Green;                                
                        }
                    }
                    break;
                    #endregion
                case "3":
                    // Status "3" uses the same "-2" guard and the same column and Tag setup as the
                    // other statuses.
                    if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2" && !(m_objViewer.checkBox1.Checked)) return;
                    #region 发药完成
                    {
                        if (m_objTemp.m_strSERNO_CHR != null && m_objTemp.m_strSERNO_CHR != string.Empty)
                        {
                            patientListViewItem.SubItems.Add(m_objTemp.m_strSERNO_CHR);
                        }
                        else
                        {
                            patientListViewItem.SubItems.Add("");
                        }

                        patientListViewItem.SubItems.Add(m_objTemp.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString("HH:mm"));
                        patientListViewItem.SubItems.Add(m_objTemp.m_strPATIENTCARDID_CHR);
                        patientListViewItem.SubItems.Add(m_objTemp.m_strRecipeTypeName); ;
                        patientListViewItem.SubItems.Add(m_objTemp.m_strSID_INT);

                        if (m_objTemp.m_objRecipeList[0].m_strCreatetype == "1")
                        {
                            patientListViewItem.SubItems.Add("手工处方");
                        }
                        else
                        {
                            patientListViewItem.SubItems.Add("电子处方");
                        }

                        patientListViewItem.Tag = m_objTemp;

                        // Both branches put status "3" rows into listViewok. With statusTone at 1
                        // they are appended in arrival order. The other branch orders type "2"
                        // rows by call state.
                        if (m_objViewer.statusWindows.statusTone == 1)
                        {
                            m_objViewer.listViewok.Items.Add(patientListViewItem);
                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                            {
                                // Yellow is set before the colour block below. With flag "0" a
                                // "-2" row skips the recipe text colour, so it stays yellow.
                                m_objViewer.listViewok.Items[m_objViewer.listViewok.Items.Count - 1].ForeColor = Color.Yellow;
                            }


                            //儿童处理
                            if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "2")
                            {
                                m_objViewer.listViewok.Items[m_objViewer.listViewok.Items.Count - 1].Font = new Font(m_objViewer.listViewok.Font, FontStyle.Bold);
                            }
                            // With flag "0", the text takes the recipe colour unless the row is
                            // "-2", and called rows get the caption background. With any other
                            // flag, a called type "0" row gets the caption background and every
                            // other row its recipe colour as background.
                            if (m_strSpecailRecipeShowFlag == "0")
                            {

                                if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                                {
                                    patientListViewItem.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                                }
                                if (m_objTemp.m_intCalled == 1)
                                {
                                    patientListViewItem.BackColor = SystemColors.GradientActiveCaption;
                                }
                            }
                            else
                            {
                                if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "0" && m_objTemp.m_intCalled == 1)
                                {
                                    patientListViewItem.BackColor = SystemColors.GradientActiveCaption;
                                }
                                else
                                {
                                    patientListViewItem.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                                }
                            }
                        }
                        else
                        {
                            //儿童处理
                            if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "2")
                            {
                                //第一个位置为没有召回的
                                if (m_objTemp.m_intCalled == 0)
                                {
                                    // Uncalled type "2" rows go to the top of listViewok, newest
                                    // first. Their colours are set right here, because this branch
                                    // has no shared colour block after it.
                                    m_objViewer.listViewok.Items.Insert(0, patientListViewItem);

                                    m_objViewer.listViewok.Items[0].Font = new Font(m_objViewer.m_lsvPatientDetial.Font, FontStyle.Bold);
                                    if (m_strSpecailRecipeShowFlag == "0")
                                    {
                                        patientListViewItem.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                                    }
                                    else
                                    {
                                        patientListViewItem.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                                    }
                                    // Yellow is applied after the recipe colour, so with flag "0"
                                    // a "-2" row ends up with yellow text.
                                    if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                    {
                                        m_objViewer.listViewok.Items[0].ForeColor = Color.Yellow;
                                    }
                                }
                                else if (m_objTemp.m_intCalled == 1)
                                {
                                    // Called type "2" rows are appended at the bottom. Because
                                    // only type "2" reaches this branch, the tests below come down
                                    // to two outcomes: flag "0" gives the caption background, and
                                    // any other flag gives the recipe colour as background. The
                                    // text keeps its default colour unless the row is "-2".
                                    m_objViewer.listViewok.Items.Add(patientListViewItem);

                                    m_objViewer.listViewok.Items[m_objViewer.listViewok.Items.Count - 1].Font = new Font(m_objViewer.m_lsvPatientDetial.Font, FontStyle.Bold);
                                    if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "0" && m_strSpecailRecipeShowFlag == "1")
                                    {
                                        patientListViewItem.BackColor = SystemColors.GradientActiveCaption;
                                    }
                                    else if (m_strSpecailRecipeShowFlag == "0")
                                    {
                                        patientListViewItem.BackColor = SystemColors.GradientActiveCaption;
                                    }
                                    else
                                    {
                                        if (m_strSpecailRecipeShowFlag == "0")
                                        {
                                            patientListViewItem.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                                        }
                                        else
                                        {
                                            patientListViewItem.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                                        }
                                    }
                                    

                                    if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                    {
                                        patientListViewItem.ForeColor = Color.Yellow;
                                    }
                                }
                            }
                            //非儿童处理
                            else
                            {
                                // Status "3" rows that are not type "2" are appended. Type "0"
                                // with flag "1" always gets the caption background, called or not.
                                // With flag "0" only called rows get it. Every other combination
                                // takes the recipe colour as background, and "-2" then turns the
                                // text yellow.
                                m_objViewer.listViewok.Items.Add(patientListViewItem);

                                if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "0" && m_strSpecailRecipeShowFlag == "1")
                                {
                                    patientListViewItem.BackColor = SystemColors.GradientActiveCaption;
                                }
                                else if (m_strSpecailRecipeShowFlag == "0")
                                {
                                    if (m_objTemp.m_intCalled == 1)
                                    {
                                        patientListViewItem.BackColor = SystemColors.GradientActiveCaption;
                                    }
                                }
                                else
                                {
                                    if (m_strSpecailRecipeShowFlag == "0")
                                    {
                                        patientListViewItem.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                                    }
                                    else
                                    {
                                        patientListViewItem.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                                    }
                                }
                                if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                                {
                                    patientListViewItem.ForeColor = Color.Yellow;
                                }
                            }
                        }

                        //开立儿童处方
                        if (m_objViewer.m_intChildRecipe == 1 && m_intAge <= 14)
                        {
                            // The child rule runs after both listViewok branches, so green text
                            // replaces yellow here as well.
                            patientListViewItem.ForeColor = System.Drawing.Color.Green;                                
                        }
                    }
                    break;
                    #endregion
                //-1:已划价
                case "-1":
                    #region 已划价
                    // When m_intHangup is 1, status "-1" rows are not shown at all. This check
                    // runs before the "-2" guard, and the return also skips the auto-print call
                    // after the switch.
                    if (m_objViewer.m_intHangup == 1) return;
                    if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2" && !(m_objViewer.checkBox1.Checked)) return;

                    {
                        if (m_objTemp.m_strSERNO_CHR != null && m_objTemp.m_strSERNO_CHR != string.Empty)
                        {
                            patientListViewItem.SubItems.Add(m_objTemp.m_strSERNO_CHR);
                        }
                        else
                        {
                            patientListViewItem.SubItems.Add("");
                        }

                        patientListViewItem.SubItems.Add(m_objTemp.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString("HH:mm"));
                        patientListViewItem.SubItems.Add(m_objTemp.m_strPATIENTCARDID_CHR);
                        patientListViewItem.SubItems.Add(m_objTemp.m_strRecipeTypeName); ;
                        patientListViewItem.SubItems.Add(m_objTemp.m_strSID_INT);

                        if (m_objTemp.m_objRecipeList[0].m_strCreatetype == "1")
                        {
                            patientListViewItem.SubItems.Add("手工处方");
                        }
                        else
                        {
                            patientListViewItem.SubItems.Add("电子处方");
                        }

                        patientListViewItem.Tag = m_objTemp;

                        // Status "-1" rows are always appended to lisvBreak in arrival order. Type
                        // "2" only makes the row bold here; it does not move to the top.
                        m_objViewer.lisvBreak.Items.Add(patientListViewItem);

                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                        {
                            m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.Items.Count - 1].ForeColor = Color.Yellow;
                        }

                        //儿童自费处理
                        if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "2")
                        {
                            m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.Items.Count - 1].Font = new Font(m_objViewer.lisvBreak.Font, FontStyle.Bold);
                        }
                        // Same colour rule as for status "1". With flag "0" the recipe colour goes
                        // on the text unless the row is "-2". With any other flag it goes on the
                        // background.
                        if (m_strSpecailRecipeShowFlag == "0")
                        {
                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                            {
                                patientListViewItem.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                            }
                        }
                        else
                        {
                            patientListViewItem.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                        }

                        //开立儿童处方
                        if (m_objViewer.m_intChildRecipe == 1 && m_intAge <= 14)
                        {
                            patientListViewItem.ForeColor = System.Drawing.Color.Green;                                
                        }
                    }
                    break;
                    #endregion
                //0:已处方
                case "0":
                    // Status "0" follows the status "-1" path step for step into lisvBreak, but
                    // without the m_intHangup check, so these rows show whatever m_intHangup is.
                    if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2" && !(m_objViewer.checkBox1.Checked)) return;
                    #region 已处方
                    {
                        if (m_objTemp.m_strSERNO_CHR != null && m_objTemp.m_strSERNO_CHR != string.Empty)
                        {
                            patientListViewItem.SubItems.Add(m_objTemp.m_strSERNO_CHR);
                        }
                        else
                        {
                            patientListViewItem.SubItems.Add("");
                        }

                        patientListViewItem.SubItems.Add(m_objTemp.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString("HH:mm"));
                        patientListViewItem.SubItems.Add(m_objTemp.m_strPATIENTCARDID_CHR);
                        patientListViewItem.SubItems.Add(m_objTemp.m_strRecipeTypeName);
                        patientListViewItem.SubItems.Add(m_objTemp.m_strSID_INT);

                        if (m_objTemp.m_objRecipeList[0].m_strCreatetype == "1")
                        {
                            patientListViewItem.SubItems.Add("手工处方");
                        }
                        else
                        {
                            patientListViewItem.SubItems.Add("电子处方");
                        }

                        patientListViewItem.Tag = m_objTemp;

                        m_objViewer.lisvBreak.Items.Add(patientListViewItem);

                        if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS == "-2")
                        {
                            m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.Items.Count - 1].ForeColor = Color.Yellow;
                        }

                        //儿童自费处理
                        if (m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT == "2")
                        {
                            m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.Items.Count - 1].Font = new Font(m_objViewer.lisvBreak.Font, FontStyle.Bold);
                        }
                        if (m_strSpecailRecipeShowFlag == "0")
                        {
                            if (m_objTemp.m_objRecipeList[0].m_strBREAKPSTATUS != "-2")
                            {
                                patientListViewItem.ForeColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                            }
                        }
                        else
                        {
                            patientListViewItem.BackColor = m_objColorRecipe(m_objTemp.m_objRecipeList[0].m_strRECIPETYPE_INT);
                        }

                        //开立儿童处方
                        if (m_objViewer.m_intChildRecipe == 1 && m_intAge <= 14)
                        {
                            patientListViewItem.ForeColor = System.Drawing.Color.Green;
                        }
                    }
                    break;
                    #endregion

                // Unknown status strings land here: the item is built but placed in no list.
                default:
                    break;
            }

            //自动打印患者背景色处理
            m_mthIsResetBackColorByAutoPrinted_Yxyq(patientListViewItem, m_objTemp.m_strPSTATUS_INT, m_objTemp.m_strAUTOPRINT_INT);
                     
        }
        /// <summary>
        /// Maps a recipe type to a colour, with m_strSpecailRecipeShowFlag setting the default. For
        /// flag "0" the default is (255, 255, 255), and type "0" returns it without a lookup. For
        /// any other flag the default is (223, 221, 245), and type "0" is looked up like the rest.
        /// A type found in m_gdicRecipeType returns its R_INT, G_INT, B_INT; a missing key returns
        /// the default. Example: flag "1" and type "5" with no entry gives (223, 221, 245).
        /// </summary>
        private Color m_objColorRecipe(string m_strRecipeType)
        {
            Color objIdentity;

            objIdentity = new Color();

            if (m_strSpecailRecipeShowFlag == "0")
            {
                objIdentity = Color.FromArgb(255, 255, 255);
                if (m_strRecipeType == "0")
                {
                    return objIdentity;
                }
            }
            else
            {
                objIdentity = Color.FromArgb(223, 221, 245);
            }
            // Color.FromArgb throws ArgumentException if a stored component lies outside 0 to 255,
            // so the table values must stay in that range.
            if (m_gdicRecipeType.ContainsKey(m_strRecipeType))
            {
                clsRecipeType_VO obj = m_gdicRecipeType[m_strRecipeType];
                objIdentity = Color.FromArgb(obj.R_INT, obj.G_INT, obj.B_INT);
            }
            return objIdentity;
        }
        /// <summary>
        /// Scans objView from top to bottom for the first row whose SID matches strFind. Both sides
        /// are trimmed first, so " 123 " matches "123". Returns true only when a row matches.
        /// strFind must not be null, because Trim is called on it for every row.
        /// </summary>
        public bool m_mthFindRow(ListView objView, string strFind,bool isReset)
        {
            bool blnTemp = false;
            for (int i = 0; i < objView.Items.Count; i++)
            {
                // m_objSeleRow is overwritten for every row visited, not only the match. After a
                // miss it holds the last row's info. On an empty list it keeps its earlier value.
                m_objSeleRow = (clsMedStorePatientListInfo)objView.Items[i].Tag;
                if (m_objSeleRow.m_strSID_INT.Trim() == strFind.Trim())
                {
                    // The match is selected and focused, PatientType shows its pay type name, and
                    // btnPrint.Tag takes its auto-print flag.
                    objView.Items[i].Selected = true;
                    objView.Items[i].Focused = true;
                    m_objViewer.PatientType.Text=m_objSeleRow.m_strPAYTYPENAME_VCHR;
                    m_objViewer.btnPrint.Tag = m_objSeleRow.m_strAUTOPRINT_INT;
                    // m_mthSelPatient runs only when isReset is true, and only after m_objSeleRow
                    // and the labels already point at the matched row. The loop then stops at this
                    // first match.
                    if (isReset) m_mthSelPatient();
                    blnTemp = true;
                    break;
                }
            }
            return blnTemp;
        }
        /// <summary>
        /// Searches only m_lsvPatientDetial, reading each Tag as clsOutpatientRecipe_VO. It
        /// compares m_strOutpatRecipeID with strFind by exact ordinal equality, without trimming.
        /// The first match is selected and focused. Nothing is returned and no other state changes,
        /// so callers cannot tell whether a row was found.
        /// </summary>
        private void m_mthFindRow(string strFind)
        {
            for (int i = 0; i < m_objViewer.m_lsvPatientDetial.Items.Count; i++)
            {
                clsOutpatientRecipe_VO objTemp = (clsOutpatientRecipe_VO)m_objViewer.m_lsvPatientDetial.Items[i].Tag;
                if (objTemp.m_strOutpatRecipeID == strFind)
                {
                    m_objViewer.m_lsvPatientDetial.Items[i].Selected = true;
                    m_objViewer.m_lsvPatientDetial.Items[i].Focused = true;
                    break;
                }
            }
        }

    }
}

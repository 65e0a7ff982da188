/*
 * Loads and saves six outpatient discount-method settings, IDs 1 to 6, through clsMktDomain.
 * m_thInit reads the table and seeds it if it is empty. It binds each row to one checkbox by
 * storing the DataRow in that checkbox's Tag, and sets the checkbox, the shared yes/no radio pair
 * and the limit textboxes from isopend, OPDUSED and downlimit_dec. m_mthSaveDiscount validates the
 * textboxes, then rebuilds one value object per bound checkbox from its Tag and the current
 * control state, and sends them all in one modify call. m_thInit must run before saving, because a
 * checkbox without a Tag is left out of the update.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;

using jalmeDor.Pub.Utility;

using Base.Control;
using jalmeDor.Base.Global.Info;

using Mkt.Tool.ValueObject;
using System.Data;

namespace Mkt.Tool.Backstage.Gui
{
    class ctlOutpatientAccountsSetting :jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// the _winView.
        /// </summary>
        private frmOutpatientAccountsSetting m_objViewer = null;
        private clsMktDomain m_objDomain;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException for any other form type; every later method
            // reads controls through this typed reference.
            m_objViewer = (frmOutpatientAccountsSetting)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }


        public ctlOutpatientAccountsSetting()
        {
            m_objDomain = new clsMktDomain();

        }


        /// <summary>
        /// Default methods seeded when the table is empty. IDs 1 to 6 must match the cases in
        /// m_thInit and the checkboxes read by m_mthGetObj1 to m_mthGetObj6. Every entry carries
        /// the current hjalriria ID.
        /// </summary>
        private void m_mthGetListVO(out List<clsDiscountWayVO> p_listVO)
        {
            p_listVO = new List<clsDiscountWayVO>();
            clsDiscountWayVO objOpenedPoints = new clsDiscountWayVO();
            // ID 1 maps to ckbOpenedPoints and to the shared rdbYES/rbdNO pair.
            objOpenedPoints.m_intID = 1;
            objOpenedPoints.m_strName_vchr = "积分";
            objOpenedPoints.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            p_listVO.Add(objOpenedPoints);

            clsDiscountWayVO objCredit = new clsDiscountWayVO();
            // ID 2 maps to ckbCredit, which also feeds the shared radio pair.
            objCredit.m_intID = 2;
            objCredit.m_strName_vchr = "优惠券";
            objCredit.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            p_listVO.Add(objCredit);


            clsDiscountWayVO objOpenedAccount = new clsDiscountWayVO();
            // ID 3 maps to ckbOpenedAccount and the txtAcountsMin limit.
            objOpenedAccount.m_intID = 3;
            objOpenedAccount.m_strName_vchr = "全单折扣";
            objOpenedAccount.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            p_listVO.Add(objOpenedAccount);

            clsDiscountWayVO objUpdateTotalMnyOPD = new clsDiscountWayVO();
            // ID 4 maps to ckbTotalMnyEditable and the txtTotalMnyMin limit.
            objUpdateTotalMnyOPD.m_intID = 4;
            objUpdateTotalMnyOPD.m_strName_vchr = "全单金额可修改";
            objUpdateTotalMnyOPD.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            p_listVO.Add(objUpdateTotalMnyOPD);


            clsDiscountWayVO objDetailProjectInvAcounts = new clsDiscountWayVO();
            // ID 5 maps to ckbDetailProjectInvAcounts and the txtInvAcountsMin limit.
            objDetailProjectInvAcounts.m_intID = 5;
            objDetailProjectInvAcounts.m_strName_vchr = "具体项目发票折扣";
            objDetailProjectInvAcounts.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            p_listVO.Add(objDetailProjectInvAcounts);

            clsDiscountWayVO objDetailProjectMnyEditable = new clsDiscountWayVO();
            // ID 6 maps to ckbDetailProjectMnyEditable and the txtDetailMnyMin limit.
            objDetailProjectMnyEditable.m_intID = 6;
            objDetailProjectMnyEditable.m_strName_vchr = "具体项目金额可修改";
            objDetailProjectMnyEditable.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            p_listVO.Add(objDetailProjectMnyEditable);

        }
        /// <summary>
        /// Binds the stored settings to the form, inserting the six defaults first when nothing is
        /// stored. Checkboxes are only ever set to true here, so a setting stored as closed keeps
        /// whatever state the form already had.
        /// </summary>
        internal void m_thInit()
        {
            // Sets the default radio choice. Only a row with ID 1 and OPDUSED other than "1"
            // switches it to rbdNO.
            m_objViewer.rdbYES.Checked = true;
            // This instance is replaced by the out parameter of the call that follows.
            DataTable dt = new DataTable();
            m_objDomain.m_lngGetDiscountWay(out dt);
            // When the table is empty, the defaults are inserted and then read back. Reading back
            // matters because the getters later need database columns such as name_vchr and
            // descpt_vchr from the Tag rows.
            if (dt == null || dt.Rows.Count == 0)
            {
                //给初始数据
                List<clsDiscountWayVO> listVO = null;
                m_mthGetListVO(out listVO);
                if (listVO != null && listVO.Count > 0)
                {
                    m_objDomain.m_lngInsertDiscountWay(listVO);
                }
                // Reads again so that dt holds the rows just inserted. If the insert failed, dt
                // may still be empty and no checkbox gets a Tag.
                m_objDomain.m_lngGetDiscountWay(out dt);
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Rows are matched on trimmed id text, and other IDs are ignored. If an ID
                    // appears twice, the later row overwrites the Tag and the checkbox state.
                    switch (dr["id_int"].ToString().Trim())
                    {
                        case "1":
                            this.m_objViewer.ckbOpenedPoints.Tag = dr;
                            if (dr["isopend"].ToString() == "1")
                            {
                                this.m_objViewer.ckbOpenedPoints.Checked = true;

                            }
                            // Row 1 decides the shared radio pair in both directions.
                            if (dr["OPDUSED"].ToString() == "1")
                            {
                                this.m_objViewer.rdbYES.Checked = true;
                            }
                            else
                            {
                                this.m_objViewer.rbdNO.Checked = true;
                            }
                            break;
                        case "2":
                            this.m_objViewer.ckbCredit.Tag = dr;
                            if (dr["isopend"].ToString() == "1")
                            {
                                this.m_objViewer.ckbCredit.Checked = true;
                            }
                            // Row 2 can only set YES. If row 1 has OPDUSED "0" and row 2 has "1",
                            // and they arrive in that order, the form ends up showing YES.
                            if (dr["OPDUSED"].ToString() == "1")
                            {
                                this.m_objViewer.rdbYES.Checked = true;
                            }
                            break;
                        case "3":
                            this.m_objViewer.ckbOpenedAccount.Tag = dr;
                            if (dr["isopend"].ToString() == "1")
                            {
                                this.m_objViewer.ckbOpenedAccount.Checked = true;
                            }
                            // A null database value converts to an empty string, and an empty
                            // value leaves the textbox text unchanged.
                            if (!String.IsNullOrEmpty(dr["downlimit_dec"].ToString()))
                            {
                                this.m_objViewer.txtAcountsMin.Text = dr["downlimit_dec"].ToString();
                            }
                            break;
                        case "4":
                            this.m_objViewer.ckbTotalMnyEditable.Tag = dr;
                            if (dr["isopend"].ToString() == "1")
                            {
                                this.m_objViewer.ckbTotalMnyEditable.Checked = true;
                            }
                            if (!String.IsNullOrEmpty(dr["downlimit_dec"].ToString()))
                            {
                                this.m_objViewer.txtTotalMnyMin.Text=dr["downlimit_dec"].ToString();
                            }
                            break;
                        case "5":
                            this.m_objViewer.ckbDetailProjectInvAcounts.Tag = dr;
                            if (dr["isopend"].ToString() == "1")
                            {
                                this.m_objViewer.ckbDetailProjectInvAcounts.Checked = true;
                            }
                            if (!String.IsNullOrEmpty(dr["downlimit_dec"].ToString()))
                            {
                                this.m_objViewer.txtInvAcountsMin.Text = dr["downlimit_dec"].ToString();
                            }
                            break;
                        case "6":
                            this.m_objViewer.ckbDetailProjectMnyEditable.Tag = dr;
                            if (dr["isopend"].ToString() == "1")
                            {
                                this.m_objViewer.ckbDetailProjectMnyEditable.Checked = true;
                            }
                            if (!String.IsNullOrEmpty(dr["downlimit_dec"].ToString()))
                            {
                                this.m_objViewer.txtDetailMnyMin.Text = dr["downlimit_dec"].ToString();
                            }
                            break;
                        default:
                            break;
                    }

                
                }
            } 
        }



        /// <summary>
        /// Validates the four limit textboxes in a fixed order. It stops at the first failure,
        /// shows a message, focuses that box and saves nothing. When all checks pass, it collects
        /// one value object per bound setting and writes them in one call.
        /// </summary>
        internal void m_mthSaveDiscount()
        {
            List<clsDiscountWayVO> listUpdate = new List<clsDiscountWayVO>();
            
            // dec only receives the TryParse output and is discarded here; the getters parse each
            // textbox again on their own.
            decimal dec;
            dec = 0;

            // A limit is required only while its checkbox is checked.
            if (this.m_objViewer.ckbOpenedAccount.Checked && string.IsNullOrEmpty(this.m_objViewer.txtAcountsMin.Text))
            {
                clsMessageBox.Show(" 请填写全单折扣涨幅! ");
                this.m_objViewer.txtAcountsMin.Focus();
                return;
            }
            // Any non-empty text must parse as a decimal in the current culture, even when its
            // checkbox is unchecked. For example, "abc" is rejected but "0.9" passes.
            if (!string.IsNullOrEmpty(this.m_objViewer.txtAcountsMin.Text) && !decimal.TryParse(this.m_objViewer.txtAcountsMin.Text, out dec))
            {
                clsMessageBox.Show(" 全单折扣 涨幅设置错误，请输入数字 ");
                this.m_objViewer.txtAcountsMin.Focus();
                return;
            }

            if (this.m_objViewer.ckbTotalMnyEditable.Checked && string.IsNullOrEmpty(this.m_objViewer.txtTotalMnyMin.Text))
            {
                clsMessageBox.Show(" 请填写全单金额可修改涨幅! ");
                this.m_objViewer.txtTotalMnyMin.Focus();
                return;
            }
            if (!string.IsNullOrEmpty(this.m_objViewer.txtTotalMnyMin.Text) && !decimal.TryParse(this.m_objViewer.txtTotalMnyMin.Text, out dec))
            {
                clsMessageBox.Show(" 全单金额可修改 涨幅设置错误，请输入数字 ");
                this.m_objViewer.txtTotalMnyMin.Focus();
                return;
            }
            if (this.m_objViewer.ckbDetailProjectInvAcounts.Checked && string.IsNullOrEmpty(this.m_objViewer.txtInvAcountsMin.Text))
            {
                clsMessageBox.Show(" 请填写具体项目折扣涨幅! ");
                this.m_objViewer.txtInvAcountsMin.Focus();
                return;
            }
            if (!string.IsNullOrEmpty(this.m_objViewer.txtInvAcountsMin.Text) && !decimal.TryParse(this.m_objViewer.txtInvAcountsMin.Text, out dec))
            {
                clsMessageBox.Show(" 具体项目发票折扣 涨幅设置错误，请输入数字 ");
                this.m_objViewer.txtInvAcountsMin.Focus();
                return;
            }

            // For ID 6 only the format is checked, so an empty limit passes even when
            // ckbDetailProjectMnyEditable is checked.
            if (!string.IsNullOrEmpty(this.m_objViewer.txtDetailMnyMin.Text) && !decimal.TryParse(this.m_objViewer.txtDetailMnyMin.Text, out dec))
            {
                clsMessageBox.Show(" 具体项目金额可修改 涨幅设置错误，请输入数字 ");
                this.m_objViewer.txtDetailMnyMin.Focus();
                return;
            }


            // Each getter returns null when its checkbox has no Tag row, and such settings are
            // left out of listUpdate.
            clsDiscountWayVO objDis1 = m_mthGetObj1();
            if (objDis1 != null)
            {
                listUpdate.Add(objDis1);
            
            }
            clsDiscountWayVO objDis2 = m_mthGetObj2();
            if (objDis2 != null)
            {
                listUpdate.Add(objDis2);
            }
            clsDiscountWayVO objDis3 = m_mthGetObj3();
            if (objDis3 != null)
            {
                listUpdate.Add(objDis3);
            }
            clsDiscountWayVO objDis4 = m_mthGetObj4();
            if (objDis4 != null)
            {
                listUpdate.Add(objDis4);
            }
            clsDiscountWayVO objDis5 = m_mthGetObj5();
            if (objDis5 != null)
            {
                listUpdate.Add(objDis5);
            }
            clsDiscountWayVO objDis6 = m_mthGetObj6();
            if (objDis6 != null)
            {
                listUpdate.Add(objDis6);
            }
            // Only a result greater than zero counts as success. The form is not reloaded
            // afterwards, so the Tag rows keep the values read at load time.
            long result = m_objDomain.m_lngModifyDiscountWay(listUpdate);
            if (result > 0)
            {
                clsMessageBox.ShowTip("保存成功");
            }
            else
            {
                clsMessageBox.ShowTip(" 保存失败 ");
            }
        
        }


 
        /// <summary>
        /// Rebuilds setting 1 from the Tag row's id, name and description. isopend comes from
        /// ckbOpenedPoints and OpdUsed from the shared rdbYES radio. int.Parse throws if id_int is
        /// not numeric.
        /// </summary>
        private clsDiscountWayVO m_mthGetObj1()
        {
            clsDiscountWayVO p_objDis1=new clsDiscountWayVO();
            p_objDis1.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            DataRow drInfo = this.m_objViewer.ckbOpenedPoints.Tag as DataRow;
            if (drInfo != null)
            {
                p_objDis1.m_intID = int.Parse(drInfo["id_int"].ToString());
                p_objDis1.m_strName_vchr = drInfo["name_vchr"].ToString();
                p_objDis1.m_strDescpt = drInfo["descpt_vchr"].ToString();
            }
            else
            {
                return null;
            }
            if (this.m_objViewer.ckbOpenedPoints.Checked)
            {
                p_objDis1.m_strIsOpend = "1";
            }
            else
            {
                p_objDis1.m_strIsOpend = "0";
            }
            // IDs 1 and 2 both read this same radio, so a save always writes the same OPDUSED
            // value to both.
            if (this.m_objViewer.rdbYES.Checked)
            {
                p_objDis1.m_strOpdUsed = "1";
            }
            else
            {
                p_objDis1.m_strOpdUsed = "0";
            }
            return p_objDis1;
        }

        /// <summary>
        /// Same as setting 1, but for ckbCredit. It also takes OpdUsed from the shared rdbYES
        /// radio.
        /// </summary>
        private clsDiscountWayVO m_mthGetObj2()
        {
            clsDiscountWayVO p_objDis2 = new clsDiscountWayVO();
            p_objDis2.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            DataRow drInfo = this.m_objViewer.ckbCredit.Tag as DataRow;
            if (drInfo != null)
            {
                p_objDis2.m_intID = int.Parse(drInfo["id_int"].ToString());
                p_objDis2.m_strName_vchr = drInfo["name_vchr"].ToString();
                p_objDis2.m_strDescpt = drInfo["descpt_vchr"].ToString();
            }
            else
            {
                return null;
            }
            if (this.m_objViewer.ckbCredit.Checked)
            {
                p_objDis2.m_strIsOpend = "1";
            }
            else
            {
                p_objDis2.m_strIsOpend = "0";
            }
            if (this.m_objViewer.rdbYES.Checked)
            {
                p_objDis2.m_strOpdUsed = "1";
            }
            else
            {
                p_objDis2.m_strOpdUsed = "0";
            }
            return p_objDis2;
        }

        /// <summary>
        /// Rebuilds setting 3 from ckbOpenedAccount and txtAcountsMin.
        /// </summary>
        private clsDiscountWayVO m_mthGetObj3()
        {
            clsDiscountWayVO p_objDis3 = new clsDiscountWayVO();
            p_objDis3.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            DataRow drInfo = this.m_objViewer.ckbOpenedAccount.Tag as DataRow;
            if (drInfo != null)
            {
                p_objDis3.m_intID = int.Parse(drInfo["id_int"].ToString());
                p_objDis3.m_strName_vchr = drInfo["name_vchr"].ToString();
                p_objDis3.m_strDescpt = drInfo["descpt_vchr"].ToString();
            }
            else
            {
                return null;
            }
            if (this.m_objViewer.ckbOpenedAccount.Checked)
            {
                p_objDis3.m_strIsOpend = "1";
            }
            else
            {
                p_objDis3.m_strIsOpend = "0";
            }

            // Settings 3 to 6 always save OpdUsed as "1", whatever the radio shows.
            p_objDis3.m_strOpdUsed = "1";

            decimal dec;
            dec = 0;
            // A parsable value is stored, so "0.85" becomes 0.85. Empty or unparsable text leaves
            // m_decDownlimit unassigned in this object.
            if (decimal.TryParse(this.m_objViewer.txtAcountsMin.Text, out dec))
            {
                p_objDis3.m_decDownlimit = dec;
            }

            return p_objDis3;
        }

        /// <summary>
        /// Rebuilds setting 4 from ckbTotalMnyEditable, with its limit from txtTotalMnyMin. Text
        /// that does not parse leaves m_decDownlimit unassigned.
        /// </summary>
        private clsDiscountWayVO m_mthGetObj4()
        {
            clsDiscountWayVO p_objDis4 = new clsDiscountWayVO();
            p_objDis4.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            DataRow drInfo = this.m_objViewer.ckbTotalMnyEditable.Tag as DataRow;
            if (drInfo != null)
            {
                p_objDis4.m_intID = int.Parse(drInfo["id_int"].ToString());
                p_objDis4.m_strName_vchr = drInfo["name_vchr"].ToString();
                p_objDis4.m_strDescpt = drInfo["descpt_vchr"].ToString();
            }
            else
            {
                return null;
            }
            if (this.m_objViewer.ckbTotalMnyEditable.Checked)
            {
                p_objDis4.m_strIsOpend = "1";
            }
            else
            {
                p_objDis4.m_strIsOpend = "0";
            }
            p_objDis4.m_strOpdUsed = "1";

            decimal dec;
            dec = 0;
            if (decimal.TryParse(this.m_objViewer.txtTotalMnyMin.Text, out dec))
            {
                p_objDis4.m_decDownlimit = dec;
            }

            return p_objDis4;
        }
        /// <summary>
        /// Rebuilds setting 5 from ckbDetailProjectInvAcounts, with its limit from
        /// txtInvAcountsMin. Text that does not parse leaves m_decDownlimit unassigned.
        /// </summary>
        private clsDiscountWayVO m_mthGetObj5()
        {
            clsDiscountWayVO p_objDis5 = new clsDiscountWayVO();
            p_objDis5.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            DataRow drInfo = this.m_objViewer.ckbDetailProjectInvAcounts.Tag as DataRow;
            if (drInfo != null)
            {
                p_objDis5.m_intID = int.Parse(drInfo["id_int"].ToString());
                p_objDis5.m_strName_vchr = drInfo["name_vchr"].ToString();
                p_objDis5.m_strDescpt = drInfo["descpt_vchr"].ToString();
            }
            else
            {
                return null;
            }
            if (this.m_objViewer.ckbDetailProjectInvAcounts.Checked)
            {
                p_objDis5.m_strIsOpend = "1";
            }
            else
            {
                p_objDis5.m_strIsOpend = "0";
            }
            p_objDis5.m_strOpdUsed = "1";

            decimal dec;
            dec = 0;
            if (decimal.TryParse(this.m_objViewer.txtInvAcountsMin.Text, out dec))
            {
                p_objDis5.m_decDownlimit = dec;
            }

            return p_objDis5;
        }

        /// <summary>
        /// Rebuilds setting 6 from ckbDetailProjectMnyEditable, with its limit from
        /// txtDetailMnyMin. Because empty text passes validation, this is the setting most likely
        /// to be saved without a limit.
        /// </summary>
        private clsDiscountWayVO m_mthGetObj6()
        {
            clsDiscountWayVO p_objDis6 = new clsDiscountWayVO();
            p_objDis6.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            DataRow drInfo = this.m_objViewer.ckbDetailProjectMnyEditable.Tag as DataRow;
            if (drInfo != null)
            {
                p_objDis6.m_intID = int.Parse(drInfo["id_int"].ToString());
                p_objDis6.m_strName_vchr = drInfo["name_vchr"].ToString();
                p_objDis6.m_strDescpt = drInfo["descpt_vchr"].ToString();
            }
            else
            {
                return null;
            }
            if (this.m_objViewer.ckbDetailProjectMnyEditable.Checked)
            {
                p_objDis6.m_strIsOpend = "1";
            }
            else
            {
                p_objDis6.m_strIsOpend = "0";
            }
            p_objDis6.m_strOpdUsed = "1";

            decimal dec;
            dec = 0;
            if (decimal.TryParse(this.m_objViewer.txtDetailMnyMin.Text, out dec))
            {
                p_objDis6.m_decDownlimit = dec;
            }

            return p_objDis6;
        }
    }
}

/*
 * Drives the coupon-settings form. init reads the setting with ID "2017" to choose between radio
 * buttons rb1 and rb2, loads the type-1 coupon types into the viewer, and then rebuilds the coupon
 * grid. Each coupon row also produces a clsCouponVO that adds a checkbox to both panels P1 and P2.
 * Other methods forward deletes, partial-list saves and setting updates to clsMktDomain, and only
 * the partial save reports its outcome to the user. Set_GUI_Apperance must run first, because
 * every method here uses the stored viewer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using Mkt.Tool.ValueObject;

namespace Mkt.Tool.Backstage.Gui {
    internal class ctlCouponsSetting : clsController_Base {
        private frmCouponsSetting m_objViewer = null;
        override public void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in) {
            m_objViewer = (frmCouponsSetting)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        private clsMktDomain m_objDomain;

        public ctlCouponsSetting() {
            this.m_objDomain = new clsMktDomain();
        }

        #region 新增方法

        internal void init() {
            string str2017;
            // A value other than "1" or "2", or a null from a failed call, leaves both radio
            // buttons as they were.
            m_objDomain.m_lngGetSettingParam("2017", out str2017);
            if (str2017 == "1") {
                m_objViewer.rb1.Checked = true;
            } else if (str2017 == "2") {
                m_objViewer.rb2.Checked = true;
            }
            DataTable p_dtCouponsType = null;
            m_objDomain.m_lngGetCouponsTypeList(1, out p_dtCouponsType);
            // An empty or failed result keeps whatever dtCouponTypeList the viewer already holds
            // instead of replacing it with nothing.
            if (p_dtCouponsType != null && p_dtCouponsType.Rows.Count > 0) {
                m_objViewer.dtCouponTypeList = p_dtCouponsType;
            }
            initDgridview();
        }

        internal void initDgridview() {
            // The grid and both checkbox panels are cleared together, so a rebuild does not leave
            // duplicate rows or checkboxes.
            m_objViewer.dgvItem.Rows.Clear();
            m_objViewer.P1.Controls.Clear();
            m_objViewer.P2.Controls.Clear();
            DataTable dtresult = null;
            m_objDomain.m_lngGetCouponsList(out dtresult);
            if (dtresult != null && dtresult.Rows.Count > 0) {
                foreach (DataRow dr in dtresult.Rows) {
                    int indexrow = m_objViewer.dgvItem.Rows.Add(1);
                    m_objViewer.dgvItem.Rows[indexrow].Cells["colIdx"].Value = dr["id_vchr"].ToString();
                    m_objViewer.dgvItem.Rows[indexrow].Cells["colName"].Value = dr["title_vchr"].ToString();
                    m_objViewer.dgvItem.Rows[indexrow].Cells["colType"].Value = dr["typename_vchr"].ToString();

                    // A stock of exactly "100000", compared as a string, shows 无限制 in both
                    // inventory columns and skips the subtraction.
                    if (dr["stock_int"].ToString() == "100000") {
                        m_objViewer.dgvItem.Rows[indexrow].Cells["colInventory"].Value = "无限制";
                        m_objViewer.dgvItem.Rows[indexrow].Cells["colNowInventory"].Value = "无限制";
                    } else {
                        m_objViewer.dgvItem.Rows[indexrow].Cells["colInventory"].Value = dr["stock_int"].ToString();
                        // Current inventory is stock minus outstock; for example, a stock of 50
                        // with 12 out gives 38.
                        m_objViewer.dgvItem.Rows[indexrow].Cells["colNowInventory"].Value = int.Parse(dr["stock_int"].ToString()) - int.Parse(dr["outstock_int"].ToString());
                    }

                    m_objViewer.dgvItem.Rows[indexrow].Cells["colRule"].Value = dr["descpt_vchr"].ToString();
                    m_objViewer.dgvItem.Rows[indexrow].Cells["colPrice"].Value = dr["denomination_dec"].ToString();

                    if (!string.IsNullOrEmpty(dr["validitystarttime_dtm"].ToString()) && !string.IsNullOrEmpty(dr["validityendtime_dtm"].ToString())) {
                        m_objViewer.dgvItem.Rows[indexrow].Cells["colDate"].Value = dr["validitystarttime_dtm"].ToString() + " 至 " + dr["validityendtime_dtm"].ToString();
                    } else if (!string.IsNullOrEmpty(dr["validitystarttime_dtm"].ToString())) {
                        m_objViewer.dgvItem.Rows[indexrow].Cells["colDate"].Value = dr["validitystarttime_dtm"].ToString() + " 至 ~ ";
                    } else if (!string.IsNullOrEmpty(dr["validityendtime_dtm"].ToString())) {
                        m_objViewer.dgvItem.Rows[indexrow].Cells["colDate"].Value = " 至 " + dr["validityendtime_dtm"].ToString();
                    }

                    m_objViewer.dgvItem.Rows[indexrow].Cells["ColEdit"].Value = "编辑";
                    m_objViewer.dgvItem.Rows[indexrow].Cells["colCode"].Value = "生成二维码";
                    m_objViewer.dgvItem.Rows[indexrow].Tag = dr;

                    clsCouponVO valueobject = new clsCouponVO();
                    valueobject.m_strID = dr["id_vchr"].ToString();
                    valueobject.m_strTitle = dr["title_vchr"].ToString();
                    // An empty value, including a DBNull that formats as empty, becomes 0; the two
                    // flags below follow the same rule.
                    if (String.IsNullOrEmpty(dr["saveacount"].ToString())) {
                        valueobject.m_intSaveacount = 0;
                    } else {
                        valueobject.m_intSaveacount=int.Parse(dr["saveacount"].ToString());
                    }
                    if (String.IsNullOrEmpty(dr["getfree_int"].ToString())) {
                        valueobject.m_intGetfree = 0;
                    } else {
                        valueobject.m_intGetfree = int.Parse(dr["getfree_int"].ToString());
                    }
                    if (String.IsNullOrEmpty(dr["allowdonation_int"].ToString())) {
                        valueobject.m_intAllowdonation = 0;
                    } else {
                        valueobject.m_intAllowdonation = int.Parse(dr["allowdonation_int"].ToString());
                    }
                    // The same value object and layout values are used for both panels, so P1 and
                    // P2 get matching checkboxes in the same positions.
                    m_objViewer.m_mthSetPanelCheckBoxs(m_objViewer.P1,valueobject,m_objViewer.m_columnsbyRow, m_objViewer.m_offx, m_objViewer.m_offy, m_objViewer.m_width, m_objViewer.m_heigth);//组装优惠券 上架至
                    m_objViewer.m_mthSetPanelCheckBoxs(m_objViewer.P2, valueobject, m_objViewer.m_columnsbyRow, m_objViewer.m_offx, m_objViewer.m_offy, m_objViewer.m_width, m_objViewer.m_heigth);//组装优惠券 领取至
                }
            }
        }

        internal void m_mthDeletes(List<string> p_lstID) {
            // The result is ignored, and the grid is not refreshed here; a caller that wants the
            // new list must call initDgridview itself.
            m_objDomain.m_lngDeleteCoupon(p_lstID);
        }

        internal void m_lngModifyPartCouponList(List<clsCouponVO> p_ListCouponVO) {
            // A null or empty list does nothing, and no tip is shown.
            if (p_ListCouponVO != null && p_ListCouponVO.Count > 0) {
                if (m_objDomain.m_lngModifyPartCouponList(p_ListCouponVO) > 0) {
                    clsMessageBox.ShowTip(" 保存成功 ");
                } else {
                    clsMessageBox.ShowTip(" 保存失败 ");
                }
            }
        }

        internal void m_lngUpdateSet(string p_strSettID, int status) {
            // As in ctlChargeSetting, the returned code is discarded.
            m_objDomain.m_lngUpdateSet(p_strSettID, status);
        }

        #endregion

    }
}

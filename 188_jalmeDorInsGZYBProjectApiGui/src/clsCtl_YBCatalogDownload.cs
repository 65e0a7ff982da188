/*
 * Drives a catalog download form. It fills two filter drop-downs from dictionary lookups, then
 * pages through a remote 5163 catalog query built from the form's text boxes and drop-downs,
 * collecting the matched rows and binding them to the grid. Set_GUI_Apperance must run first,
 * because it stores the form that m_mthInit and m_mthCatalogDownload read and write. The query
 * runs inside WaittingUI.WaittingForWork, which supplies a progress object used to update the
 * message and to post the final grid binding.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public class clsCtl_YBCatalogDownload : jalmeDor.Base.Gui.clsController_Base
    {

        /// <summary>
        /// Dictionary data source, created in the constructor and used by m_mthInit to load the
        /// drop-down items.
        /// </summary>
        private clsDcl_Common objDamin = null;
        public clsCtl_YBCatalogDownload()
        {
            objDamin = new clsDcl_Common();
        }
        /// <summary>
        /// Form set in Set_GUI_Apperance; it is null until then, so calling m_mthInit or
        /// m_mthCatalogDownload earlier would throw.
        /// </summary>
        private frmYBCatalogDownload m_objViewer = null;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // Direct cast: a child form of any other type throws InvalidCastException.
            m_objViewer = (frmYBCatalogDownload)frmMDI_Child_Base_in;
        }

        internal void m_mthInit()
        {
            #region 初始化下拉
            {
                DataTable dt = new DataTable();
                // Loads CHK_STAS entries into dt; the row added below assumes the table has
                // ybdictname_chr and ybdictcode_chr columns.
                objDamin.m_lngGetYBDictItems("CHK_STAS", out dt);
                DataRow dr = dt.NewRow();
                dr["ybdictname_chr"] = "全部";
                dr["ybdictcode_chr"] = "-1";
                // Inserting at index 0 puts the "all" entry with code -1 first, and SelectedIndex
                // 0 makes it the default; the download turns -1 into an empty filter.
                dt.Rows.InsertAt(dr, 0);
                m_objViewer.cboChkStas.DataSource = dt;
                m_objViewer.cboChkStas.DisplayMember = "ybdictname_chr";
                m_objViewer.cboChkStas.ValueMember = "ybdictcode_chr";
                m_objViewer.cboChkStas.SelectedIndex = 0;

            }
            {
                DataTable dt = new DataTable();
                // Same pattern for LIST_TYPE items, feeding the category type drop-down.
                objDamin.m_lngGetYBDictItems("LIST_TYPE", out dt);
                DataRow dr = dt.NewRow();
                dr["ybdictname_chr"] = "全部";
                dr["ybdictcode_chr"] = "-1";
                dt.Rows.InsertAt(dr, 0);
                m_objViewer.cboCateType.DataSource = dt;
                m_objViewer.cboCateType.DisplayMember = "ybdictname_chr";
                m_objViewer.cboCateType.ValueMember = "ybdictcode_chr";
                m_objViewer.cboCateType.SelectedIndex = 0;
            }
            #endregion
        }





        #region 下载目录

        /// <summary>
        /// 下载目录
        /// </summary>
        internal void m_mthCatalogDownload()
        {
            // Clears the grid up front, so a failed or empty query leaves it blank rather than
            // showing the previous result.
            m_objViewer.dgvChargeItem.DataSource = null;
            var requestApi5163Vo = new RequestApi5163_Vo();
            requestApi5163Vo.catalog = new RequestApi5163_catalog_Vo();
            requestApi5163Vo.catalog.fixmedins_hilist_id = m_objViewer.txtXMBM.Text.Trim();
            requestApi5163Vo.catalog.fixmedins_hilist_name = "";
            // The -1 "all" value becomes an empty string; a null selection stays null.
            requestApi5163Vo.catalog.list_type = m_objViewer.cboCateType.SelectedValue?.ToString() == "-1" ? "" : m_objViewer.cboCateType.SelectedValue?.ToString();
            requestApi5163Vo.catalog.med_list_codg = m_objViewer.txtYBBM.Text.Trim();
            requestApi5163Vo.catalog.chk_stas = m_objViewer.cboChkStas.SelectedValue?.ToString()=="-1"?"": m_objViewer.cboChkStas.SelectedValue?.ToString();

            requestApi5163Vo.catalog.begnrow = "0";

            var provider = new YBProjectApiProvider();
            List<ResponseApi5163_catalogmatchinfo_Vo> matchinfoList = new List<ResponseApi5163_catalogmatchinfo_Vo>();
            WaittingUI.WaittingForWork("正在查询已对照目录，请稍候....", o =>
            {

                int i = 0;
                while (true)
                {
                    i++;
                    o.UpdateMessage($"第{i}次，查询已对照目录，请稍候....");
                    // Rows are requested from the next unread position: the first call sends 1,
                    // and after a full page of 300 rows the next call sends 301.
                    requestApi5163Vo.catalog.begnrow = (matchinfoList.Count + 1).ToString();
                    var vo = provider.Excute<RequestApi5163_Vo, ResponseApi5163_Vo>(requestApi5163Vo);
                    if (vo.infcode == 0)
                    {
                        if (vo.output.result.catalogmatchinfo.Count > 0)
                        {
                            matchinfoList.AddRange(vo.output.result.catalogmatchinfo);

                            // A page under 300 rows is taken as the last one; the binding then
                            // goes through o.Context.Post rather than touching the grid directly
                            // from this delegate.
                            if (vo.output.result.catalogmatchinfo.Count < 300)
                            {
                                o.UpdateMessage($"正在绑定数据，请稍候...");
                                o.Context.Post(t => {

                                    m_objViewer.dgvChargeItem.DataSource = matchinfoList;
                                }, null);
                                break;
                            }
                        }
                        else
                        {
                            // An empty page ends the loop; the grid is bound only if earlier pages
                            // returned rows.
                            if (matchinfoList.Count > 0)
                            {
                                o.UpdateMessage($"正在绑定数据，请稍候...");
                                o.Context.Post(t => {

                                    m_objViewer.dgvChargeItem.DataSource = matchinfoList;
                                }, null);
                            }
                            break;
                        }
                    }
                    else
                    {
                        // Any nonzero infcode shows the error and returns without binding,
                        // discarding rows already collected.
                        UtilHelper.ShowWarn("5163医保接口调用失败：" + vo.err_msg);
                        return;
                    }
                }


            });
        }
        #endregion


        #region 比对数据
        internal void m_mthItemCompare()
        {
            // Reads back the list that the download bound to the grid; the as cast yields null if
            // nothing, or a different type, is bound.
            var lst = m_objViewer.dgvChargeItem.DataSource as List<ResponseApi5163_catalogmatchinfo_Vo>;

            WaittingUI.WaittingForWork("正在比对数据，请稍候...", o =>
            {
            });

        }
        #endregion
    }
}

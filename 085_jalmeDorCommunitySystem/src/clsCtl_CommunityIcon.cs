/*
 * Fills the module grid with each module's id, name and icon. The domain call returns module
 * records; each image index is looked up in the form's image list, encoded as GIF bytes and stored
 * in a temporary table that becomes the grid's data source. The class also forwards a module id
 * and icon index to the domain for saving, and finds the first grid row whose name starts with
 * typed text. Set_GUI_Apperance must run first because objCommunityView supplies the grid and the
 * image list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ValueObject;
using System.Drawing;
using System.IO;

namespace jalmeDor.CommunitySystem 
{
    public class clsCtl_CommunityIcon : clsController_Base
    {
        public frmCommunityIcon objCommunityView;

        public clsCtl_CommunityIcon() 
        {
        }

        //设置画面效果
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.objCommunityView = (frmCommunityIcon)frmMDI_Child_Base_in;
        }        

        public void m_mthBinderTodgvCommunity()
        {
            clsDcl_CommunityIcon objDomail = new clsDcl_CommunityIcon();
            jalmeDor.Base.ValueObject.clsModule[] objModuleCodeStockArr = null;

            DateTime objOneTime = System.DateTime.Now;

            objDomail.m_lngGetCommunityModuleName_H(out objModuleCodeStockArr);

            DateTime objTwoTime = System.DateTime.Now;

            //加载数据
            //声明一个临时DataTable
            DataTable tmpDataTable = new DataTable();
            tmpDataTable.Columns.Add(new DataColumn("moduleid_chr"));
            tmpDataTable.Columns.Add(new DataColumn("name_vchr"));
            // Holds the encoded image bytes produced by GetPicStream.
            tmpDataTable.Columns.Add(new DataColumn("imageindex_int", typeof(Byte[])));
            DataRow dR = null;
            for (int i = 0; i < objModuleCodeStockArr.GetLength(0); i++)
            {
                dR = tmpDataTable.NewRow();
                dR[0] = objModuleCodeStockArr[i].m_strModuleID;
                dR[1] = objModuleCodeStockArr[i].m_strModuleName;
                // An empty index string becomes 0, so such a module shows the first image; a
                // non-numeric string makes Convert.ToInt32 throw FormatException.
                dR[2] = GetPicStream(Convert.ToInt32(objModuleCodeStockArr[i].m_strImgIndex == "" ? "0" : objModuleCodeStockArr[i].m_strImgIndex));

                tmpDataTable.Rows.Add(dR);
            }

            DateTime objThreeTime = System.DateTime.Now;
            objCommunityView.dgvCommunityModuleName.DataSource = tmpDataTable;

            DateTime objFourTime = System.DateTime.Now;
        }

        /// <summary>
        /// 将图片转换为2进制数据
        /// </summary>
        public byte[] GetPicStream(int p_intPicIndex)
        {
            MemoryStream ms = new MemoryStream();
            // The index must lie within the image list or the indexer throws; the image is copied
            // into a Bitmap and encoded as GIF into the memory stream.
            Bitmap bitmap = new Bitmap(this.objCommunityView.m_imgAll.Images[p_intPicIndex]);
            bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
            return ms.GetBuffer();
        }

        public long m_lngSaveModuleIDAndPic(string p_strModuleID_Chr, int p_intIndex)
        {
            long p_lngRes = 0;
            clsDcl_CommunityIcon objDomians = new clsDcl_CommunityIcon();
            p_lngRes = objDomians.m_lngSaveModuleIDAndPic(p_strModuleID_Chr, p_intIndex);
            return p_lngRes;
        }

        /// <summary>
        /// 快捷键切换
        /// </summary>
        public DataGridViewCell m_dgvcSelect(DataGridView p_dgvCommunityModuleName, string p_strTextValue)
        {
            DataRowView objReameClassVo = null;
            // Both sides are lowercased, so the prefix match ignores case; the first matching
            // row's first cell is returned, null when none match, and empty text matches the first
            // row. Each row must be bound to a DataRowView.
            string strTemp = p_strTextValue.ToLower();
            for (int i = 0; i < p_dgvCommunityModuleName.Rows.Count; i++)
            {
                objReameClassVo = (DataRowView)p_dgvCommunityModuleName.Rows[i].DataBoundItem;
                
                if (objReameClassVo["name_vchr"].ToString().ToLower().StartsWith(strTemp))
                {
                    return  p_dgvCommunityModuleName.Rows[i].Cells[0];
                }
            }
            return null;
        }

    }
}

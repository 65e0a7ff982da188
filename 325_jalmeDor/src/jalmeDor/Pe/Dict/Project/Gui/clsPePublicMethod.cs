using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pe.Dict.Project.Gui
{
    /// <summary>
    /// 体检套餐字典各界面共用的颜色、数值转换和套餐项目导出。
    /// </summary>
    public class clsPePublicMethod
    {
        /// <summary>
        /// 默认背景画刷
        /// </summary>
        public static Color DefaultBackColor = Color.White;
        /// <summary>
        /// 自定义DataGridView背景画刷
        /// </summary>
        public static Color CustomDVBackColor = Color.FromArgb(235, 240, 235);

        /// <summary>
        /// 将值转换为decimal型的值: null 或空串为 0, 转换失败提示并返回 0
        /// </summary>
        public static decimal m_decConvertObjToDecimal(object obj)
        {
            try
            {
                if (obj != null && obj.ToString() != "")
                {
                    return Convert.ToDecimal(obj.ToString());
                }
                else
                {
                    return 0.00M;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return 0.00M;
            }
        }

        /// <summary>
        /// 成组项目导出: 取套餐 (体检类别 p_strClsCode, 套餐编码 p_strSerCode) 的全部组合及项目,
        /// 选择文件后导出为 Excel 表, 工作表名为套餐名称。
        /// </summary>
        public static void m_mthGroupItemsExport(string p_strClsCode, string p_strSerCode, string p_strSerName)
        {
            if (string.IsNullOrEmpty(p_strSerCode))
            {
                MessageBox.Show("请先选择体检套餐！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            clsItemSeries_VO objSeries = new clsItemSeries_VO();
            objSeries.str_ClaassCode = p_strClsCode;
            objSeries.str_SerCode = p_strSerCode;
            objSeries.str_SerName = p_strSerName;
            DataTable dtbItems;
            new clsDcl_Itemseries().m_lngGetTable(objSeries, 1, out dtbItems);
            if (dtbItems == null || dtbItems.Rows.Count == 0)
            {
                MessageBox.Show("该套餐没有组合项目！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            SaveFileDialog dlgSave = new SaveFileDialog();
            dlgSave.DefaultExt = "xls";
            dlgSave.Filter = "Excel文件|*.xls";
            dlgSave.FileName = (string.IsNullOrEmpty(p_strSerName) ? p_strSerCode : p_strSerName) + ".xls";
            if (dlgSave.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            DataTable dtbExport = dtbItems.Copy();
            dtbExport.TableName = string.IsNullOrEmpty(p_strSerName) ? p_strSerCode : p_strSerName;
            DataSet dsExport = new DataSet();
            dsExport.Tables.Add(dtbExport);
            if (new clsExcelExporterNPOI(dsExport).m_mthExport(dlgSave.FileName))
            {
                MessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("导出失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

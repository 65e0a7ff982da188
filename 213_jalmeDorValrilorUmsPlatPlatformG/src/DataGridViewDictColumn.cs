/*
 * Defines a grid column whose cells are DataGridViewDictCell instances, supplying that cell type
 * both to the base constructor and as the column's template.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui
{
    public class DataGridViewDictColumn : DataGridViewColumn
    {
        #region 字段
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造函数 初始化数据
        public DataGridViewDictColumn()
            : base(new DataGridViewDictCell())
        {
            // The base constructor already received one template; this assignment replaces it with
            // a fresh DataGridViewDictCell, and new rows clone whichever template is current.
            this.CellTemplate = new DataGridViewDictCell();
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}

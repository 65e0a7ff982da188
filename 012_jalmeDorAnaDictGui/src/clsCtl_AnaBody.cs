/*
 * Creates its own frmAddOperationBody and clsDcl_AnaBody and works on surgical body positions. It
 * reads the form's name, pinyin and wubi boxes into clsAnaBodyValue objects for add and update,
 * and forwards id-based delete, enable and lookup calls to m_objSever, returning its result code
 * unchanged. The list methods bind a result table to dgvOprBodyInfo. m_GetOrder switches the
 * form's m_objbodyinfoTable view between only status_int=1 rows and all rows, and in the second
 * case colours disabled rows red.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using System.Drawing;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Dict.Gui
{
    /// <summary>
    /// 功能: 手术体位信息控制层
    /// 日期: 2010-01-20
    /// </summary>
    class clsCtl_AnaBody
    {
        public frmAddOperationBody m_objview;//手术体位界面
        //业务逻辑层
        private clsDcl_AnaBody m_objSever;
        //操作员
        private string m_strOPerater;
        //服务器时间
        private DateTime m_dtmServerTime;
        internal DataTable m_objTable;//体位信息表
        /// <summary>
        /// 手术体位信息控制层构造函数
        /// </summary>
        public clsCtl_AnaBody()
        {
            m_objSever = new clsDcl_AnaBody();
            m_objview = new frmAddOperationBody();
        }
        #region 新增手术体位信息
        /// <summary>
        /// 新增手术体位信息
        /// </summary>
        public long m_lngAddAnaBodyDomain(out clsAnaBodyValue p_objAnaBody)
        {
            long t_lngCode = 0;
            p_objAnaBody = new clsAnaBodyValue();
            // The creator id comes from the global current employee, so m_ObjGlobalEmployee must
            // be non-null before adding.
            p_objAnaBody.m_strOperatorID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;//自定义体位创建人
            p_objAnaBody.m_strBodyName =m_objview.txtBodyName.Text;//体位名称
            p_objAnaBody.m_strPyCode = m_objview.txtPycode.Text;//拼音码
            // New custom positions start at status 1, so the status_int=1 filter shows them and
            // m_GetColor leaves them uncoloured when all are shown.
            p_objAnaBody.m_intStatus = 1;//状态
            p_objAnaBody.m_strWbCode = m_objview.txtWbcode.Text;//五笔码
            // The service's code is returned as is; callers decide what counts as success.
            t_lngCode = m_objSever.m_lngAddAnaBodyService(p_objAnaBody);
            return t_lngCode;
        }
        #endregion

        #region 删除自定义体位
        /// <summary>
        /// 删除自定义体位
        /// </summary>
        public long m_lngDelAnaBodyDomain(long m_lngBodyID)
        { 
            return m_objSever.m_lngDelAnaBodyService(m_lngBodyID);
        }
        #endregion

        #region 停用自定义体位
        /// <summary>
        /// 停用自定义体位
        /// </summary>
        public long m_lngUseAnaBodyDomain(long m_lngBodyID)
        { 
            long t_lngCode=0;
            t_lngCode=m_objSever.m_lngUseAnaBodyService(m_lngBodyID);
            return t_lngCode;
        }
        #endregion

        #region 修改自定义手术体位
        /// <summary>
        /// 修改自定义手术体位
        /// </summary>
        public long m_lngUpdatebBodyDomain(out clsAnaBodyValue p_objAnaBody,long m_lngBodyID)
        {
            long t_lngCode = 0;
            p_objAnaBody = new clsAnaBodyValue();
            // The id is both stored in the VO and passed as a separate argument to
            // m_lngModifyAnaBodyService. Status is not set on this path.
            p_objAnaBody.m_lngBodyID = m_lngBodyID;
            p_objAnaBody.m_strOperatorID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;//体位创建人
            p_objAnaBody.m_strBodyName = m_objview.txtBodyName.Text;//体位名称
            p_objAnaBody.m_strPyCode = m_objview.txtPycode.Text;//拼音码
            p_objAnaBody.m_strWbCode = m_objview.txtWbcode.Text;//五笔码
            t_lngCode = m_objSever.m_lngModifyAnaBodyService( p_objAnaBody, m_lngBodyID);
            return t_lngCode;
        }
        #endregion

        #region 显示单条自定义体位信息
        /// <summary>
        /// 显示单条自定义体位信息
        /// </summary>
        public long m_longGetAnaBodySingleDomain(long m_lngBodyID)
        {
            long t_lngCode = 0;
            DataTable BodySingleTable = new DataTable();
            // The empty DataTable created above is replaced by the service's out argument.
            t_lngCode = m_objSever.m_longGetAnaBodySingleService(out BodySingleTable,m_lngBodyID);
            // The boxes are filled from the first row only when the code is above 0 and at least
            // one row came back. Otherwise they are left untouched, and the code is still
            // returned.
            if (t_lngCode > 0 && BodySingleTable!=null&& BodySingleTable.Rows.Count>0)
            {
                m_objview.txtBodyName.Text = BodySingleTable.Rows[0]["bodyname_chr"].ToString();
                m_objview.txtPycode.Text = BodySingleTable.Rows[0]["pycode_chr"].ToString();
                m_objview.txtWbcode.Text = BodySingleTable.Rows[0]["wbcode_chr"].ToString();
            }
            return t_lngCode;
        }
        #endregion

        #region 绑定手术体位列表
        /// <summary>
        /// 绑定手术体位列表
        /// </summary>
        public void m_mthGetAnaBodyItemDomain(out DataTable m_objTable)
        {
            long t_lngCode = 0;
            // The out table is bound to the grid whatever the result code is.
            t_lngCode = m_objSever.m_lngGetAnaUseBodyInfoService(out m_objTable);
            m_objview.dgvOprBodyInfo.DataSource = m_objTable;
        }
        #endregion

        #region 绑定所有手术体位列表
        /// <summary>
        /// 绑定所有手术体位列表
        /// </summary>
        public void m_mthGetAllAnaBodyItemDomain(out DataTable m_objTable)
        {
            long t_lngCode = 0;
            t_lngCode = m_objSever.m_longGetAnaBodyInfoService(out m_objTable);
            // Only a code above 0 applies the filter and binds the grid. The filter is set on the
            // form's m_objbodyinfoTable view.
            if (t_lngCode >0)
            {
                //筛选启用状态的手术体位信息
                string t_strFilter = "status_int=1";
                m_objview.m_objbodyinfoTable.DefaultView.RowFilter = t_strFilter;
                m_objview.dgvOprBodyInfo.DataSource = m_objTable;
            }
        }
        #endregion

        #region 查询手术体位信息列表
        /// <summary>
        /// 查询手术体位信息列表
        /// </summary>
        public long m_mthQueryAnaBodyItemDomain(out DataTable m_objTable,string m_strBodyName)
        {

            return m_objSever.m_longGetAnaBodyQueryService(out m_objTable,m_strBodyName);
        }

        #endregion

        #region 设置手术体位颜色
        /// <summary>
        /// 设置手术体位颜色
        /// </summary>
        public void m_GetColor()
        {
            // Walks every grid row. The colstuate cell must hold integer text, or ToString on a
            // null value or Int32.Parse throws. Rows with status 0 get a red background; this
            // method never clears a colour, it only sets red.
            for (int t_intCur = 0; t_intCur < m_objview.dgvOprBodyInfo.RowCount; t_intCur++)
            {
                int t_intStatus = Int32.Parse(m_objview.dgvOprBodyInfo.Rows[t_intCur].Cells["colstuate"].Value.ToString());
                if (t_intStatus == 0)
                {
                    m_objview.dgvOprBodyInfo.Rows[t_intCur].DefaultCellStyle.BackColor = Color.Red;
                }
            }
        }
        #endregion

        #region 显示全部体位信息
        /// <summary>
        /// 显示全部体位信息
        /// </summary>
        public void m_GetOrder()
        {
            string t_strFilter = null;

            // When checked, a null RowFilter removes filtering so all rows, status 0 included, are
            // shown and then coloured. When unchecked, the status_int=1 filter hides disabled rows
            // again.
            if (m_objview.cboShow.Checked==true)
            {
                m_objview.m_objbodyinfoTable.DefaultView.RowFilter = t_strFilter;
                m_GetColor();
            }
            else
            {
                t_strFilter = "status_int=1";
                m_objview.m_objbodyinfoTable.DefaultView.RowFilter = t_strFilter;
            }
        }
        #endregion

    }
}

/*
 * Passes requests from the frmLockjaw form to clsDcl_Lockjaw. It loads an employee table and a
 * dictionary table for two fixed dictionary kinds into fields the form can read. It saves a
 * clsLockjaw_VO record either as a first report or as an update, and fetches a saved record by
 * patient id and record date. Set_GUI_Apperance keeps the view reference; every other method works
 * only through the domain object created in the constructor.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    internal class clsCtl_Lockjaw : clsController_Base
    {
        #region - 声明变量 -

        private frmLockjaw m_objView = null;    //VIEW
        private clsDcl_Lockjaw m_objDomain = null;   //Domain

        internal DataTable m_dtDictSet = null;     //基本档案表
        internal DataTable m_dtEmployee = null;     //两个法定传染病填写人

        #endregion

        #region . v.1.0.0 . 来自Controller_Base的方法及属性

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The base class gets the form first, and the cast means only an frmLockjaw can be
            // attached.
            m_objView = (frmLockjaw)frmMDI_Child_Base_in;
        }
        #endregion

        #region . v.1.0.2 . 方法或函数的方法名、参数名、返回类型说明

        /// <summary>
        /// Dictionary kinds passed to m_lngGetDictSet; m_dtDictSet receives whatever the domain
        /// returns for these kinds.
        /// </summary>
        internal int[] _m_intDictKindArr = new int[] { 105, 133 };
        /// <summary>
        /// 供界面初始化调用
        /// </summary>
        public clsCtl_Lockjaw()
        {
            m_objDomain = new clsDcl_Lockjaw();
            m_dtEmployee = null;
        }
        /// <summary>
        /// 查询人员信息
        /// </summary>
        internal long m_lngGetEmployee()
        {
            // Returns the domain's result code unchanged, and m_dtEmployee is replaced through the
            // out parameter.
            return m_objDomain.m_lngGetEmployee(out m_dtEmployee);
        }
        internal void m_mthGetDictSet()
        {
            long lngRes = 0;
            lngRes = m_objDomain.m_lngGetDictSet(out m_dtDictSet, _m_intDictKindArr);

            // On success the method only leaves m_dtDictSet for the form to read; just the failure
            // path shows a message.
            if (lngRes > 0)
            {
            }
            else
            {
                MessageBox.Show("获取基本内容失败!", "居民死亡医学证明书", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 保存破伤风调查表
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_intStatus">1:首报 2:修改</param>
        internal long m_lngLockjaw(clsLockjaw_VO p_objRecord, int p_intStatus)
        {
            // A p_intStatus of 1 inserts the record and writes the new id straight into
            // p_objRecord.m_lngSEQID_INT, and 2 updates it. Any other value sends nothing and
            // returns 0.
            long lngRes = 0;
            if (p_intStatus == 1)//首报
            {
                lngRes = m_objDomain.m_lngInsertLockjaw(p_objRecord, out p_objRecord.m_lngSEQID_INT);
            }
            else if (p_intStatus == 2)//修改
            {
                lngRes = m_objDomain.m_lngUpdateLockjaw(p_objRecord);
            }
            return lngRes;
        }

        /// <summary>
        /// 获得破伤风调查完整实体
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_datRecordDate"></param>
        /// <param name="p_intStatus"></param>
        /// <param name="p_objSTDVO"></param>
        internal long m_lngGetStdVoByPatientIdAndRecordDate(string p_strPatientID, DateTime p_datRecordDate, int p_intStatus, out clsLockjaw_VO p_objSTDVO)
        {
            return m_objDomain.m_lngGetLockjawVOByPatientIdAndRecordDate(p_strPatientID, p_datRecordDate, p_intStatus, out p_objSTDVO);
        }
        #endregion
    }
}

using System;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 慢病管理: 构造函数, IWorkItem 成员及界面状态 (no file of the tree held them; written from their callers:
    /// clsCtl_ChronicManageMain / 070 clsCtl_InhabitantIntegratedSelect create it as new ctlChronicManageMain("0"|"1"|"2"),
    /// the main window's menu (m_mthShowModule) creates it with no argument)
    /// </summary>
    public partial class ctlChronicManageMain : ctlCSBaseControl, IWorkItem
    {
        #region 变量和属性
        /// <summary>
        /// 界面类型: 0 全部慢病, 1 高血压, 2 糖尿病
        /// </summary>
        internal int intViewTpye;

        /// <summary>
        /// 随访日期 (从另一随访页转来时带入, m_mthAddNew 用作随访时间)
        /// </summary>
        internal string M_strFollowUpDate = "";

        /// <summary>
        /// 当前居民档案
        /// </summary>
        internal clsInhabitantRecord_VO m_objCurrentInhabitant;

        /// <summary>
        /// 当前居民档案
        /// </summary>
        internal clsInhabitantRecord_VO M_objCurrentInhabitant
        {
            get { return m_objCurrentInhabitant; }
            set { m_objCurrentInhabitant = value; }
        }

        /// <summary>
        /// 各页(0-10)是否需要加载
        /// </summary>
        private bool[] m_blnInitTabPage;
        #endregion

        #region 构造函数
        /// <summary>
        /// 菜单打开: 全部慢病
        /// </summary>
        public ctlChronicManageMain()
            : this("0")
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_strViewType">界面类型: "0" 全部慢病, "1" 高血压, "2" 糖尿病</param>
        public ctlChronicManageMain(string p_strViewType)
        {
            int.TryParse(p_strViewType, out intViewTpye);
            m_blnInitTabPage = new bool[11];
            InitializeComponent();
            m_objController = new clsCtl_ChronicManageMain(this);
            m_objEditDrugController = new clsCtl_EditDrugUsage();
        }
        #endregion

        #region IWorkItem 成员
        /// <summary>
        /// 模块标题
        /// </summary>
        public string Title
        {
            get { return this.AccessibleDescription; }
        }

        /// <summary>
        /// 模块名称, 用于系统弹出页面判定
        /// </summary>
        public string ItemName
        {
            get { return this.Name; }
        }

        /// <summary>
        /// 显示当前慢病居民(M_objCurrentMember)的信息和慢病记录
        /// </summary>
        public void Activate()
        {
            if (M_objCurrentMember == null || string.IsNullOrEmpty(M_objCurrentMember.m_strInhabitantID))
            {
                return;
            }
            m_mthSetHBBaseInfo(M_objCurrentMember);
            m_objController.m_mthGetMemberInfo(M_objCurrentMember.m_strInhabitantID);
            for (int i = 0; i < m_blnInitTabPage.Length; i++)
            {
                m_blnInitTabPage[i] = true;
            }
            m_objController.m_mthGetChroniceMain();
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save()
        {
            m_cmdSave_Click(null, null);
        }

        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            m_mthClearChronicInfo();
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Delete()
        {
            m_cmdDel_Click(null, null);
        }

        /// <summary>
        /// 退出
        /// </summary>
        public void Exit()
        {
            Form l_objForm = this.FindForm();
            if (l_objForm != null)
            {
                l_objForm.Controls.Remove(this);
            }
            this.Dispose();
        }

        /// <summary>
        /// 打印
        /// </summary>
        public void Print()
        {
            m_cmdPrint_Click(null, null);
        }
        #endregion
    }
}

/*
 * Sets up a user control that holds six parallel sections (HB, Dia, Cer, CHD, Tum, Lun), each with
 * its own background-source flag, question grid and refresh method. The constructor builds the
 * designer controls first, then marks every section's flag as cs_Loaded, fills the year combo and
 * blanks the question grids. Data that arrives through the work-item entry point goes only to the
 * HB section, while the refresh method walks all six sections in a fixed order.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
using Drawing = System.Drawing;
using DrawingColor = System.Drawing.Color;
using DataAdapter = System.Data.SqlClient.SqlDataAdapter;
using System.Data;
using System.Drawing;

using System.Data.SqlClient;
using ZedGraph;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 高血压系统管理
    /// </summary>
    public partial class ctlChronicDiseasesManageMain : System.Windows.Forms.UserControl, jalmeDor.CommunitySystem.IWorkItem
    {
        public ctlChronicDiseasesManageMain()
        {
            // InitializeComponent must run first, because the flags, combo and grids used below
            // belong to controls that it creates.
            InitializeComponent();
            m_enmHBBackSource = EnmBackgroundSource.cs_Loaded;
            m_enmDiaBackSource = EnmBackgroundSource.cs_Loaded;
            m_enmCerBackSource = EnmBackgroundSource.cs_Loaded;
            m_enmCHDBackSource = EnmBackgroundSource.cs_Loaded;
            m_enmTumBackSource = EnmBackgroundSource.cs_Loaded;
            m_enmLunBackSource = EnmBackgroundSource.cs_Loaded;
            // The upper bound is exclusive, so this adds the 21 strings "2000" through "2020".
            for (int i = 2000; i < 2021; i++)
            {
                m_cboGradeByYear.Items.Add(i.ToString());
            }
            // After filling, -1 leaves no year selected, so the user must pick one.
            m_cboGradeByYear.SelectedIndex = -1;

            // Blanks the first six cells of each row already in the grid, and the same loop
            // repeats for the other five question grids; a grid with no rows is left as it is.
            foreach (DataGridViewRow dgvr in m_dgvDesQuestion.Rows)
            {
                for (int i = 0; i < 6; i++)
                {
                    dgvr.Cells[i].Value = "";
                }
            }

            foreach (DataGridViewRow dgvr in m_dgvDiaDesQuestion.Rows)
            {
                for (int i = 0; i < 6; i++)
                {
                    dgvr.Cells[i].Value = "";
                }
            }

            foreach (DataGridViewRow dgvr in m_dgvCerDesQuestion.Rows)
            {
                for (int i = 0; i < 6; i++)
                {
                    dgvr.Cells[i].Value = "";
                }
            }

            foreach (DataGridViewRow dgvr in m_dgvCHDQuestion.Rows)
            {
                for (int i = 0; i < 6; i++)
                {
                    dgvr.Cells[i].Value = "";
                }
            }

            foreach (DataGridViewRow dgvr in m_dgvTumQuestion.Rows)
            {
                for (int i = 0; i < 6; i++)
                {
                    dgvr.Cells[i].Value = "";
                }
            }

            foreach (DataGridViewRow dgvr in m_dgvLunQuestion.Rows)
            {
                for (int i = 0; i < 6; i++)
                {
                    dgvr.Cells[i].Value = "";
                }
            }
        }

        #region WorkItem 成员

        /// <summary>
        /// Hands the whole dataset to the HB setter only, so no other section is filled from this
        /// call.
        /// </summary>
        public void m_MhtLoadData(DataSet p_dstLoadData)
        {
            m_MthSetHBData(p_dstLoadData);
            
        }

        #endregion

        /// <summary>
        /// 刷新数据
        /// </summary>
        protected void m_MthRefleshData()
        {
            // Runs in this fixed order, and an exception in one refresh stops the ones after it.
            m_mthHBRefleshData();
            m_mthDiaRefleshData();
            m_mthCerRefleshData();
            m_mthCHDRefleshData();
            m_mthTumRefleshData();
            m_mthLunRefleshData();
        }

        #region Fields

        List<Control> m_lsCtl;

        int m_nCaseID = 0;
        int m_nIssueID = 0;
        /// <summary>
        /// 收到后台发送情况列表
        /// </summary>
        EnmBackgroundSource m_enmHBBackSource;
        EnmBackgroundSource m_enmDiaBackSource;
        EnmBackgroundSource m_enmCerBackSource;
        EnmBackgroundSource m_enmCHDBackSource;
        EnmBackgroundSource m_enmTumBackSource;
        EnmBackgroundSource m_enmLunBackSource;

        //分段柱状图所需变量            
        GraphPane g_gPane;
        /// <summary>
        /// These fields hold the state of the segmented bar chart: one series for the last week and
        /// one for the previous weeks.
        /// </summary>
        double m_dlastWeekMid;
        double m_dPreviousWeeksMid;
        PointPairList m_ppyLastWeek;
        PointPairList m_ppyPreviousWeeks;
        BarItem m_biLastWeek;
        BarItem m_biPreviousWeeks;

        /// <summary>
        /// 会诊信息数据集
        /// </summary>
        System.Data.DataSet m_dstGraded;

        /// <summary>
        /// 问题数据集
        /// </summary>
        DataSet m_dstProblemList;

        /// <summary>
        /// 主问题信息
        /// </summary>
        DataRow m_drMainQuestion;

        /// <summary>
        /// 主问题id
        /// </summary>
        decimal m_dMainQuestionID = 0;

        #endregion

    }
}

/*
 * Loads the growth appraisal standard for a child's month age, sex and type, then grades a
 * measured value against six ascending cut-offs in that standard. m_mthGetAppraiseData must run
 * before m_intGetAppraiseResult, because the grading reads m_objAppraise, which only that call
 * fills. The view reference is taken when the base class applies the GUI appearance.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    class clsCtl_Appraise : jalmeDor.Base.Gui.clsController_Base
    {
        private frmAppraise m_objView;

        private clsDcl_Appraise m_objDomain;
        /// <summary>
        /// Filled through an out argument of the domain call in m_mthGetAppraiseData. It stays null
        /// until then, and m_intGetAppraiseResult dereferences it without a check.
        /// </summary>
        internal clsAppraise_VO m_objAppraise;
        
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
           
            m_objView = (frmAppraise)frmMDI_Child_Base_in;
        }

        public clsCtl_Appraise()
        {
            m_objDomain = new clsDcl_Appraise();
           
        }

        //根据性别，月龄获得评价标准
        public void m_mthGetAppraiseData(int p_intMonthAge,int p_intSex,int p_intType)
        {
          long lngRes=0;
          lngRes=  m_objDomain.m_lngGetAppraiseData(p_intMonthAge, p_intSex, p_intType, out m_objAppraise);
          // A result of zero or less only shows a notice. m_objAppraise keeps whatever the out
          // argument left, so later grading may use an empty or null standard.
          if (!(lngRes > 0))
          {
              MessageBox.Show("没有获取相关记录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
           
            
        }

        //结果判断
        public int m_intGetAppraiseResult(float p_fltGrateValue,ref string p_strRes)
        {
            int intRes = new int();
            // Bounds are tested from lowest to highest and each is inclusive. A value equal to
            // m_fltFSD2 grades -2, and a value just above m_fltZSD3 grades 3. The result always
            // lies in -3..3, with matching text returned through p_strRes.
            if (p_fltGrateValue <= m_objAppraise.m_fltFSD3)
            {
                p_strRes = "-3个标准差";
                intRes = -3;
            }
            else if (p_fltGrateValue <= m_objAppraise.m_fltFSD2)
            {
                p_strRes = "-2个标准差";
                intRes = -2;
            }
            else if (p_fltGrateValue <= m_objAppraise.m_fltFSD1)
            {
                p_strRes = "-1个标准差";
                intRes = -1;
            }
            else if (p_fltGrateValue <= m_objAppraise.m_fltZSD1)
            {
                p_strRes = "标准";
                intRes = 0;
            }
            else if (p_fltGrateValue <= m_objAppraise.m_fltZSD2)
            {
                p_strRes = "+1个标准差";
                intRes = 1;
            }
            else if (p_fltGrateValue <= m_objAppraise.m_fltZSD3)
            {
                p_strRes = "+2个标准差";
                intRes = 2;
            }
            else
            {
                p_strRes = "+3个标准差";
                intRes = 3;
            }
            return intRes;
        }
    }
}

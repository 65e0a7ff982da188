/*
 * Edits one child health check record in a form. A new record, marked by sequence id 0, is filled
 * from the form and inserted; an existing one is updated only when the form's values differ from
 * the stored copy. Grading looks up a nutrition appraisal table loaded once in the constructor,
 * picks the row for the child's month age, sex and measurement type, and places the measured value
 * into one of six bands. Set_GUI_Apperance must run before saving or grading, since both read the
 * form through m_objView, and m_objChildInfo and m_objHealthChecked must be set before a save.
 */
using System;
using jalmeDor.Base.Gui;
using System.Data;
using System.Windows.Forms;

using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 儿童健康检查新增修改控件control
    /// </summary>
    class clsCtl_ChildHealthCheckEdit : clsController_Base
    {
        #region 相关成员
       

        /// <summary>
        /// 界面
        /// </summary>
        private frmChildHealthCheckEdit m_objView = null;
        /// <summary>
        /// 业务逻辑层
        /// </summary>
        private clsDcl_ChildHealthCheckEdit m_objDomain = null;

        /// <summary>
        /// 当前费用类别对应的收费对象集
        /// </summary>
        internal DataTable m_dtEmployee;
        /// <summary>
        /// 受当前控件影响的记录
        /// </summary>
        internal clsInhabitantBaseInfo_VO m_objChildInfo;

        /// <summary>
        /// 选中的健康检查记录
        /// </summary>
        internal clsChildHealthChecked_VO m_objHealthChecked;
        /// <summary>
        /// 儿童营养评价等级
        /// </summary>
        internal DataTable m_dtChildAppraise;

        /// <summary>
        /// 区分性别男女月度的标准体重
        /// </summary>
        internal DataTable m_dtWeightContrast;


        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The base form is cast to the health check form type; this is the only place
            // m_objView is assigned.
            m_objView = (frmChildHealthCheckEdit)frmMDI_Child_Base_in;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_ChildHealthCheckEdit()
        {
            m_objDomain = new clsDcl_ChildHealthCheckEdit();
            // The appraisal table is fetched here so grading works without a separate load call.
            m_mthGetDataTableChildAppraise();

        }
        /// <summary>
        /// 保存检查记录
        /// </summary>
        internal void m_mthSave()
        {
            // Sequence id 0 marks a record not yet stored.
            if (m_objHealthChecked.m_lngSeqId == 0)
            {

                //set search condition
                m_objView.m_mthGetChildCheckedVO(ref m_objHealthChecked);
                // Status 1 and the child's inhabitant code are set before the insert. The save's
                // out argument then writes the new sequence id back into this record, so a later
                // save takes the update path. A failed insert falls through to the failure
                // message.
                m_objHealthChecked.m_intStatus_int = 1;
                m_objHealthChecked.m_strInhabitantCode_chr = m_objChildInfo.m_strInhabitantID;

                //save
                if (m_objDomain.m_lngSaveChildHealthChecked(m_objHealthChecked, out m_objHealthChecked.m_lngSeqId) > 0)
                {
                    MessageBox.Show("保存成功", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else
            {
                // The form is read into a fresh object so the stored copy stays intact for the
                // comparison below.
                clsChildHealthChecked_VO objTemp = new clsChildHealthChecked_VO();
                m_objView.m_mthGetChildCheckedVO(ref objTemp);

                // Sequence id, status and inhabitant code come from the stored record, so the
                // comparison and the update refer to the same record and child.
                objTemp.m_lngSeqId = m_objHealthChecked.m_lngSeqId;
                objTemp.m_intStatus_int = 1;
                objTemp.m_strInhabitantCode_chr = m_objHealthChecked.m_strInhabitantCode_chr;

                // Unchanged values end the save silently, with no database call and no message.
                if (objTemp.m_mthEquals(m_objHealthChecked))
                {
                    return;
                }

                if (m_objDomain.m_lngUpdateChildHealthChecked(objTemp) > 0)
                {
                    // After a successful update the stored copy takes the saved values, so the
                    // next comparison is made against them.
                    objTemp.m_mthCopyTo(m_objHealthChecked);
                    MessageBox.Show("保存成功", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            MessageBox.Show("保存失败", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 加载儿童营养评价--体格指标等级（包括身高评价与体重评价 ）
        /// </summary>
        internal void m_mthGetDataTableChildAppraise()
        {
            // Loads only while the table is null, so repeated calls do not query again.
            if (m_dtChildAppraise == null)
            {
                m_objDomain.m_lngGetChildAppraise(out m_dtChildAppraise);
            }
        }
        /// <summary>
        /// 评测分级
        /// </summary>
        /// <param name="p_intType">操作类别1：身高检测 2：体重检测</param>
        internal void m_mthGraded(int p_intType)
        {
            string tDate = m_objView.m_dtpCheckedDat.Text;
            string bDay = m_objView.m_txtBirthDay.Text;

            // This is the unfilled text of the check date field; grading stops and focus moves
            // there.
            if (tDate == "    年  月  日")
            {
                m_objView.m_dtpCheckedDat.Focus();
                MessageBox.Show("请选择检查日期！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DateTime tCom = Convert.ToDateTime(tDate);
            DateTime bCom = Convert.ToDateTime(bDay);
            //求出相差月数
            TimeSpan ts = new TimeSpan();
            ts = tCom - bCom;
            // Month age is whole days divided by 30, rounded down; e.g. 95 days between birth and
            // check gives 3.
            int monthage = ts.Days / 30;

            int sex = 0;
            // Only the text 女 gives sex 1; any other text, blank included, gives 0.
            if (m_objView.m_txtChieldSex.Text.Trim().Equals("女"))
            {
                sex = 1;
            }

            string filter = "monthage = " + monthage.ToString();
            filter += " and sex = " + sex.ToString();
            filter += " and type = " + p_intType.ToString();
            // The filter picks rows for that month age, sex and type. With no row, the grade box
            // is left unchanged.
            DataRow[] drChildAppraise = m_dtChildAppraise.Select(filter);
            if (drChildAppraise.Length < 1)
            {
                return;
            }

            float r_result;
            // The weight box is read first, and type 1 then reads the status box instead. Text
            // that does not parse becomes 0.
            float.TryParse(m_objView.m_txtWeight.Text.Trim(), out r_result);
            if (p_intType == 1)
            {
                float.TryParse(m_objView.m_txtStatus.Text.Trim(), out r_result);
            }
            // Only the first matching row is used. Its five columns fill the threshold array in
            // the order m_strGetGradedResult tests them, index 0 first.
            DataRow drGrade = drChildAppraise[0];
            float[] fltStandard = new float[5];
            float.TryParse(drGrade["fsd2"].ToString(), out fltStandard[0]);
            float.TryParse(drGrade["fsd1"].ToString(), out fltStandard[1]);
            float.TryParse(drGrade["sd"].ToString(), out fltStandard[2]);
            float.TryParse(drGrade["zsd1"].ToString(), out fltStandard[3]);
            float.TryParse(drGrade["zsd2"].ToString(), out fltStandard[4]);
            if (p_intType == 1)
            {
                m_objView.m_txtStatusGraded.Text = m_strGetGradedResult(r_result, fltStandard);
            }
            else
            {
                m_objView.m_txtWeightGraded.Text = m_strGetGradedResult(r_result, fltStandard);
            }
        }
        /// <summary>
        /// 评测结果
        /// </summary>
        /// <param name="p_fltGradedValue"></param>
        /// <param name="p_fltGradedStandard"></param>
        /// <returns></returns>
        internal string m_strGetGradedResult(float p_fltGradedValue, params float[] p_fltGradedStandard)
        {
            // Each band is tested in turn against consecutive thresholds. For example, with
            // thresholds 10, 12, 14, 16, 18, a value of 13 falls in [12,14) and gives 中-, 9 gives
            // 下, 17 gives 中上 and 19 gives 上. A value that matches no branch keeps the empty
            // string.
            string r_strResult = "";
            if (p_fltGradedValue < p_fltGradedStandard[0])
            {
                r_strResult = "下";
            }
            else if (p_fltGradedValue >= p_fltGradedStandard[0] && p_fltGradedValue < p_fltGradedStandard[1])
            {
                r_strResult = "中下";
            }
            else if (p_fltGradedValue >= p_fltGradedStandard[1] && p_fltGradedValue < p_fltGradedStandard[2])
            {
                r_strResult = "中-";
            }
            else if (p_fltGradedValue >= p_fltGradedStandard[2] && p_fltGradedValue < p_fltGradedStandard[3])
            {
                r_strResult = "中+";
            }
            else if (p_fltGradedValue >= p_fltGradedStandard[3] && p_fltGradedValue < p_fltGradedStandard[4])
            {
                r_strResult = "中上";
            }
            else if (p_fltGradedValue >= p_fltGradedStandard[3])
            {
                r_strResult = "上";
            }
            return r_strResult;
        }
        #endregion

    }
}

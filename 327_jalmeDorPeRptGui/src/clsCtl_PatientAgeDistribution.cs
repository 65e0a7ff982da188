/*
 * Builds an age-distribution report for one enterprise and date range, split by sex.
 * m_lngGetPatientAgeDistribution reads the filters from the viewer and gets one row per patient
 * from the domain object. It passes those rows to m_dtbSetPatientAgeDistributionTable, then hands
 * the result and m_strReportPath to m_mthCreateWordFile. The table method creates twelve fixed
 * bucket rows: ten 10-year bands from 0 to 99, then 100 and over, then unknown age. It counts each
 * patient into exactly one bucket and sex column, then computes each bucket's share of all males,
 * all females and all patients. The class overrides both methods from clsPE_ReportBase, and
 * Set_GUI_Apperance must run first to set m_objViewer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// 患者年龄分布报表打印
    /// </summary>
    public partial class clsCtl_PatientAgeDistribution:clsPE_ReportBase
    {
        #region 成员变量

        /// <summary>
        /// 领域对象
        /// </summary>
        private clsDcl_PatientAgeDistribution m_objDomain;

        /// <summary>
        /// viewer界面
        /// </summary>
        private frmPE_Report m_objViewer;

        #endregion
        #region 构造函数

        /// <summary>
        /// The domain object is created once and reused for every report this controller builds.
        /// </summary>
        public clsCtl_PatientAgeDistribution()
        {
            m_objDomain = new clsDcl_PatientAgeDistribution();
        }

        #endregion

        #region 外观设置接口
        /// <summary>
        /// 获取观察者对象并保存
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">外观界面</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // Throws InvalidCastException unless the form is a frmPE_Report.
            m_objViewer = (frmPE_Report)frmMDI_Child_Base_in;
        }
        #endregion

        /// <summary>
        /// 组织领域对象
        /// </summary>
        public override void  m_lngGetPatientAgeDistribution()
        {
            long lngRes = -1;
            DataTable dtResult = null;
            // Assumes an enterprise is selected, because SelectedValue is dereferenced directly
            // with no Tag or null check.
            string strEncode = m_objViewer.m_txtEnterprise.SelectedValue.ToString();

            string strRegBegDate,strRegEndDate,strTempFilePath ;
            // Whole-day bounds: begin at 00:00:00 on the first date and end at 23:59:59 on the
            // last date.
            strRegBegDate=m_objViewer.m_dtmRegBegDate.Value.ToShortDateString() + " 00:00:00";
            strRegEndDate=m_objViewer.m_dtmRegEndDate.Value.ToShortDateString() + " 23:59:59";
            lngRes = m_objDomain.m_lngGetPatientAgeDistribution(strEncode ,strRegBegDate,strRegEndDate,out dtResult);
            // Only nullness is checked; an empty table makes the table method return null, and
            // that null is passed on to m_mthCreateWordFile.
            if (lngRes > 0 && dtResult != null)
            {
                dtResult = m_dtbSetPatientAgeDistributionTable(dtResult);
                strTempFilePath = m_strReportPath;
                m_mthCreateWordFile(dtResult, strTempFilePath);
            }
        }

        /// <summary>
        /// 设置BookMark值
        /// </summary>
        /// <param name="p_dtResult">查询所的结果集</param>
        /// <returns>DataTable</returns>
        public override DataTable m_dtbSetPatientAgeDistributionTable(System.Data.DataTable p_dtResult)
        {
            #region 变量
            DataTable dtRes = null;
            #endregion

            //判断数据是否全为0或有问题          
            if (p_dtResult == null || p_dtResult.Rows.Count == 0) { return dtRes; }

            // Each source row is one patient, so the row count is the denominator for the combined
            // share. Patients of unknown age are included in it.
            int cou = p_dtResult.Rows.Count;
            //总数
            int totalCount = cou;
             
            //男,女人数统计
            int manNum = 0,womanNum = 0;

            // The columns have no type and so store strings. Counts are written as 0 here and
            // later read back with ToString and int.Parse.
            dtRes = new DataTable();
            dtRes.Columns.Add("年龄段");
            dtRes.Columns.Add("男性人数");
            dtRes.Columns.Add("女性人数");
            dtRes.Columns.Add("合计人数");
            dtRes.Columns.Add("男性比例");
            dtRes.Columns.Add("女性比例");
            dtRes.Columns.Add("合计比例");

            // The bucket rows are added in a fixed order, and the loop below addresses them by
            // index: 0 to 9 for the ten-year bands, 10 for 100 and over, 11 for unknown.
            // Reordering these blocks would misfile counts.
            DataRow dr = dtRes.NewRow();

  
           dr["年龄段"] = "0∽9岁";
            dr["男性人数"] = 0; dr["女性人数"] = 0;
            dtRes.Rows.Add(dr);
    
   
            dr = dtRes.NewRow();
            
            dr["年龄段"] = "10∽19岁";
            dr["男性人数"] = 0; dr["女性人数"] = 0;
            dtRes.Rows.Add(dr);
    
   
            dr = dtRes.NewRow();
            
            dr["年龄段"] = "20∽29岁";
            dr["男性人数"] = 0; dr["女性人数"] = 0;
            dtRes.Rows.Add(dr);
    
   
            dr = dtRes.NewRow();
            
            dr["年龄段"] = "30∽39岁";
            dr["男性人数"] = 0; dr["女性人数"] = 0;
            dtRes.Rows.Add(dr);
      
            dr = dtRes.NewRow();
            
            dr["年龄段"] = "40∽49岁";
            dr["男性人数"] = 0; dr["女性人数"] = 0;
            dtRes.Rows.Add(dr);
      
            dr = dtRes.NewRow();
            
            dr["年龄段"] = "50∽59岁";
            dr["男性人数"] = 0; dr["女性人数"] = 0;
            dtRes.Rows.Add(dr);
      
            dr = dtRes.NewRow();
            
            dr["年龄段"] = "60∽69岁";
            dr["男性人数"] = 0; dr["女性人数"] = 0;
            dtRes.Rows.Add(dr);
      
            dr = dtRes.NewRow();
            
            dr["年龄段"] = "70∽79岁";
            dr["男性人数"] = 0; dr["女性人数"] = 0;
            dtRes.Rows.Add(dr);
      
            dr = dtRes.NewRow();
            
            dr["年龄段"] = "80∽89岁";
            dr["男性人数"] = 0; dr["女性人数"] = 0;
            dtRes.Rows.Add(dr);
      
            dr = dtRes.NewRow();
            
            dr["年龄段"] = "90∽99岁";
            dr["男性人数"] = 0; dr["女性人数"] = 0;
            dtRes.Rows.Add(dr);
            
            dr = dtRes.NewRow();
            
            // Row index 10 collects every age of 100 or more.
            dr["年龄段"] = "100岁以上";
            dr["男性人数"] = 0; dr["女性人数"] = 0;
            dtRes.Rows.Add(dr);
            dr = dtRes.NewRow();

            // Row index 11 collects patients whose age is negative or could not be parsed.
            dr["年龄段"] = "未知年龄";
            dr["男性人数"] = 0; dr["女性人数"] = 0;
            dtRes.Rows.Add(dr);
            
            
            //转换行
            DataRow dr_s = null;
            int ages=0;
            // sex is assigned from the current row first thing in each pass, so a value from an
            // earlier patient is not reused when only the age parse fails.
            string sex = string.Empty;
            for(int i=0;i<cou;i++)
            {
                dr_s = p_dtResult.Rows[i];
                try
                {
                  
                    sex = dr_s["sex_chr"].ToString().Trim();
                    // Any age text that is not a plain integer, such as an empty value, makes
                    // int.Parse throw. The catch then sets -1, which routes the patient to the
                    // unknown-age row.
                    ages= int.Parse(dr_s["patage_vchr"].ToString());
                }
                catch {
                    ages=-1;
                }


                    // The else-if chain is checked top-down, so each branch covers one 10-year
                    // band. For example, age 35 fails <10, <20 and <30, then matches <40 and lands
                    // in row 3.
                    if (ages >= 0 && ages < 10)
                    {
                        // Only the exact trimmed value "女" counts as female. Every other value,
                        // including an empty one, is counted as male.
                        if (sex == "女")
                        {
                            dtRes.Rows[0]["女性人数"] = int.Parse(dtRes.Rows[0]["女性人数"].ToString()) + 1;
                            womanNum++;
                        }
                        else
                        {
                            dtRes.Rows[0]["男性人数"] = int.Parse(dtRes.Rows[0]["男性人数"].ToString()) + 1;
                            manNum++;
                        }
                    }
                    else if (ages >= 0 && ages < 20)
                    {
                        if (sex == "女")
                        {
                            dtRes.Rows[1]["女性人数"] = int.Parse(dtRes.Rows[1]["女性人数"].ToString()) + 1;

                            womanNum++;
                        }
                        else
                        {
                            dtRes.Rows[1]["男性人数"] = int.Parse(dtRes.Rows[1]["男性人数"].ToString()) + 1;
                            manNum++;

                        }
                    }
                    else if (ages >= 0 && ages < 30)
                    {
                        if (sex == "女")
                        {
                            dtRes.Rows[2]["女性人数"] = int.Parse(dtRes.Rows[2]["女性人数"].ToString()) + 1;
                            womanNum++;

                        }
                        else
                        {
                            dtRes.Rows[2]["男性人数"] = int.Parse(dtRes.Rows[2]["男性人数"].ToString()) + 1;
                            manNum++;

                        }
                    }
                    else if (ages >= 0 && ages < 40)
                    {
                        if (sex == "女")
                        {
                            dtRes.Rows[3]["女性人数"] = int.Parse(dtRes.Rows[3]["女性人数"].ToString()) + 1;
                            womanNum++;

                        }
                        else
                        {
                            dtRes.Rows[3]["男性人数"] = int.Parse(dtRes.Rows[3]["男性人数"].ToString()) + 1;
                            manNum++;

                        }
                    }
                    else if (ages >= 0 && ages < 50)
                    {
                        if (sex == "女")
                        {
                            dtRes.Rows[4]["女性人数"] = int.Parse(dtRes.Rows[4]["女性人数"].ToString()) + 1;
                            womanNum++;

                        }
                        else
                        {
                            dtRes.Rows[4]["男性人数"] = int.Parse(dtRes.Rows[4]["男性人数"].ToString()) + 1;
                            manNum++;

                        }
                    }
                    else if (ages >= 0 && ages < 60)
                    {
                        if (sex == "女")
                        {
                            dtRes.Rows[5]["女性人数"] = int.Parse(dtRes.Rows[5]["女性人数"].ToString()) + 1;
                            womanNum++;

                        }
                        else
                        {
                            dtRes.Rows[5]["男性人数"] = int.Parse(dtRes.Rows[5]["男性人数"].ToString()) + 1;
                            manNum++;

                        }
                    }
                    else if (ages >= 0 && ages < 70)
                    {
                        if (sex == "女")
                        {
                            dtRes.Rows[6]["女性人数"] = int.Parse(dtRes.Rows[6]["女性人数"].ToString()) + 1;
                            womanNum++;

                        }
                        else
                        {
                            dtRes.Rows[6]["男性人数"] = int.Parse(dtRes.Rows[6]["男性人数"].ToString()) + 1;
                            manNum++;

                        }
                    }
                    else if (ages >= 0 && ages < 80)
                    {
                        if (sex == "女")
                        {
                            dtRes.Rows[7]["女性人数"] = int.Parse(dtRes.Rows[7]["女性人数"].ToString()) + 1;
                            womanNum++;

                        }
                        else
                        {
                            dtRes.Rows[7]["男性人数"] = int.Parse(dtRes.Rows[7]["男性人数"].ToString()) + 1;
                            manNum++;

                        }
                    }
                    else if (ages >= 0 && ages < 90)
                    {
                        if (sex == "女")
                        {
                            dtRes.Rows[8]["女性人数"] = int.Parse(dtRes.Rows[8]["女性人数"].ToString()) + 1;
                            womanNum++;

                        }
                        else
                        {
                            dtRes.Rows[8]["男性人数"] = int.Parse(dtRes.Rows[8]["男性人数"].ToString()) + 1;
                            manNum++;

                        }
                    }
                    else if (ages >= 0 && ages < 100)
                    {
                        if (sex == "女")
                        {
                            dtRes.Rows[9]["女性人数"] = int.Parse(dtRes.Rows[9]["女性人数"].ToString()) + 1;
                            womanNum++;

                        }
                        else
                        {
                            dtRes.Rows[9]["男性人数"] = int.Parse(dtRes.Rows[9]["男性人数"].ToString()) + 1;
                            manNum++;

                        }
                    }
                    else if (ages >= 100)
                    {
                        if (sex == "女")
                        {
                            dtRes.Rows[10]["女性人数"] = int.Parse(dtRes.Rows[10]["女性人数"].ToString()) + 1;
                            womanNum++;

                        }
                        else
                        {
                            dtRes.Rows[10]["男性人数"] = int.Parse(dtRes.Rows[10]["男性人数"].ToString()) + 1;
                            manNum++;

                        }

                    }
                    else if (sex == "女")
                    {
                        dtRes.Rows[11]["女性人数"] = int.Parse(dtRes.Rows[11]["女性人数"].ToString()) + 1;
                        womanNum++;

                    }
                    else
                    {
                        dtRes.Rows[11]["男性人数"] = int.Parse(dtRes.Rows[11]["男性人数"].ToString()) + 1;
                        manNum++;

                    }



                
            }//for

            // Second pass: totals and percentages are filled after all patients are counted,
            // because the denominators manNum and womanNum are only final now.
            cou = dtRes.Rows.Count;
            for (int i = 0; i < cou; i++)
            {
                dr_s = dtRes.Rows[i];
                // The combined count is the male count plus the female count for this bucket.
                dr_s["合计人数"] = int.Parse(dr_s["男性人数"].ToString()) + int.Parse(dr_s["女性人数"].ToString());
                if (manNum > 0)
                {
                    // Share of all males in this bucket. For example, 3 males aged 30 to 39 out of
                    // 12 males gives 3/12*100 = 25.
                    dr_s["男性比例"] = float.Parse(dr_s["男性人数"].ToString()) / manNum * 100;
                }
                else
                {
                    // With no males at all, every male share is 0 instead of a division by zero.
                    dr_s["男性比例"] = 0;
                }
                if (womanNum > 0)
                {
                    // Share of all females. Each sex's shares across the twelve buckets add up to
                    // about 100.
                    dr_s["女性比例"] = float.Parse(dr_s["女性人数"].ToString()) / womanNum * 100;
                }
                else
                {
                    dr_s["女性比例"] = 0;

                }
                // totalCount is at least 1 here, because an empty input returned earlier.
                if (totalCount > 0)
                {
                    // Every patient lands in exactly one bucket, so the combined counts sum to
                    // totalCount. For example, 5 of 40 patients gives 12.5.
                    dr_s["合计比例"] = float.Parse(dr_s["合计人数"].ToString()) / totalCount * 100;
                }
                else
                {
                    dr_s["合计比例"] = 0;
                }


            }

            // Returns twelve rows in bucket order, with counts and percentages stored as strings.
            return dtRes;
        }
    }
}

/*
 * Loads every case from the case domain into this list as CaseVo items, copying the id, name,
 * XAML, time limit and business activity code fields. Clear runs first, so calling it again
 * replaces the contents instead of adding duplicates.
 */
using System.Collections.Generic;
using Emr.EditorValueObject;

namespace Emr.EditorSet.Gui
{
    public class lstCaseVo : List<CaseVo>
    {
        public void m_mthLoadData()
        {
            this.Clear();

            clsCaseDomain domain = new clsCaseDomain();

            Emr.EditorValueObject.clsCaseVO[] l_CasesList=null;
            domain.m_lngGetCaseList(out l_CasesList);

            // A null or empty result leaves the list empty, because Clear has already run.
            if (l_CasesList != null && l_CasesList.Length > 0)
            {
                foreach (var item in l_CasesList)
                {
                    CaseVo vv = new CaseVo();
                    vv.m_strCaseID = item.m_strCaseID;


                    vv.m_strCaseName = item.m_strCaseName;
                    vv.m_strCaseXaml = item.m_strCaseXaml;

                    // The source's time-limit name and id go to the shorter m_strLimitName and
                    // m_strLimitID fields.
                    vv.m_strLimitName = item.m_strTimeLimitName;

                    vv.m_strLimitID = item.m_strTimeLimitID;

                    vv.m_strBusinessActivityCode = item.m_strBusinessActivityCode;
                    
                    this.Add(vv);
                }
            }

        }
    }
}

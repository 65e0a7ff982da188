using System.Collections;
using Emr.EditorValueObject;
using Emr.EditorSet.Gui.CommonControl;
using Emr.EditorSet.Gui.Domain;

namespace Emr.EditorSet.Gui
{
    // 病历字典配置 (EmrEditorSet) 各页中只列出记录的几页：每页的 m_mthLoadData 从本页的业务域读出并列出。

    /// <summary>病历文书</summary>
    public class ctlCaseList : ctlSetListBase
    {
        protected override IEnumerable m_objLoadRows()
        {
            clsCaseVO[] objArr = null;
            new clsCaseDomain().m_lngGetCaseList(out objArr);
            return objArr;
        }
    }

    /// <summary>语句块约束条件</summary>
    public class ctlTextBlocksRelCondition : ctlSetListBase
    {
        protected override IEnumerable m_objLoadRows()
        {
            clsBlockConditionsVO[] objArr = null;
            new clsTextBlockRelRelDomain().m_lngGetTextBlockRelCondList(out objArr);
            return objArr;
        }
    }

    /// <summary>配置</summary>
    public class ctlConfigSet : ctlSetListBase
    {
        protected override IEnumerable m_objLoadRows()
        {
            clsConfigSetVo[] objArr = null;
            new clsConfigSetDomain().m_lngGetConfigSet(out objArr);
            return objArr;
        }
    }

    /// <summary>语句块约束关系</summary>
    public class ctlTextBlocksRel : ctlSetListBase
    {
        protected override IEnumerable m_objLoadRows()
        {
            clsTextBlockRelVO[] objArr = null;
            new clsTextBlockRelRelDomain().m_lngGetTextBlockRelList(out objArr);
            return objArr;
        }
    }

    /// <summary>诊断段落关键字</summary>
    public class ctlDiagnoseParagraphKeyWord : ctlSetListBase
    {
        protected override IEnumerable m_objLoadRows()
        {
            clsDPKWSetupInfoVO[] objArr = null;
            new clsDiagnosisICD10Domain().m_lngGetParagraphKeyWord("", out objArr);
            return objArr;
        }
    }

    /// <summary>诊断和病历关系</summary>
    public class cltDiagnoseToEMRRelation : ctlSetListBase
    {
        protected override IEnumerable m_objLoadRows()
        {
            clsDiagRelationVO[] objArr = null;
            new clsDiagnosisICD10Domain().m_lngGetDiagnoseToEMRRelation("", out objArr);
            return objArr;
        }
    }

    /// <summary>一项评分的评分条目 (病历评分页中每个评分一页)</summary>
    public class ctlCaseGradeItem : ctlSetListBase
    {
        private clsGradeVO m_objGrade;

        public ctlCaseGradeItem(clsGradeVO p_objGrade)
        {
            m_objGrade = p_objGrade;
            m_mthLoadData();
        }

        protected override IEnumerable m_objLoadRows()
        {
            clsGradeItemVO[] objArr = null;
            if (m_objGrade != null) new clsCaseGradeItemDomain().m_lngGetGradeItemByGradeID(m_objGrade.m_strGradeId, out objArr);
            return objArr;
        }
    }
}

using System.Collections.Generic;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// 数值判断语句块：语句块的取值范围、缺省值及其判断条件
    /// </summary>
    public class TextBlockJudgement
    {
        public string TextBlockID { get; set; }
        public string TextBlockName { get; set; }
        public int TextBlockType { get; set; }
        public int SignType { get; set; }
        public double Maximun { get; set; }
        public double Minimun { get; set; }
        public string DefaultValue { get; set; }
        public string DataElementCode { get; set; }

        private List<Judgement> m_lstJudgements = new List<Judgement>();
        public List<Judgement> Judgements
        {
            get { return m_lstJudgements; }
        }

        /// <summary>清空语句块信息及判断条件</summary>
        public void Clear()
        {
            TextBlockID = null;
            TextBlockName = null;
            TextBlockType = 0;
            SignType = 0;
            Maximun = 0;
            Minimun = 0;
            DefaultValue = null;
            DataElementCode = null;
            m_lstJudgements.Clear();
        }
    }

    /// <summary>
    /// 一条数值判断条件 (判断数值、条件序号、判断结论)
    /// </summary>
    public class Judgement
    {
        public string JudgementID { get; set; }
        public string JudgeNumber { get; set; }
        public int JudgingConditionIndex { get; set; }
        public string Judge { get; set; }
        public string DefaultValue { get; set; }
        public string Maximun { get; set; }
        public string Minimun { get; set; }
        public bool IsReadOnly { get; set; }
    }
}

/*
 * View-model for one relation between two cases, A and B, plus the plain option item that ListRel
 * uses to offer relation choices. The A and B ids and names and the relation number raise
 * OnPropertyChanged, from clsModuelBase, when they are set, so bound fields refresh on edit.
 */
namespace Emr.EditorSet.Gui
{
    public class clsCaseRelModule : clsModuelBase
    {
        # region  公共属性
        /// <summary>
        /// Unlike the other public properties, this id is an auto-property and raises no change
        /// notice, so a binding to it will not refresh when it is set.
        /// </summary>
        public string m_strCaseRelID { get; set; }

        public string m_strCaseAID { get { return strCaseAID; } set { this.strCaseAID = value; OnPropertyChanged("m_strCaseAID"); } }

        public string m_strCaseAName { get { return strCaseAName; } set { this.strCaseAName = value; OnPropertyChanged("m_strCaseAName"); } }

        public string m_strCaseBID { get { return strCaseBID; } set { this.strCaseBID = value; OnPropertyChanged("m_strCaseBID"); } }

        public string m_strCaseBName { get { return strCaseBName; } set { this.strCaseBName = value; OnPropertyChanged("m_strCaseBName"); } }

        public int m_intRel { get { return this.intRel; } set { this.intRel = value; OnPropertyChanged("m_intRel"); } }

        #endregion

        #region 私有属性

        /// <summary>
        /// The string backing fields start as "" rather than null, so a new object shows blank text
        /// until data is assigned.
        /// </summary>
        private string strCaseAID = "";

        private string strCaseAName = "";

        private string strCaseBID = "";

        private string strCaseBName = "";

        private int intRel = 0;

        #endregion
    }

    /// <summary>
    /// Plain item without change notice. Edits after binding will not reach the view.
    /// </summary>
    public class claCaseRel
    {
        /// <summary>
        /// 表示关系的值0表示先B后A
        /// 1互相依存对照数据库定义
        /// </summary>
        public int m_intRel { get; set; }
        /// <summary>
        /// 关系名称
        /// </summary>
        public string m_RelName { get; set; }
    }
}

/*
 * Holds a bindable model for a block property constraint: a constraint group id, the constrained
 * property's id and name, and a behavior code whose display name is derived from that code. Each
 * setter stores its value and then raises OnPropertyChanged with its own property name.
 * ListBlockPrapBehavior supplies the fixed code-and-name pairs for codes 0 and 1.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Emr.EditorSet.Gui
{
    public class clsBlockPrapRelMO:clsModuelBase
    {
        private string strContrGroupId;

        public string m_strContrGroupId
        {
            get { return strContrGroupId; }
            set
            {
                strContrGroupId = value;
                this.OnPropertyChanged("m_strContrGroupId");
            }
        }
        private string strConstraintPrapId;

        public string m_strConstraintPrapId
        {
            get { return strConstraintPrapId; }
            set
            {
                strConstraintPrapId = value;
                this.OnPropertyChanged("m_strConstraintPrapId");
            }
        }
        private string strConstraintPrapName;
        public string m_strConstraintPrapName
        {
            get { return strConstraintPrapName; }
            set
            {
                strConstraintPrapName = value;
                this.OnPropertyChanged("m_strConstraintPrapName");
            }
        }
        /// <summary>
        /// -1 means no behavior is chosen yet, which is neither of the codes that the name getter
        /// translates.
        /// </summary>
        private int intBehavior = -1;
        private string strBehaviorName;

        public string m_strstrBehaviorName
        {
            // For code 0 or 1 the getter overwrites the stored name, so with m_intBehavior = 1 it
            // returns "不显示" even after another name was set; any other code returns the last set
            // name, or null.
            get { 
                //显示
                if (this.intBehavior==0)
                {
                    this.strBehaviorName = "显示";
                }
                //不显示
                if (this.intBehavior==1)
                {
                    this.strBehaviorName = "不显示";
                }
                return strBehaviorName; 
                 
            }
            set {
                strBehaviorName = value;
                this.OnPropertyChanged("m_strstrBehaviorName");
            }
        }

        public int m_intBehavior
        {
            get { return intBehavior; }
            // Only m_intBehavior raises a change notice here; the derived name is recomputed on
            // its next read.
            set {
                intBehavior = value;
                this.OnPropertyChanged("m_intBehavior");
            }
        }
    }


    public class clsBehaviorRel
    {
        public int m_intRel { get; set; }
        public string m_RelName { get; set; }
    }

    public class ListBlockPrapBehavior : List<clsBehaviorRel>
    {
        public ListBlockPrapBehavior()
        {
            // These codes and names match the two cases that m_strstrBehaviorName maps.
            Add(new clsBehaviorRel() { m_intRel = 0, m_RelName = "显示" });
            Add(new clsBehaviorRel() { m_intRel = 1, m_RelName = "不显示" });
        }
    }

    /// <summary>
    /// 关联动态文本块条件集合
    /// </summary>
    public class ListBlockPrapRelDynamic : ObservableCollection<clsTextBlockRelCondition>
    {

    }

}

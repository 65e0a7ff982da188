/*
 * Wraps a case node value object as a module, copying its ID and name into settable properties.
 */
using Emr.EditorSet.Gui;
using Emr.EditorToolValueObject;
using System.Windows.Forms;
using jalmeDor;

namespace Emr.Editor
{
    public class clsEmrCaseNodeMoudel : clsModuelBase
    {
        /// <summary>
        /// Values are read once, so later changes to p_objNode do not reach this module.
        /// </summary>
        public clsEmrCaseNodeMoudel(clsCaseNodeVO p_objNode)
        {
            this.m_strNodeID = p_objNode.m_strCaseNodeID;
            this.m_strNodeName = p_objNode.m_strCaseNodeName;
        }

        public string m_strNodeID { get; set; }

        public string m_strNodeName { get; set; }

    }
}

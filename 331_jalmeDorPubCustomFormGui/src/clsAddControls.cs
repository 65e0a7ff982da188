/*
 * Names controls for a form designer and adds them to containers. Names are the runtime type name
 * plus a number. The number comes either from a scan of one container's current children or from a
 * static, synchronized name table that every instance shares. m_mthCheckRepeatName rebuilds that
 * table from a whole control tree. It clears the table, records the names of controls that have
 * children, then renames every childless control through the table, so after one pass all leaf
 * names differ from each other and from the recorded container names.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public class clsAddControls
    {
        /// <summary>
        /// Static, so every clsAddControls instance and every static method reads and writes the
        /// same set of names. Keys and values are the same string, so the table works as a set.
        /// </summary>
        private static Hashtable s_hasCtlNameCache = Hashtable.Synchronized(new Hashtable());//控件命名处理：名称缓存

        public static Hashtable S_hasCtlNameCache
        {
            get { return clsAddControls.s_hasCtlNameCache; }
        }
        
        public clsAddControls()
        {
        }

        /// <summary>
        /// 清除控件名称缓存
        /// </summary>
        public static void m_mthClear()
        {
            s_hasCtlNameCache.Clear();
        }

        ///<summary>
        ///添加控件方法，将控件放入容器并置于最前。
        ///</summary>     
        ///<param name="p_ctlContainer">添加控件的容量（如panel）</param>        
        ///<param name="p_ctlObj">要添加的控件（如Lable）</param>
        public void m_mthAddDefineControl(Control p_ctlContainer, Control p_ctlObj)
        {
            // The caption comes from the control's Name, so the control must already be named. For
            // example, Name "ctlLabel3" gives Text "标签3".
            if (p_ctlObj is ctlLabel || p_ctlObj is ctlCheckBox)
                p_ctlObj.Text = p_ctlObj.Name.Replace("ctlLabel", "标签").Replace("ctlCheckBox", "复选框");
            p_ctlObj.Location = new Point(100, 100);
            p_ctlContainer.Controls.Add(p_ctlObj);
            // Puts the new control at the top of the container's z-order, so it is not hidden
            // behind controls added earlier at the same spot.
            p_ctlObj.BringToFront();
        }

        /// <summary>
        /// Same steps as the overload above, except that the caller supplies the location instead
        /// of the fixed (100, 100).
        /// </summary>
        public void m_mthAddDefineControl(Control p_ctlContainer, Control p_ctlObj, Point p_ptLocation)
        {
            if (p_ctlObj is ctlLabel || p_ctlObj is ctlCheckBox)
                p_ctlObj.Text = p_ctlObj.Name.Replace("ctlLabel", "标签").Replace("ctlCheckBox", "复选框");
            p_ctlObj.Location = p_ptLocation;
            p_ctlContainer.Controls.Add(p_ctlObj);
            p_ctlObj.BringToFront();
        }

        /// <summary>
        /// 设定控件标识号
        /// </summary>
        public string m_strGetCtlName(Control ctlContainer, Control ctlObj)
        {
            int m_intCont = 0;//简单取对象集合数
            int m_intNum = 1;//检索数字方式，避免控件累加的 集合数重复
            // The base is the runtime type name. A TextBox gives "TextBox" followed by the first
            // number that no child of the container already uses.
            string ctlSName = System.Convert.ToString(ctlObj.GetType().Name);
            string newCtlName = "";

            if (ctlContainer.Controls.Count == 0)//处理第一次集合为零情况
            {
                newCtlName = ctlSName + System.Convert.ToString(1);//第一次的控件名称，如“textBoxl”
                return newCtlName;
            }
            else
            {
                // Every match bumps the number and restarts the scan from the first child. A name
                // is returned only after one full pass finds no child with it. With children
                // TextBox1 and TextBox2, 1 matches, then 2 matches, and 3 passes, so "TextBox3" is
                // returned.
                while (m_intCont < ctlContainer.Controls.Count)
                {
                    newCtlName = System.Convert.ToString(ctlSName) + System.Convert.ToString(m_intNum);

                    if (ctlContainer.Controls.Count != 0)
                    {
                        if (newCtlName == ctlContainer.Controls[m_intCont].Name)
                        {
                            m_intNum++;
                            m_intCont = 0;
                        }
                        else
                            m_intCont++;
                    }
                }
                return newCtlName;
            }
        }

        /// <summary>
        /// 设定控件标识号
        /// </summary>
        public string m_strGetCtlName(Control ctlObj)
        {
            string ctlSName = System.Convert.ToString(ctlObj.GetType().Name);
            int m_intNum = 1;//检索数字方式，避免控件累加的 集合数重复
            string newCtlName;
            // Takes the first free number in the shared table and adds the name to the table at
            // once. A name returned here stays reserved until it is removed or the table is
            // cleared, even if the caller never assigns it.
            while (true)
            {
                newCtlName = ctlSName + m_intNum.ToString();
                if (s_hasCtlNameCache.Contains(newCtlName))
                {
                    m_intNum++;
                    continue;
                }
                else
                {
                    s_hasCtlNameCache.Add(newCtlName, newCtlName);
                    break;
                }
            }
            return newCtlName;
        }

        /// <summary>
        /// 在文本框粘贴控件，不需控件名处理，
        /// 因为某些复制控件作包处理（绑定事件），不能随便修改控件名
        /// </summary>
        public void m_mthAddControlInPaste(Control p_ctlContainer, Control p_ctlObj)
        {
            p_ctlContainer.Controls.Add(p_ctlObj);
            p_ctlObj.BringToFront();
        }

        /// <summary>
        /// 控件表设定的名称(行列式的控件如单元格，不用编辑一放设置）
        /// </summary>
        /// <param name="p_strCtlName"></param>
        public static void m_mthCacheCtlName(string p_strCtlName)
        {
            // Hashtable.Add throws on a key that is already present, so a duplicate name is
            // skipped here instead of raising an error.
            if (!s_hasCtlNameCache.Contains(p_strCtlName))
                s_hasCtlNameCache.Add(p_strCtlName, p_strCtlName);
        }

        public static void m_mthDeleteCtlName(string p_strCtlName)
        {
            // A name that is not in the table is ignored.
            if (s_hasCtlNameCache.Contains(p_strCtlName))
                s_hasCtlNameCache.Remove(p_strCtlName);
        }

        public void m_mthCheckRepeatName(Control p_ctlSender)
        {
            // The order matters. Clearing first drops names from earlier work, and caching
            // container names before renaming keeps leaf controls from being given a name a
            // container already holds.
            s_hasCtlNameCache.Clear();
            m_mthCacheContainerNames(p_ctlSender);
            m_mthCheckRepeatNameAll(p_ctlSender);
        }

        private void m_mthCacheContainerNames(Control p_ctlSender)
        {
            foreach (Control ctlTemp in p_ctlSender.Controls)
            {
                // Only controls that have children have their names recorded here. Childless
                // controls get new names in the next step.
                if (ctlTemp.HasChildren)
                {
                    m_mthCacheCtlName(ctlTemp.Name);
                    m_mthCacheContainerNames(ctlTemp);
                }
            }
        }

        private void m_mthCheckRepeatNameAll(Control p_ctlSender)
        {
            foreach (Control ctlTemp in p_ctlSender.Controls)
            {
                // Every childless control is renamed, even if its old name was already unique. Two
                // TextBoxes become TextBox1 and TextBox2, or higher numbers if a container already
                // holds those names.
                if (!ctlTemp.HasChildren)
                {
                    string m_strNewCtlName = m_strGetCtlName(ctlTemp);
                    try
                    {
                        ctlTemp.Name = m_strNewCtlName;
                    }
                    catch
                    {
                        // If setting Name throws, the name reserved by m_strGetCtlName is
                        // released, so a later control can use it.
                        s_hasCtlNameCache.Remove(m_strNewCtlName);
                    }
                }
                else
                {
                    m_mthCheckRepeatNameAll(ctlTemp);
                }
            }
        }
    }
}

/*
 * Keeps an ordered list of 31 order-column labels in a file named SettingOrder in the process's
 * current directory, and shows it in the viewer's lsbListName list box. m_mthReset writes the
 * default labels, m_mthLoadList fills the list box from the file, and m_mthSaveList writes the
 * list box back in its current order. Set_GUI_Apperance must run first, since it stores the form
 * that the other methods use.
 */
using System.Data.OleDb;
using System.IO;
using jalmeDor;
using Microsoft.VisualBasic;

namespace jalmeDor.Ipd.Base.Gui
{
    class clsCtl_SetOrderList : jalmeDor.Base.Gui.clsController_Base
    {
        frmSetOrderList m_objViewer;
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            {
                base.Set_GUI_Apperance(frmMDI_Child_Base_in);
                // The cast requires the child form to be a frmSetOrderList; any other form type
                // throws InvalidCastException.
                m_objViewer = (frmSetOrderList)frmMDI_Child_Base_in;
            }
        }
        public void m_mthLoadList()
        {
            // FileMode.Open requires the file to exist already, so m_mthReset or m_mthSaveList
            // must have created it first.
            FileStream fileStream1 = new FileStream("SettingOrder", FileMode.Open);
            StreamReader streamReader1 = new StreamReader(fileStream1);
            m_objViewer.lsbListName.Items.Clear();
            // Exactly 31 lines are read, matching the count m_mthReset writes; any lines after the
            // 31st are not loaded.
            for (int i = 0; i < 31; i++)
            {
                m_objViewer.lsbListName.Items.Add(streamReader1.ReadLine());
            }
            streamReader1.Close();
            fileStream1.Close();
        }
        public void m_mthReset()
        {
            // FileMode.Create truncates any saved order, so a reset discards the user's
            // arrangement.
            FileStream fileStream1 = new FileStream("SettingOrder", FileMode.Create);
            StreamWriter streamWriter1 = new StreamWriter(fileStream1);
            streamWriter1.WriteLine("类型");
            streamWriter1.WriteLine("下嘱时间");
            streamWriter1.WriteLine("开嘱者");
            streamWriter1.WriteLine("过嘱者");
            streamWriter1.WriteLine("方");
            streamWriter1.WriteLine("医嘱内容");
            streamWriter1.WriteLine("用法");
            streamWriter1.WriteLine("频率");
            streamWriter1.WriteLine("说明");
            streamWriter1.WriteLine("停嘱时间");
            streamWriter1.WriteLine("停嘱者");
            streamWriter1.WriteLine("过嘱者2");
            streamWriter1.WriteLine("补次");
            streamWriter1.WriteLine("医嘱状态");
            streamWriter1.WriteLine("自备药");
            streamWriter1.WriteLine("医保分类");
            streamWriter1.WriteLine("数量");
            streamWriter1.WriteLine("总量");
            streamWriter1.WriteLine("执行时间");
            streamWriter1.WriteLine("执行发送时间");
            streamWriter1.WriteLine("执行人");
            streamWriter1.WriteLine("作废时间");
            streamWriter1.WriteLine("作废人");
            streamWriter1.WriteLine("类别");
            streamWriter1.WriteLine("方法");
            streamWriter1.WriteLine("序号");
            streamWriter1.WriteLine("医生名称");
            streamWriter1.WriteLine("录入时间");
            streamWriter1.WriteLine("修改人");
            streamWriter1.WriteLine("修改时间");
            streamWriter1.WriteLine("退回人");
            // Flush pushes the buffered text into the file stream before that stream is closed.
            streamWriter1.Flush();
            fileStream1.Close();
        }
        public void m_mthSaveList()
        {
            FileStream fileStream1 = new FileStream("SettingOrder", FileMode.Create);
            StreamWriter streamWriter1 = new StreamWriter(fileStream1);
            // Items are written one per line in display order, so the next load restores this
            // order.
            for (int i = 0; i <= m_objViewer.lsbListName.Items.Count - 1; i++)
            {
                streamWriter1.WriteLine(m_objViewer.lsbListName.Items[i].ToString());
            }
            streamWriter1.Flush();
            fileStream1.Close();
        }
    }
}

using System;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// PublicFunction 成员：本版本的拆分文件中没有这一段(其余版本 _sz/_cydavan 各自有)，按 _sz 的同名成员写出
    /// </summary>
    public partial class frmInHjalririaMainRecord_lormedex
    {
        #region PublicFunction Members

        public void Copy()
        {
            this.m_lngCopy();
        }

        public void Cut()
        {
            this.m_lngCut();
        }

        public void Delete()
        {
            if (this.m_ObjCurrentEmrPatientSession == null || this.m_ObjCurrentEmrPatientSession.m_dtmEMRInpatientDate == DateTime.MinValue)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("请选择入院时间！");
                return;
            }
            if (this.m_lngDelete() > 0)
            {
                this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
                clsEmrPublicMethod.ShowInformationMessageBox("删除成功！");
            }
        }

        public void Display()
        {
        }

        public void Paste()
        {
            this.m_lngPaste();
        }

        public void Print()
        {
            this.m_lngPrint();
        }

        public void Redo()
        {
        }

        public void Save()
        {
            long lngRes = m_lngSave();
            if (lngRes > 0)
            {
                if (this.m_blnIsCommit == false)
                {
                    this.m_mthNewAreaSetPatient(this.m_ObjCurrentBed);
                    this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
                    clsEmrPublicMethod.ShowInformationMessageBox("保存成功！");
                }
            }
            else if (lngRes == -40)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("对不起，您没有权限修改！");
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("保存失败！");
            }
        }

        public void Undo()
        {
        }

        public void Verify()
        {
        }

        #endregion
    }
}

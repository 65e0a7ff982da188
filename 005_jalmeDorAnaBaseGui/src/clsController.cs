/*
 * Base for form controllers: it keeps a reference to the associated form, renders operation lists
 * into a ListView and offers a simple emptiness check for input controls. m_mthFillListView writes
 * the patient and requisition columns of each row, then calls the virtual m_mthSetDetailInfo to
 * append the signer and status columns. A subclass can therefore change the tail of each row
 * without rewriting the loop. Each row's Tag holds its clsOperation, so the full object can be
 * read back from a selected row.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Ana.Base.Interface;

namespace jalmeDor.Ana.Base.Gui
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// 控制基类,所有的BaseUI 类级别的控制器继承自这个类 
    /// </summary>
    public abstract class clsController
    {
        /// <summary>
        /// Set by the form constructor or the property; the parameterless constructor leaves it
        /// null.
        /// </summary>
        private Form m_frmParent;

        public Form m_FrmParent { get{return m_frmParent;} set { m_frmParent = value; } }
        /// <summary>
        /// 任何窗口的控制器都会产生关联，故使用构造函数将关联的窗体传递进来。
        /// 这里采取注入的方式，并没有使用反射来自动判定基类。
        /// </summary>
        /// <param name="p_frmParent">注入的关联Form,如frmOperationSearch_ER</param>
        public clsController(Form p_frmParent)
        {
            this.m_frmParent = p_frmParent;
        }

        /// <summary>
        /// 任何由手术记录析生类都需要调用对应自己的构造函数
        /// </summary>
        public clsController()
        {
        }

        #region 界面的各接口


        /// <summary>
        /// 填充窗体的ListView控件的内容 
        /// </summary>
        /// <param name="p_lstOperation">一个包含适当私有对象的列表</param>
        /// <param name="p_lsvRecord">窗体中的ListView控件</param>
        public virtual void m_mthFillListView(List<clsOperation> p_lstOperation, ListView p_lsvRecord)
        {
            // A null list leaves existing rows in place; an empty list clears the view and adds
            // nothing.
            if (p_lstOperation != null)
            {
                p_lsvRecord.Items.Clear();
                p_lsvRecord.BeginUpdate();

                ListViewItem objList = null;
                int i = 0;

                foreach (clsOperation operation in p_lstOperation)
                {
                    objList = new ListViewItem(operation.m_objPatient.m_strName);
                    objList.SubItems.Add(operation.m_objPatient.m_strSex);
                    // Age text is computed from the in-patient date, the birth date and the
                    // current hjalriria's enum.
                    objList.SubItems.Add(clsCalculateAge.s_strCalAge(operation.m_objRequisition.m_dtmInPatientDate.ToString(), 
                                          operation.m_objPatient.m_datBirthDate,
                                          clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out i));
                    objList.SubItems.Add(operation.m_objPatient.m_strDaptName);
                    objList.SubItems.Add(operation.m_objRequisition.m_dtmOperationDate.ToString());
                    objList.SubItems.Add(operation.m_objRequisition.m_strOperationName);

                    // Detail columns are appended before the row is added, giving: name, sex, age,
                    // department, operation date, operation name, then the three columns from
                    // m_mthSetDetailInfo.
                    this.m_mthSetDetailInfo(objList, operation);

                    objList.Tag = operation;
                    p_lsvRecord.Items.Add(objList);
                }
                p_lsvRecord.EndUpdate();
            }
        }

        /// <summary>
        /// 设置ListView中信息显示
        /// </summary>
        /// <param name="item">实时生成的ListViewItem</param>
        /// <param name="objOperation">手术申请单</param>
        protected virtual void m_mthSetDetailInfo(ListViewItem item, clsOperation objOperation)
        {
            string strMainDoctorName = string.Empty;
            string strAnaesthetistName = string.Empty;
            string strAssistantList = string.Empty;
            string strAssistant1 = string.Empty;
            string strAssistant2 = string.Empty;
            string strAssistant3 = string.Empty;

            
            // With no signer array every name stays empty, but the three columns below are still
            // added, so rows keep the same column count.
            if (objOperation.m_objRequisition.objSignerArr != null)
            {
                foreach (clsEmrSigns_VO objSign in objOperation.m_objRequisition.objSignerArr)
                {
                    // Signers with other control names are ignored; a repeated surgeon or
                    // assistant entry overwrites the earlier one, while anaesthetists accumulate.
                    switch (objSign.controlName)
                    {
                        case "m_txtOperationDoctor":
                            strMainDoctorName = objSign.objEmployee.m_strLASTNAME_VCHR;
                            break;
                        case "m_txtAssistant1":
                            strAssistant1 = objSign.objEmployee.m_strLASTNAME_VCHR;

                            break;
                        case "m_txtAssistant2":
                            strAssistant2 = objSign.objEmployee.m_strLASTNAME_VCHR;

                            break;
                        case "m_txtAssistant3":
                            strAssistant3 = objSign.objEmployee.m_strLASTNAME_VCHR;

                            break;
                        case "m_lsvAnaesthetist":
                            // Each anaesthetist is followed by a comma, so two signers "A" and "B"
                            // give "A,B,".
                            strAnaesthetistName += (objSign.objEmployee.m_strLASTNAME_VCHR + ",");

                            break;
                    }
                }
                // Assistants are joined with no separator and appended directly after the surgeon,
                // e.g. surgeon "X" and assistant 1 "Y" show as "XY".
                strAssistantList = strAssistant1 + strAssistant2 + strAssistant3;
            }
            item.SubItems.Add(strMainDoctorName + strAssistantList);
            item.SubItems.Add(strAnaesthetistName);

            // Only -1 shows as incomplete (未完成); any other value, including 0, shows as complete
            // (完成).
            if (objOperation.m_intICFStatus == -1)
            {
                item.SubItems.Add("未完成");
            }
            else
            {
                item.SubItems.Add("完成");
            }
        }
        #endregion

        #region 校验相关 

        /// <summary>
        /// 发现控制一定被校验不通过，则需要弹出警告提示 
        /// </summary>
        /// <param name="p_ctl">校验的项目</param>
        /// <returns>true：校验通过 false：校验没有通过</returns>
        protected virtual bool m_blnValidate(Control p_ctl)
        {
            // The result is only returned; no warning is shown here. A ListView passes with at
            // least one item, and any other control passes with non-empty Text, so whitespace-only
            // text still passes.
            bool flag = true;

            if (p_ctl is ListView)
            {
                if ((p_ctl as ListView).Items.Count == 0)
                {
                    flag = false;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(p_ctl.Text))
                {
                    flag = false;
                }
            }

            return flag;
        }
        #endregion

    }
}

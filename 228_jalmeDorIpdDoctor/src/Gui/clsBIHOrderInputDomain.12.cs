/*
 * Pairs one order with its order category and the service and parent form around it, so the
 * order's attached bill (附加单据) can be looked up and edited. The number of attached items is
 * fetched lazily: the property serves a cached count and calls the data-access layer only while
 * that cache is negative. Showing the UI reads the order's first attached ID and the aid category
 * record for the category ID, then passes them on to a step that loads the assembly named in that
 * record. A separate method loads an insurance assembly from the startup folder and calls its
 * audit method late-bound.
 */
using System;
using System.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 记录医嘱的开立、撤销、更新相关关系，以及医嘱附加单据的相关信息
    /// 便于生产医嘱中相互关系的管理，通过辅助表及此类实现有关关系，
    /// 根据需要可以扩充本类的属性及方法
    /// 注意：本类在使用过程中不使用事务，
    /// DataSetHelper的属性和方法都没有加事务直接执行的，
    /// </summary>
    public partial class clsBIHOrderInputDomain : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// One order and its category; m_objOrder and m_objOrderCate must both be set before
        /// ToString, AttachOrderCount or m_mthShowUI are used, since each reads them without a null
        /// check.
        /// </summary>
        public class clsOtherBillInfo
        {
            public string m_strRelationID = "";

            public jalmeDor.Ipd.ValueObject.clsBIHOrder m_objOrder;
            public jalmeDor.Ipd.ValueObject.clsBIHOrderCate m_objOrderCate;
            public jalmeDor.Ipd.Doctor.Svc.Inf_clsBIHOrderServiceNoTransation_Svc m_objService;
            public jalmeDor.Base.Gui.frmMDI_Child_Base m_ParentForm;

            /// <summary>
            /// -1 means not loaded yet or the last lookup failed; any value of 0 or more is served
            /// from cache by AttachOrderCount.
            /// </summary>
            private int m_intAttachOrderCount = -1;
            /// <summary>
            /// Stores the length of the attached-ID array; a non-positive result or a null array
            /// resets the cache to -1, so the next read of AttachOrderCount queries again.
            /// </summary>
            private void m_mthRefreshAttachOrderCount()
            {
                string[] items;
                clsDcl_InputOrder dclInputOrder = new clsDcl_InputOrder();
                long lngRes = dclInputOrder.m_lngDclGetAttachOrder(m_objOrder.m_strOrderID, out items);
                // The data-access object lives only for this one call and is disposed straight
                // after it.
                dclInputOrder.Dispose(); dclInputOrder = null;

                if (lngRes > 0 && items != null)
                    m_intAttachOrderCount = items.Length;
                else
                    m_intAttachOrderCount = -1;
                
            }
            public int AttachOrderCount
            {
                get
                {
                    // An order with no attachments caches 0 and is not queried again, but a failed
                    // lookup leaves -1, so every read retries and the property itself can return
                    // -1.
                    if (m_intAttachOrderCount < 0)
                        m_mthRefreshAttachOrderCount();

                    return m_intAttachOrderCount;
                }
            }
            //加载病人信息
            public static clsBIHPatientInfo s_objPatient = null;
            /// <summary>
            /// Returns without any message if the aid category record cannot be read; an exception
            /// from the open step is shown in a message box, and then the attach count is not
            /// refreshed.
            /// </summary>
            public void m_mthShowUI(clsLoginInfo objEmp)
            {
                string id = m_objOrderCate.m_strOrderCateID.Trim();
                string patientID = m_objOrder.m_strPatientID;//病人ID
                string　orderID = m_objOrder.m_strOrderID;//医嘱ID
                // Only the first attached ID is used; an order with no attachments passes an empty
                // string on.
                string attachID = GetAttachID(orderID);

                int intHandle = 0;
                //判断该附加单据是否已经补单
                long lngRes = 0;
                DataTable dtbAddBill =null;
                lngRes = m_lngGetAddBillByOrderID(orderID.Trim(), out dtbAddBill);
                if (lngRes >= 0 && dtbAddBill.Rows.Count > 0)
                {
                    intHandle = 1;//已经补单
                }
                else
                {
                    intHandle = 0;//未更新状态
                }
                clsT_aid_bih_ordercate_VO objResult = null;
                clsDcl_InputOrder objDcl_InputOrder = new clsDcl_InputOrder();
                lngRes = objDcl_InputOrder.m_lngGetAidOrderCateByID(id, out objResult);

                if (lngRes <= 0 || objResult == null)
                    return;


                try
                {
                    m_mthOpenEditAidOrderForm(dtbAddBill,objResult, attachID.Trim());
                    // Re-reads the attached IDs after the open step rather than keeping the old
                    // cached count.
                    m_mthRefreshAttachOrderCount();
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("加载附加单据失败!");
                }

            }
            /// <summary>
            /// 返回附加单据信息
            /// </summary>
            /// <returns></returns>
            //只取医嘱的第一项
            private string GetAttachID(string strOrderID)
            {
                string[] strAttach;
                clsDcl_InputOrder dclOrder = new clsDcl_InputOrder();
                long lngRes = dclOrder.m_lngDclGetAttachOrder(strOrderID, out strAttach);
                dclOrder.Dispose(); dclOrder = null;
                // For example, IDs {"A1","A2"} give "A1"; a failed call, a null array or an empty
                // array give "", so callers can trim the result safely.
                if (lngRes > 0 && strAttach != null && strAttach.Length != 0)
                    return strAttach[0];
                else
                    return "";
            }
            /// <summary>
            /// 打开附加单据编辑窗口
            /// </summary>
            /// <param name="intEditState">补单未处理/已处理</param>
            private void OpenEditAidOrderForm(string strPatientID, string strOrderID, string strAttachID,
                int intEditState,clsT_aid_bih_ordercate_VO objResult)
            {
                string strDLLName = objResult.m_strDLLNAME_VCHR;
                string strClassName = objResult.m_strCLASSNAME_VCHR;
                string strAddUser = objResult.m_strOPRADD_VCHR;
                string strUpdUser = objResult.m_strOPRUPD_VCHR;
                // The DLL path comes from the category record; a relative path resolves against
                // the current directory, and a load failure is thrown to the caller, outside the
                // try below.
                System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(strDLLName);
                if (assembly == null)
                    return;
                
                // Constructor arguments in this order: patient ID, order ID, attached ID, edit
                // state; the target class needs a constructor taking these four values.
                object[] obj = { strPatientID, strOrderID, strAttachID,intEditState };
                object oInstance;
                try
                {
                    // ignoreCase is true, so the class name from the record matches regardless of
                    // case; a constructor that throws or does not match is reported by message box
                    // and nothing is opened.
                    oInstance = assembly.CreateInstance(strClassName, true, System.Reflection.BindingFlags.Default, null, obj, null, new object[] { });
                }
                catch (Exception ex)
                {
                    string str = ex.Message.ToString();
                    System.Windows.Forms.MessageBox.Show(str);
                    return;
                }

                if (oInstance == null)
                    return;

                Type type = oInstance.GetType();
                // Finds a public parameterless ShowDialog by name, so the form type needs no
                // compile-time reference here; the value it returns is discarded.
                System.Reflection.MethodInfo method = type.GetMethod("ShowDialog", new Type[] { });
                if (method == null)
                    return;

                method.Invoke(oInstance, null);
            }
            private void m_mthOpenEditAidOrderForm(DataTable p_dtbAddBill, clsT_aid_bih_ordercate_VO objResult, string p_strAttachID)
            {
                string strDLLName = objResult.m_strDLLNAME_VCHR;
                string strClassName = objResult.m_strCLASSNAME_VCHR;
                string strAddUser = objResult.m_strOPRADD_VCHR;
                string strUpdUser = objResult.m_strOPRUPD_VCHR;
                System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(strDLLName);
                if (assembly == null)
                    return;
            }


            /// <summary>
            /// 保存附加单据记录
            /// </summary>
            /// <returns></returns>
            private long m_lngSaveAddBill(string p_strAddBillRecordID)
            {
                long lngRes = 0;

                return lngRes;
            }

            /// <summary>
            /// 获取附加单据记录
            /// </summary>
            /// <param name="p_strOrderID"></param>
            /// <param name="dtbCurrAddBill"></param>
            /// <returns></returns>
            public long m_lngGetAddBillByOrderID(string p_strOrderID, out DataTable dtbCurrAddBill)
            {
                dtbCurrAddBill = new DataTable();
                try
                {
                    long lngRes = 0;

                    return lngRes;
                   
                }
                catch
                {
                    return -1;
                }
            }


            /// <summary>
            /// 为了方便输出信息方便而进行的字符串声明
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                // For example, recipe number 3, order name "X" and category name "Y" give
                // "3:X\n[Y]".
                return m_objOrder.m_intRecipenNo.ToString() + ":" + m_objOrder.m_strName + "\n[" + m_objOrderCate.m_strName + "]";
            }
        }

        #region 医嘱补单相关的methods

        /// <summary>
        /// 医保初始化投保规则裁返回提示提示信息，调用住院医嘱接口
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <returns></returns>
        public bool m_blnAuditZHYBZNSH(jalmeDor.Ipd.ValueObject.clsBIHPatientInfo p_objPatient)
        {
            // The DLL is loaded by a fixed file name from the application's startup folder, and
            // the controller is created by its full type name with no constructor arguments.
            System.Reflection.Assembly v_clsAssembly = System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Ins.RENLERA.Gui.dll");
            dynamic v_bolePatient = v_clsAssembly.CreateInstance("jalmeDor.Ins.RENLERA.Gui.Controller.clsCtl_SZYBController");

            return v_bolePatient.m_blnAuditOrder(p_objPatient);
        }



        #endregion
    }
}

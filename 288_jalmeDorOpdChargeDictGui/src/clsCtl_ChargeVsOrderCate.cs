/*
 * Keeps a mapping between charge item categories and clinical order categories, for a form that
 * shows three lists: charge categories, order categories and the existing charge-to-order links.
 * Set_GUI_Apperance must run first, because it stores the form that every other method reads and
 * fills. The three m_Get methods each create a query service proxy, call it with the login's
 * hjalriria ID and refill one list from the result. The add and delete methods use the current
 * selections in those lists, call the update service, and then change the link list locally
 * instead of reloading it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor;



namespace jalmeDor.Opd.Charge.Dict.Gui
{
    public class clsCtl_ChargeVsOrderCate : jalmeDor.Base.Gui.clsController_Base
    {
        
        /// <summary>
        /// The form this controller drives. It is null until Set_GUI_Apperance assigns it, so
        /// calling any other method first throws.
        /// </summary>
        private frmChargeVsOrderCate m_objViewer;


        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_ChargeVsOrderCate()
        {}

        #region 初始化GUI
        /// <summary>
        /// 初始化GUI 
        /// </summary>       
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            //设置GUI的外观
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            //得到调用的界面的实例
            m_objViewer = (frmChargeVsOrderCate)frmMDI_Child_Base_in;
  
        }
        #endregion

        /// <summary>
        /// 获取收费项目
        /// </summary>
        public void m_GetChargeItem()
        {
            long lngRes=0;
            DataTable dataRecordSet=new DataTable();
            // The list is cleared before the service call, so a failed call leaves it empty rather
            // than stale.
            m_objViewer.m_lsvCharge.Items.Clear();
            jalmeDor.Opd.ValueObject.clsCharegeItemCat_VO[] objCateVOR = null;
            Inf_clsSvc_ChargeDict_Query objService = null;
            // If proxy creation or the call throws, the exception is logged and lngRes stays 0, so
            // the list below is simply left empty.
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                // Categories are loaded for the hjalriria of the logged-in user. The add and delete
                // calls pass the global hjalriria value instead.
                lngRes = objService.m_lngFindChargeItemCatList(null, out objCateVOR, m_objViewer.LoginInfo.m_strHjalririaId);
            }
            catch (Exception objEx) {
                jalmeDor.Pub.Utility.clsLogText objLogError = new Pub.Utility.clsLogText();
                objLogError.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + objEx.Message);  
            }
            finally { 
                   if (objService != null) 
                     objService =null;
            }
            ListViewItem lsvItem =null;
            // A result code above zero counts as success; zero or a negative value adds nothing.
            if (lngRes > 0)
            {
                if (objCateVOR != null && objCateVOR.Length != 0)
                {
                    foreach (jalmeDor.Opd.ValueObject.clsCharegeItemCat_VO objVAR in objCateVOR)
                    {
                        lsvItem = new ListViewItem();
                        // Column 0 holds the category ID, which m_AddChargeVsOrder sends to the
                        // service. Column 1 holds the name, which its duplicate check compares.
                        lsvItem.Text = objVAR.m_strItemCatID;
                        lsvItem.SubItems.Add(objVAR.m_strItemCatName);
                        // The full value object is kept in Tag, although nothing in this class
                        // reads it back.
                        lsvItem.Tag = objVAR;
                        m_objViewer.m_lsvCharge.Items.Add(lsvItem);
                    }
                }
            }
        }

        
        /// <summary>
        /// 获取诊疗项目类别
        /// </summary>
        public void m_GetClinicItem()
        {
            long lngRes = 0;
            DataTable dataRecordSet = new DataTable();
            ListViewItem lsvItem = null;
            m_objViewer.m_lsvClinicItem.Items.Clear();
            Inf_clsSvc_ChargeDict_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                // Rows come back as a DataTable, not as value objects. The columns ORDERCATEID_CHR
                // and NAME_CHR are read by name below, so a result without them throws there.
                lngRes = objService.m_lngGetClinicItem(null, out dataRecordSet, m_objViewer.LoginInfo.m_strHjalririaId);
            }
            catch (Exception objEx) { 
                jalmeDor.Pub.Utility.clsLogText  objLogError = new Pub.Utility.clsLogText();
                objLogError.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + objEx.Message);
            }
            finally { 
                if(objService !=null )
                   objService=null;
            }

            if (lngRes > 0)
            {
                if (dataRecordSet.Rows.Count > 0)
                {
                    foreach (DataRow dtrow in dataRecordSet.Rows ) 
                    {
                        lsvItem = new ListViewItem();
                        // Values are trimmed, so padded fixed-width text does not carry trailing
                        // spaces into the list or into the name comparison in m_AddChargeVsOrder.
                        lsvItem.Text = dtrow["ORDERCATEID_CHR"].ToString().Trim();
                        lsvItem.SubItems.Add(dtrow["NAME_CHR"].ToString().Trim());
                        lsvItem.Tag = dtrow;
                        m_objViewer.m_lsvClinicItem.Items.Add(lsvItem);
                    }
                } 
            }
        }


        /// <summary>
        /// 获取收费项目与医嘱类别的关系
        /// </summary>
        public void m_GetChargeVsOrder()
        {
            long lngRes = 0;
            ListViewItem lsvItem = null;
            jalmeDor.Opd.ValueObject.clsChargeVsOrder_VO[] objVOR = null;
            m_objViewer.m_lsbChargeVsClinic.Items.Clear();
            Inf_clsSvc_ChargeDict_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                lngRes = objService.m_lngGetChargeVsOrder(null, out objVOR, m_objViewer.LoginInfo.m_strHjalririaId);
            }
            catch (Exception objEx) { 
                jalmeDor.Pub.Utility.clsLogText objLogError = new Pub.Utility.clsLogText();
                objLogError.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + objEx.Message);  
            }
            finally { 
                if (objService != null) 
                   objService=null;   
            }

            // On success the link list is rebuilt with three columns: sequence number, charge
            // category name, order category name. The add and delete methods rely on this column
            // order.
            if (lngRes > 0)
            {
                if (objVOR.Length != 0)
                {
                    for (int Inti_i = 0; objVOR.Length > Inti_i; Inti_i++)
                    {
                        lsvItem = new ListViewItem();
                        // The sequence number in column 0 is the key that m_DelChargeVsOrder
                        // parses back with Convert.ToInt32.
                        lsvItem.Text = objVOR[Inti_i].m_intSEQ_INT.ToString().Trim();
                        lsvItem.SubItems.Add(objVOR[Inti_i].m_strItemName.ToString().Trim());
                        lsvItem.SubItems.Add(objVOR[Inti_i].m_strOrderName.ToString().Trim());
                        m_objViewer.m_lsbChargeVsClinic.Items.Add(lsvItem);
                    }
                }
            }
              

        }

        /// <summary>
        /// 添加收费项目与诊疗项目关系
        /// </summary>
        public void m_AddChargeVsOrder()
        {
            long lngRes=0;
            int intSeq = -1; //ID
            string strClinicID = "";
            string strChargeID = "";
            // If either source list is empty, the method returns silently with no message.
            if (m_objViewer.m_lsvCharge.Items.Count == 0 || m_objViewer.m_lsvClinicItem.Items.Count == 0)
                return;
            if (m_objViewer.m_lsvCharge.SelectedItems.Count == 0)
            {
                MessageBox.Show("你尚未选择收费项目记录", "提示");
                return;
            }
            else if (m_objViewer.m_lsvClinicItem.SelectedItems.Count == 0)
            {
                MessageBox.Show("你尚未选择诊疗项目记录", "提示");
                return;
            }
            else
            {
                // Duplicates are found by display name, not by ID. A charge category named "A" and
                // an order category named "B" match a link row whose column 1 is "A" and column 2
                // is "B". That row is then selected, and no service call is made.
                for (int i = 0; i < m_objViewer.m_lsbChargeVsClinic.Items.Count; i++)
                {
                    if (m_objViewer.m_lsvCharge.SelectedItems[0].SubItems[1].Text == m_objViewer.m_lsbChargeVsClinic.Items[i].SubItems[1].Text &&
                        m_objViewer.m_lsvClinicItem.SelectedItems[0].SubItems[1].Text == m_objViewer.m_lsbChargeVsClinic.Items[i].SubItems[2].Text)
                    {
                        MessageBox.Show("已存在相同的记录", "提示");
                        m_objViewer.m_lsbChargeVsClinic.Items[i].Selected = true;
                        return ;
                    }
                }

                // Only the first selected item of each list is used, and its ID comes from column
                // 0.
                strChargeID = m_objViewer.m_lsvCharge.SelectedItems[0].SubItems[0].Text.Trim();//收费项目
                strClinicID = m_objViewer.m_lsvClinicItem.SelectedItems[0].SubItems[0].Text.Trim();//诊疗项目
                Inf_clsSvc_ChargeDict_Update objService = null;
                try
                {
                    objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
                    // The service returns the sequence number of the new link through intSeq. It
                    // stays -1 if the call throws.
                    lngRes = objService.m_lngAddChargeVsOrder(null,strChargeID, strClinicID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out intSeq);
                }
                catch (Exception objEx){
                    jalmeDor.Pub.Utility.clsLogText objLogError = new Pub.Utility.clsLogText();
                    objLogError.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + objEx.Message);
                }
                finally 
                {
                    if (objService != null) 
                        objService = null;
                }

                // On success the new row is added locally in the same column order as
                // m_GetChargeVsOrder, using the returned sequence and the selected names, so no
                // reload is needed.
                if (lngRes > 0)
                {
                    //显示插入的记录
                    ListViewItem lsvItem = new ListViewItem();
                    lsvItem.Text = intSeq.ToString().Trim();
                    lsvItem.SubItems.Add(m_objViewer.m_lsvCharge.SelectedItems[0].SubItems[1].Text.Trim());
                    lsvItem.SubItems.Add(m_objViewer.m_lsvClinicItem.SelectedItems[0].SubItems[1].Text.Trim());
                    m_objViewer.m_lsbChargeVsClinic.Items.Add(lsvItem);
                    // The new row was appended, so Count - 1 is its index, and selecting it
                    // highlights it for the user.
                    m_objViewer.m_lsbChargeVsClinic.Items[m_objViewer.m_lsbChargeVsClinic.Items.Count - 1].Selected = true;
                }
            }
        }

        /// <summary>
        /// 删除收费项目与诊疗项目关系
        /// </summary>
        public void m_DelChargeVsOrder()
        {
            int intSeq = 0;
            long lngRes =0;
            
            //判断是否有记录
            if (m_objViewer.m_lsbChargeVsClinic.Items.Count == 0)
                return;
            // Deletion needs a selected link. If the list is empty the method returns without a
            // message, and if nothing is selected it shows a prompt.
            if (m_objViewer.m_lsbChargeVsClinic.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择要删除的记录", "提示");
                return ;
            }
            // Answering No stops the method before any service call.
            if (MessageBox.Show("你确定要删除该记录吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;


            // Only the first selected row is deleted. Its column 0 text must parse as an int,
            // which holds for rows built by m_GetChargeVsOrder or m_AddChargeVsOrder.
            intSeq = Convert.ToInt32(m_objViewer.m_lsbChargeVsClinic.SelectedItems[0].SubItems[0].Text.Trim());
            Inf_clsSvc_ChargeDict_Update objService = null;
            try {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
                // Like the add call, the delete passes the global hjalriria value, not the
                // login's.
                lngRes = objService.m_lngDelChargeVsOrder(null,intSeq, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx){
                jalmeDor.Pub.Utility.clsLogText objLogError = new Pub.Utility.clsLogText();
                objLogError.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + objEx.Message);
            }
            finally { 
                 if (objService != null) 
                     objService = null;
            }
            // The row is removed locally only when the service reports success. If the call fails
            // or throws, the row stays in the list.
            if (lngRes > 0)
            {
                // SelectedItems[0] is still the row whose sequence was sent, because nothing
                // changes the selection between reading it and removing it.
                m_objViewer.m_lsbChargeVsClinic.Items.Remove(m_objViewer.m_lsbChargeVsClinic.SelectedItems[0]);
                if (m_objViewer.m_lsbChargeVsClinic.Items.Count == 0)
                    return ;

            } 
        }
        
    }
}

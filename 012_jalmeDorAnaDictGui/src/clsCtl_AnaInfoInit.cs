/*
 * Backs the anaesthesia dictionary form, where one list view shows either anaesthesia modes or
 * disposable materials; combo index 0 selects modes and index 1 selects materials. Each add,
 * delete or modify fetches the server time, stamps it and the logged-in operator's ID on the value
 * object, and passes the object to clsDcl_AnaInfoInit. After a material change, or a mode deletion
 * with at least one success, the list is cleared and reloaded with the matching load method. A new
 * or renamed mode is instead patched into the list in place. The load methods only append items,
 * so callers clear the list before calling them.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Dict.Gui;
using jalmeDor.Base.Global.Info ;

namespace jalmeDor.Ana.Dict.Gui
{
    class clsCtl_AnaInfoInit
    {
        //定义界面
        private frmAnaInfoInit m_objViewer;

        //定义Domain
        private clsDcl_AnaInfoInit m_objDomain ;

        //全局变量
        string m_strOPerater ;

        /// <summary>
        /// Refreshed from clsGetCurrentTime at the start of each write, so it holds the time of the
        /// latest write.
        /// </summary>
        private DateTime m_dtmServerTime;

        /// <summary>
        /// Holds the modes from the last load, and each mode item's Tag points at one of its
        /// elements.
        /// </summary>
        private clsAnaModeValue[] m_objResult ;

        private clsUnredeemableMaterialValue[] m_objAnaMaterial;

        /// <summary>
        /// Shared field holding the mode most recently added or deleted, rather than a local
        /// variable.
        /// </summary>
        private clsAnaModeValue p_objAnaMode;

        private clsUnredeemableMaterialValue p_objAnaMedicine;

        public clsCtl_AnaInfoInit(frmAnaInfoInit p_frmAnaInfoInit)
        {
            m_objViewer = p_frmAnaInfoInit;
            m_objDomain = new clsDcl_AnaInfoInit();
            // Read once here, and each write uses this ID as the operator.
            m_strOPerater = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
           

        }

        /// <summary>
        /// 获取所有麻醉项目
        /// </summary>
        public void m_mthGetAnaModeItem()
        {
            //调用Service
            long lngRes = m_objDomain.m_lngGetAnaModeService(out m_objResult);

            // The service result code is ignored; a null or empty array adds nothing and leaves
            // existing items in place.
            if (m_objResult != null && m_objResult.Length != 0)
            { 
                //加载
                System.Windows.Forms.ListViewItem lsvItem = null;
                for (int i = 0; i < m_objResult.Length; i++)
                { 
                    lsvItem = new System.Windows.Forms.ListViewItem();
                    lsvItem.Text = m_objResult[i].strModeName;
                    lsvItem.Tag = m_objResult[i];

                    m_objViewer.m_lsvItemList.Items.Add(lsvItem);

                }
            }
        }

        /// <summary>
        /// 获取一次性正在使用的材料
        /// </summary>
        public void m_mthGetUnReUsedMedicine()
        { 
            long lngRes = m_objDomain.m_lngGetMaterialService(out m_objAnaMaterial);
            // Unlike the mode loader, this one adds items only when the service result is
            // positive.
            if (lngRes > 0)
            {
                if (m_objAnaMaterial != null && m_objAnaMaterial.Length != 0)
                {
                    System.Windows.Forms.ListViewItem lsvItem = null;
                    for (int i = 0; i < m_objAnaMaterial.Length; i++)
                    {
                        lsvItem = new System.Windows.Forms.ListViewItem();
                        lsvItem.Text = m_objAnaMaterial[i].strMaterialName;
                        lsvItem.Tag = m_objAnaMaterial[i];

                        m_objViewer.m_lsvItemList.Items.Add(lsvItem);

                    }
                }
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        public void m_mthAddDomain()
        {
            // Any other index, including -1 when nothing is selected, does nothing.
            if (m_objViewer.m_cboAnaItems.SelectedIndex == 0)
                m_mthAddAnaItemDomain();
            else if (m_objViewer.m_cboAnaItems.SelectedIndex==1)
                m_mthAddMedicineDomain();
        }

        /// <summary>
        /// 添加麻醉项目
        /// </summary>
        public void m_mthAddAnaItemDomain()
        {
            clsGetCurrentTime objTime = new clsGetCurrentTime();
            m_dtmServerTime = objTime.m_dtmDateTimeNow();

            p_objAnaMode = new clsAnaModeValue();

            p_objAnaMode.strModeName = m_objViewer.m_txtAnaName.Text.Trim();
            p_objAnaMode.dtmModifyDate = m_dtmServerTime;
            p_objAnaMode.strOperatorID = m_strOPerater;

            // On success the new mode is appended without a reload, and its Tag is the same object
            // that was sent to the service.
            long lngRes = m_objDomain.m_lngAddAnaModeService(p_objAnaMode);

            if (lngRes > 0)
            {
                //加载界面
                System.Windows.Forms.ListViewItem lsvItem = null;
                lsvItem = new System.Windows.Forms.ListViewItem(p_objAnaMode.strModeName);
                lsvItem.Tag = p_objAnaMode;

                m_objViewer.m_lsvItemList.Items.Add(lsvItem);
            }

        }

        /// <summary>
        /// 添加麻醉项目药材/物品
        /// </summary>
        public void m_mthAddMedicineDomain()
        {
            clsGetCurrentTime objTime = new clsGetCurrentTime();
            m_dtmServerTime = objTime.m_dtmDateTimeNow();

            p_objAnaMedicine = new clsUnredeemableMaterialValue();

            p_objAnaMedicine.strMaterialName = m_objViewer.m_txtAnaName.Text.Trim();
            p_objAnaMedicine.dtmModifyDate = m_dtmServerTime;
            p_objAnaMedicine.strOperatorID = m_strOPerater;

            long lngRes = m_objDomain.m_lngAddMedicineService(p_objAnaMedicine);

            if (lngRes > 0)
            {
                // After a successful add the whole material list is reloaded rather than the new
                // item being appended.
                m_objViewer.m_lsvItemList.Items.Clear();
                //加载界面
                m_mthGetUnReUsedMedicine();

            }

         }   

        //删除麻醉项目
        public void m_mthDelAnaModeItemDomain()
        {
            p_objAnaMode = new clsAnaModeValue();

            clsGetCurrentTime objTime = new clsGetCurrentTime();
            m_dtmServerTime = objTime.m_dtmDateTimeNow();

            m_objResult = new clsAnaModeValue[m_objViewer.m_lsvItemList.SelectedItems.Count];

            bool blnDeleted = false;
            for (int i = 0; i < m_objViewer.m_lsvItemList.SelectedItems.Count;i++)
            {
                // The cast throws InvalidCastException if a selected item holds a material rather
                // than a mode.
                p_objAnaMode = (clsAnaModeValue)m_objViewer.m_lsvItemList.SelectedItems[i].Tag;

                p_objAnaMode.dtmModifyDate = m_dtmServerTime;
                p_objAnaMode.strOperatorID = m_strOPerater;


                // Each selected mode is deleted with its own call; a failure is not reported and
                // does not stop the loop.
                long lngRes = m_objDomain.m_lngDelAnaModeService(p_objAnaMode);

                if (lngRes > 0)
                {
                    blnDeleted = true;
                }


            }

            // The list is reloaded when at least one delete succeeded; if every delete fails, the
            // list is left as it was.
            if (blnDeleted)
            {
                m_objViewer.m_lsvItemList.Items.Clear();
                m_mthGetAnaModeItem();
            }
        }

        //删除麻醉项目药材/物品
        public void m_mthDelUnReUsedMedicineDomain()
        { 
            p_objAnaMedicine = new clsUnredeemableMaterialValue();

            m_objAnaMaterial = new clsUnredeemableMaterialValue[m_objViewer.m_lsvItemList.SelectedItems.Count];

            clsGetCurrentTime objTime = new clsGetCurrentTime();
            m_dtmServerTime = objTime.m_dtmDateTimeNow();

            bool blnDeleted = false;
            for (int i = 0; i < m_objViewer.m_lsvItemList.SelectedItems.Count;i++ )
            {
                // The cast throws InvalidCastException if a selected item holds a mode rather than
                // a material.
                p_objAnaMedicine = (clsUnredeemableMaterialValue)m_objViewer.m_lsvItemList.SelectedItems[i].Tag;

                p_objAnaMedicine.dtmModifyDate = m_dtmServerTime;
                p_objAnaMedicine.strOperatorID = m_strOPerater;

                long lngRes = m_objDomain.m_lngDelMedicineService(p_objAnaMedicine);

                if (lngRes > 0)
                {
                    blnDeleted = true;
                }
            }

            // Same rule as for modes: a single successful delete is enough to reload the material
            // list.
            if (blnDeleted)
            {
                m_objViewer.m_lsvItemList.Items.Clear();
                //加载界面
                m_mthGetUnReUsedMedicine();
            }

        }


        /// <summary>
        /// 修改
        /// </summary>
        public void m_mthModifyDomain()
        {
            // The Tag's full type name picks the target; a null Tag throws NullReferenceException,
            // and any other type is ignored.
            if (m_objViewer.m_txtAnaName.Tag.GetType().ToString() == "jalmeDor.Ana.ValueObject.clsAnaModeValue")
            {
                //修改麻醉项目
                m_mthModifyAnaItemDomain((clsAnaModeValue)m_objViewer.m_txtAnaName.Tag);
            }

            else if (m_objViewer.m_txtAnaName.Tag.GetType().ToString() == "jalmeDor.Ana.ValueObject.clsUnredeemableMaterialValue")
            {
                //修改麻醉项目药材/物品
                m_mthModifyMedicineDomain((clsUnredeemableMaterialValue)m_objViewer.m_txtAnaName.Tag);
            }
        }

         public void m_mthModifyAnaItemDomain(clsAnaModeValue p_objAnaMode)
         { 
             clsGetCurrentTime objTime = new clsGetCurrentTime();
             m_dtmServerTime = objTime.m_dtmDateTimeNow();

            // The object is changed in place before the service call, so the Tag holds the new
            // name even if the update fails.
            p_objAnaMode.strModeName = m_objViewer.m_txtAnaName.Text.Trim();
            p_objAnaMode.dtmModifyDate = m_dtmServerTime;
            p_objAnaMode.strOperatorID = m_strOPerater;

            long lngRes = m_objDomain.m_lngModifyAnaModeService(p_objAnaMode);

            if ( lngRes > 0)
            {
                //加载界面
                for (int i = 0; i < m_objViewer.m_lsvItemList.Items.Count; i++)
                {
                    clsAnaModeValue objMode = m_objViewer.m_lsvItemList.Items[i].Tag as clsAnaModeValue;
                    if ( objMode !=null)
                    {
                        // Items are matched by strModeID, and each match shows the new name.
                        if (objMode.strModeID == p_objAnaMode.strModeID)
                        {
                            m_objViewer.m_lsvItemList.Items[i].SubItems[0].Text = p_objAnaMode.strModeName;
                            
                        }
                    
                    }
                    
                }
            }

         }

         public void m_mthModifyMedicineDomain(clsUnredeemableMaterialValue p_objMaterial)
         {
             clsGetCurrentTime objTime = new clsGetCurrentTime();
             m_dtmServerTime = objTime.m_dtmDateTimeNow();

             p_objMaterial.strMaterialName = m_objViewer.m_txtAnaName.Text.Trim();
             p_objMaterial.dtmModifyDate = m_dtmServerTime;
             p_objMaterial.strOperatorID = m_strOPerater;

             // The result is not checked, so the material list is reloaded whether or not the
             // update succeeded.
             long lngRes = m_objDomain.m_lngModifyMedicineService(p_objMaterial);

             //加载界面
             m_objViewer.m_lsvItemList.Items.Clear();
             m_mthGetUnReUsedMedicine();

         }
    }
}

/*
 * Loads the storage (pharmacy) choices from the domain layer into the list views and material
 * combo box on frmStorageSetting, then loads and saves one user's selections.
 * m_lngGetSysStorageConfig must run before m_mthGetUserSetting, because the user setting is
 * matched against list items whose Tag holds the storage ID. The chosen IDs are kept in the Tag of
 * the labels m_lblWM, m_lblCM, m_lblIvd and m_lblCL. m_lngSaveUserSetting and m_mthSendDataBack
 * read the IDs back from those tags. The viewer's m_intFlags chooses between the logged-in
 * employee's own setting (0) and a shared setting stored under a fixed ID.
 */
using System;
using System.Collections.Generic;

using jalmeDor;
using System.Windows.Forms;
using jalmeDor.Base.Login;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 声明类
    /// </summary>
    internal class clsCtl_StorageSetting : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 设置窗体
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The form must be a frmStorageSetting, or the cast throws. Every other method reaches
            // the controls through m_objViewer, so this has to run before any of them.
            m_objViewer = (frmStorageSetting)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 仓库配置用户配置，用于向病人医嘱明细发药
        /// </summary>
        internal clsStorageUserSettingVO m_objUserSetting = null;
        /// <summary>
        /// 窗体
        /// </summary>
        private frmStorageSetting m_objViewer = null;
        /// <summary>
        /// 领域
        /// </summary>
        private clsDcl_StorageSetting m_objDomain;
        /// <summary>
        /// Mirrors the flag on the loaded or saved VO. In m_intFlags 0 mode, a false value makes
        /// m_lngSaveUserSetting set the flag to true and save with false as the second argument.
        /// </summary>
        private bool m_blnUserSetting = false;

        /// <summary>
        /// 更新
        /// </summary>
        private bool m_blnUpdate = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_StorageSetting()
        {
            m_objDomain = new clsDcl_StorageSetting();
        }

        /// <summary>
        /// 获取系统配置
        /// </summary>
        /// <returns></returns>
        internal long m_lngGetSysStorageConfig()
        {
            long lngRes = -1;
            Dictionary<int, List<string>> dtnConfig;
            Dictionary<string, string> dtnStorageName;
            // The two viewer dictionaries are filled by the out parameters of this call itself, so
            // they are assigned before lngRes is checked.
            lngRes = m_objDomain.m_lngGetSysStorageConfig(out dtnConfig, out dtnStorageName, out m_objViewer.m_dtnStorageDefTypes, out m_objViewer.m_dtnStorageDefDept);
            if (lngRes < 0)
            {
                MessageBox.Show("获取系统配置失败！", "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return lngRes;
            }
            else
            {
                // The lists are filled only when the call succeeds; on failure the user sees a
                // message and the negative code is returned.
                m_mthFillListView(dtnConfig, dtnStorageName);
            }
            return lngRes;
        }

        /// <summary>
        /// 绑定列表数据
        /// </summary>
        /// <param name="p_dtnConfig">区域字典表</param>
        /// <param name="p_dtnStorageName">药房名称存储</param>
        private void m_mthFillListView(Dictionary<int, List<string>> p_dtnConfig,Dictionary<string,string> p_dtnStorageName)
        {
            System.Windows.Forms.Control.ControlCollection cllControls = m_objViewer.m_pnlLsv.Controls;
            ListViewItem[] objItems = null;
            List<string> lstStorageId = null;
            string strId = string.Empty;
            int intCount = 0;
            // If either dictionary is missing, no control is filled and no message is shown.
            if (p_dtnConfig == null || p_dtnStorageName == null)
            {
                return;
            }

            int intImageIndex;
            // Here the variable is used as a dictionary key, not an image index. The IDs under key
            // 4 go into cboMaterial with the storage name as text and the ID as value, and each ID
            // is looked up directly in p_dtnStorageName.
            intImageIndex = 4;//获取材料库
            if (p_dtnConfig.ContainsKey(intImageIndex))
            {
                lstStorageId = p_dtnConfig[intImageIndex];
                intCount = lstStorageId.Count;
                for (int intIndex = 0; intIndex < intCount; intIndex++)
                {
                    this.m_objViewer.cboMaterial.Item.Add(p_dtnStorageName[lstStorageId[intIndex]], lstStorageId[intIndex]);
                }
            }

            // One counter is shared by all list views, so it carries on from list to list. Eight
            // items get images 10, 11, 12, 13, 14, 15, 10, 11: after the sixth item the counter
            // reaches 16, is reset to 10, and is then incremented to 11.
            intImageIndex = 10;//图片索引从10开始，到15
            foreach (System.Windows.Forms.Control ctlCol in cllControls)
            {
                if (ctlCol is ListView)
                {
                    // Each ListView's Tag holds the config key whose storage IDs it shows. List
                    // views whose key is absent from p_dtnConfig stay empty.
                    int intTag = Convert.ToInt32(ctlCol.Tag);
                    if (p_dtnConfig.ContainsKey(intTag))
                    {
                        lstStorageId = p_dtnConfig[intTag];
                        intCount = lstStorageId.Count;
                        objItems = new ListViewItem[intCount];
                        for (int intIndex = 0; intIndex < intCount; intIndex++)
                        {
                            strId = lstStorageId[intIndex];
                            // When a storage ID has no name, the raw ID is shown instead, so the
                            // item still appears.
                            if (p_dtnStorageName.ContainsKey(strId))
                            {
                                objItems[intIndex] = new ListViewItem(p_dtnStorageName[strId]);
                            }
                            else
                            {
                                objItems[intIndex] = new ListViewItem(strId);
                            }
                            // The storage ID in the Tag is what m_mthConfigSetting compares and
                            // what gets copied into the label tags.
                            objItems[intIndex].Tag = strId;
                            if (intImageIndex <= 15)
                            {
                                objItems[intIndex].ImageIndex = intImageIndex;
                            }
                            else
                            {
                                intImageIndex = 10;
                                objItems[intIndex].ImageIndex = intImageIndex;
                            }
                            intImageIndex++;
                        }
                        ((ListView)ctlCol).Items.AddRange(objItems);
                    }
                }
            }
        }

        /// <summary>
        /// 获取某区域药房配置
        /// </summary>
        /// <param name="p_strAreaId">当前登录区域Id</param>
        /// <returns></returns>
        internal long m_lngGetSysStorageConfig(string p_strAreaId)
        {
            long lngRes = -1;
            Dictionary<int, List<string>> dtnConfig;
            Dictionary<string, string> dtnStorageName;
            // Same flow as the parameterless overload, but the domain call also takes the area ID,
            // so only that area's storages are loaded.
            lngRes = m_objDomain.m_lngGetSysStorageConfig(out dtnConfig, out dtnStorageName, out m_objViewer.m_dtnStorageDefTypes, out m_objViewer.m_dtnStorageDefDept, p_strAreaId);
            if (lngRes < 0)
            {
                MessageBox.Show("获取系统配置失败！", "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return lngRes;
            }
            else
            {
                m_mthFillListView(dtnConfig, dtnStorageName);
            }
            return lngRes;
        }

        /// <summary>
        /// 用户配置
        /// </summary>
        internal void m_mthGetUserSetting()
        {
            clsStorageUserSettingVO objSettingVO = null;
            long lngRes = -1;
            // Mode 0 loads the logged-in employee's own setting and takes both flags from it.
            if (m_objViewer.m_intFlags == 0)
            {
                lngRes = m_objDomain.m_lngGetUserSetting(m_objViewer.LoginInfo.m_strEmpID, out objSettingVO);
                if (objSettingVO != null)
                {
                    m_blnUserSetting = objSettingVO.m_blnUserSetting;
                    m_blnUpdate = objSettingVO.m_blnUserSetting;
                }
            }
            else
            {
                // Any other mode loads the setting stored under this fixed ID. It forces the user
                // flag to false and marks the record for update.
                lngRes = m_objDomain.m_lngGetUserSetting("0000000", out objSettingVO);
                if (objSettingVO != null)
                {
                    objSettingVO.m_blnUserSetting = false;
                }
                m_blnUserSetting = false;
                m_blnUpdate = true;
            }

            // The error check comes after both branches, so the flags above are already set even
            // when the load fails.
            if (lngRes < 0)
            {
                MessageBox.Show("获取设置失败！", "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // No stored setting: m_blnUpdate goes back to false and each label defaults to the
            // first item of its list, if the list has any.
            if (objSettingVO == null)
            {
                MessageBox.Show("尚未指定药房！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_blnUpdate = false;
                if (m_objViewer.m_lsvWMList.Items.Count > 0)
                {
                    m_objViewer.m_lblWM.Tag = m_objViewer.m_lsvWMList.Items[0].Tag;
                }
                if (m_objViewer.m_lsvCMList.Items.Count > 0)
                {
                    m_objViewer.m_lblCM.Tag = m_objViewer.m_lsvCMList.Items[0].Tag;
                }
                if (m_objViewer.m_lsvIvdList.Items.Count > 0)
                {
                    m_objViewer.m_lblIvd.Tag = m_objViewer.m_lsvIvdList.Items[0].Tag;
                }
                if (m_objViewer.cboMaterial.Items.Count > 0)
                {
                    // The material label takes whatever value the combo currently has selected.
                    m_objViewer.m_lblCL.Tag = m_objViewer.cboMaterial.SelectItemValue;
                }
            }
            else
            {
                m_blnUserSetting = objSettingVO.m_blnUserSetting;
                m_objUserSetting = objSettingVO;
                // The setting is shown first, so that m_mthSendDataBack copies the label tags it
                // has just set. Only mode 0 passes them back to the parent form.
                m_mthConfigSetting(objSettingVO);
                if (m_objViewer.m_intFlags == 0)
                {
                    this.m_mthSendDataBack();
                }
            }
        }

        /// <summary>
        /// 配置信息加载到界面
        /// </summary>
        /// <param name="p_objSettingVO">配置对象</param>
        internal void m_mthConfigSetting(clsStorageUserSettingVO p_objSettingVO)
        {
            string strWMStorageID = p_objSettingVO.m_strWMStorageID;
            string strCMStorageID = p_objSettingVO.m_strCMStorageID;
            string strIvdStorageID = p_objSettingVO.m_strIvdStorageID;
            string strCLStorageID = p_objSettingVO.m_strCLStorageID;
            int intFlag = 0;

            // The loop does not break, so every item whose Tag equals the stored ID gets selected.
            foreach (ListViewItem objItem in m_objViewer.m_lsvWMList.Items)
            {
                if (objItem.Tag.ToString() == strWMStorageID)
                {
                    objItem.Selected = true;
                    m_objViewer.m_lblWM.Tag = strWMStorageID;
                    intFlag = 1;
                }
            }
            // If the stored ID is not in the list, the first item is selected and its ID is used.
            if (intFlag == 0)
            {
                if (m_objViewer.m_lsvWMList.Items.Count > 0)
                {
                    m_objViewer.m_lsvWMList.Items[0].Selected = true;
                    m_objViewer.m_lblWM.Tag = m_objViewer.m_lsvWMList.Items[0].Tag;
                }
            }

            intFlag = 0;
            foreach (ListViewItem objItem in m_objViewer.m_lsvCMList.Items)
            {
                if (objItem.Tag.ToString() == strCMStorageID)
                {
                    objItem.Selected = true;
                    m_objViewer.m_lblCM.Tag = strCMStorageID;
                    intFlag = 1;
                }
            }
            if (intFlag == 0)
            {
                if (m_objViewer.m_lsvCMList.Items.Count > 0)
                {
                    m_objViewer.m_lsvCMList.Items[0].Selected = true;
                    m_objViewer.m_lblCM.Tag = m_objViewer.m_lsvCMList.Items[0].Tag;
                }
            }

            intFlag = 0;
            foreach (ListViewItem objItem in m_objViewer.m_lsvIvdList.Items)
            {
                if (objItem.Tag.ToString() == strIvdStorageID)
                {
                    objItem.Selected = true;
                    m_objViewer.m_lblIvd.Tag = strIvdStorageID;
                    intFlag = 1;
                }
            }
            if (intFlag == 0)
            {
                if (m_objViewer.m_lsvIvdList.Items.Count > 0)
                {
                    m_objViewer.m_lsvIvdList.Items[0].Selected = true;
                    m_objViewer.m_lblIvd.Tag = m_objViewer.m_lsvIvdList.Items[0].Tag;
                }
            }


            intFlag = 0;
            // The combo's selection is moved through each index until SelectItemValue matches. If
            // nothing matches, the combo stays on its last item and m_lblCL.Tag keeps its earlier
            // value.
            for (int intIndex = 0; intIndex < m_objViewer.cboMaterial.Items.Count; intIndex++)
            {
                m_objViewer.cboMaterial.SelectedIndex = intIndex;
                if (m_objViewer.cboMaterial.SelectItemValue == strCLStorageID)
                {
                    m_objViewer.m_lblCL.Tag = strCLStorageID;
                    return;
                }
            }
        }

        /// <summary>
        /// 保存用户配置信息
        /// </summary>
        /// <returns></returns>
        internal long m_lngSaveUserSetting()
        {
            clsStorageUserSettingVO objSetting = new clsStorageUserSettingVO();
            // A label without a Tag is saved as an empty ID instead of null.
            if (m_objViewer.m_lblWM.Tag == null)
            {
                objSetting.m_strWMStorageID = string.Empty;
            }
            else
            {
                objSetting.m_strWMStorageID = m_objViewer.m_lblWM.Tag.ToString();
            }
            if (m_objViewer.m_lblCM.Tag == null)
            {
                objSetting.m_strCMStorageID = string.Empty;
            }
            else
            {
                objSetting.m_strCMStorageID = m_objViewer.m_lblCM.Tag.ToString();
            }
            if (m_objViewer.m_lblIvd.Tag == null)
            {
                objSetting.m_strIvdStorageID = string.Empty;
            }
            else
            {
                objSetting.m_strIvdStorageID = m_objViewer.m_lblIvd.Tag.ToString();
            }
            if (m_objViewer.m_lblCL.Tag == null)
            {
                objSetting.m_strCLStorageID = string.Empty;
            }
            else
            {
                objSetting.m_strCLStorageID = m_objViewer.m_lblCL.Tag.ToString();
            }
            objSetting.m_strEmpID = m_objViewer.LoginInfo.m_strEmpID;
            objSetting.m_blnUserSetting = m_blnUserSetting;
            long lngRes = -1;
            // In mode 0, a user who has no own setting yet gets the flag set to true and is saved
            // with false as the second argument. Otherwise the second argument is m_blnUpdate.
            if (m_objViewer.m_intFlags == 0 && m_blnUserSetting == false)
            {
                objSetting.m_blnUserSetting = true;
                lngRes = m_objDomain.m_lngSaveUserSetting(objSetting, false);
            }
            else
            {
                lngRes = m_objDomain.m_lngSaveUserSetting(objSetting, m_blnUpdate);
            }
            // Only a positive result updates the cached setting. It also sets m_blnUpdate, so
            // every later save passes true.
            if (lngRes > 0)
            {
                m_objUserSetting = objSetting;
                m_blnUserSetting = objSetting.m_blnUserSetting;
                m_blnUpdate = true;
            }
            return lngRes;
        }


        /// <summary>
        /// 数据返回上级窗体
        /// </summary>
        internal void m_mthSendDataBack()
        {
            // Only the three label IDs for WM, CM and Ivd are copied. A null Tag leaves the
            // parent's current value unchanged, and nothing happens when there is no parent.
            if (m_objViewer.m_objParent != null)
            {
                if (m_objViewer.m_lblWM.Tag != null)
                {
                    m_objViewer.m_objParent.m_strWMStorageID = m_objViewer.m_lblWM.Tag.ToString();
                }
                if (m_objViewer.m_lblCM.Tag != null)
                {
                    m_objViewer.m_objParent.m_strCMStorageID = m_objViewer.m_lblCM.Tag.ToString();
                }
                if (m_objViewer.m_lblIvd.Tag != null)
                {
                    m_objViewer.m_objParent.m_strIvdStorageID = m_objViewer.m_lblIvd.Tag.ToString();
                }
            }
        }
    }
}

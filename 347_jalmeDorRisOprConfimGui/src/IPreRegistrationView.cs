using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Ris.Base.Gui;
using jalmeDor.Ris.Control;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Pacs.ValueObject;
namespace jalmeDor.Ris.Opr.Confim.Gui
{
    /// <summary>
    /// 登记界面接口
    /// </summary>
    public interface IPreRegistrationView : IRISView
    {

        #region 方法

        /// <summary>
        /// 显示界面
        /// </summary>
        DialogResult m_mthShow();

        /// <summary>
        /// 显示界面
        /// </summary>
        /// <param name="p_objApply">申请记录</param>
        DialogResult m_mthShow(clsApplyRecord p_objApply);

        /// <summary>
        /// 显示界面
        /// </summary>
        /// <param name="p_strApplyID">申请单ID</param>
        DialogResult m_mthShow(string p_strApplyID);

        /// <summary>
        /// 显示界面的时候传入需要显示的数据
        /// </summary>
        /// <param name="p_objRecord">登记信息</param>
        void m_mthSetRecordInfo(clsApplyRecord p_objRecord);

        /// <summary>
        /// 获得界面上设置的 clsRegisterInfo 信息
        /// </summary>
        clsRegisterInfo m_objGetRecordInfo();

        /// <summary>
        /// 初始化界面医生下拉菜单
        /// </summary>
        /// <param name="p_dtValue">医生数据列表</param>
        void m_mthInitDoctor(DataTable p_dtValue);

        /// <summary>
        /// 初始化界面科室下拉菜单
        /// </summary>
        /// <param name="p_dtValue">科室数据列表</param>
        void m_mthInitDepartment(DataTable p_dtValue);

        /// <summary>
        /// 初始化设备
        /// </summary>
        /// <param name="p_lstEquipment">设备数据信息</param>
        void m_mthInitEquipment(List<clsDicomEquipment> p_lstEquipment);

        /// <summary>
        /// 初始化位置
        /// </summary>
        /// <param name="dtValue">位置数据信息</param>
        void m_mthInitLocation(DataTable dtValue);

        /// <summary>
        /// 设置位置选中项
        /// </summary>
        /// <param name="p_lstRelation">附件位置列表</param>
        void m_mthSetLocationInfo(List<clsAttachRelation> p_lstRelation);
        #endregion

        #region 属性

        /// <summary>
        /// 接受状态
        /// </summary>
        DialogResult Result { set; }

        /// <summary>
        /// 申请记录信息
        /// </summary>
        clsApplyRecord m_objApply { get; }

        /// <summary>
        /// 其他编号
        /// </summary>
        string m_StrOtherID { get; set; }

        /// <summary>
        /// 检查类型(设备类型), 逗号分隔
        /// </summary>
        string m_StrModalities { get; set; }

        #endregion

        #region 事件

        /// <summary>
        /// 登记单击
        /// </summary>
        event EventHandler<RegisterEventArgs> RegisterClicked;

        /// <summary>
        /// 修改单击
        /// </summary>
        event EventHandler<RegisterEventArgs> ModifyClicked;

        /// <summary>
        /// 删除单击
        /// </summary>
        event EventHandler<RegisterEventArgs> DeleteClicked;

        /// <summary>
        /// 单击确认按钮
        /// </summary>
        event EventHandler<RegisterEventArgs> ConfirmClicked;

        /// <summary>
        /// 科室下拉菜单选项改变事件
        /// </summary>
        event EventHandler<ItemClickedEventArgs> DeptChanged;

        /// <summary>
        /// 设备改变
        /// </summary>
        event EventHandler<EquipmentEventArgs> EquipmentChanged;

        #endregion

    }
}

using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// Function Description:RIS相關公共方法
    /// 功能说明:RIS相關公共方法
    /// </summary>
    // 加载dll并生成class type(注释不能删除)
    [ComImport("Ris.Base.Utility.Svc.dll", "jalmeDor.Ris.Base.Utility.Svc.clsRISUtility_Svc")]
    public interface Inf_clsRISUtility_Svc
    {

        #region 註冊模板
        /// <summary>
        /// 註冊欄位
        /// </summary>
        /// <param name="p_strFormID">模板代號</param>
        /// <param name="p_strControlID">欄位ID</param>
        /// <param name="p_strControlDesc">欄位描述</param>
        /// <returns>執行結果</returns>
        /// <list type="bullet">
        /// <item>
        /// <description>正數:成功</description>
        /// </item>
        /// <item>
        ///   <description>負數:失敗</description>
        /// </item>
        /// </list>
        long m_lngRegisterTemplate(string p_strFormID, string p_strControlID, string p_strControlDesc);

        /// <summary>
        /// 註冊檢查部位
        /// </summary>
        /// <param name="p_strFormID">模板代號</param>
        /// <param name="p_strFormDesc">模板描述</param>
        /// <returns>執行結果</returns>
        /// <list type="bullet">
        /// <item>
        /// <description>正數:成功</description>
        /// </item>
        /// <item>
        ///   <description>負數:失敗</description>
        /// </item>
        /// </list>
        long m_lngRegForm(string p_strFormID, string p_strFormDesc);

        /// <summary>
        /// 獲得最大序列號
        /// </summary>
        /// <returns>序列號最大數</returns>
        string m_lngGetMaxSequence();

        /// <summary>
        /// 模板是否註冊
        /// </summary>
        /// <param name="p_strFormID">模板代號</param>
        /// <returns>是否註冊</returns>
        /// <list type="bullet">
        /// <item>
        /// <description>True:已註冊</description>
        /// </item>
        /// <item>
        ///   <description>False:未註冊</description>
        /// </item>
        /// </list>
        bool m_blnIsRegistered(string p_strFormID);

        /// <summary>
        /// 获取順序
        /// </summary>
        /// <param name="p_strFormID">模板代號</param>
        /// <param name="p_intOrder">模板顺序</param>
        /// <returns>执行结果</returns>
        /// <list type="bullet">
        /// <item>
        /// <description>正數:成功</description>
        /// </item>
        /// <item>
        ///   <description>負數:失敗</description>
        /// </item>
        /// </list>
        long m_lngGetOrder(string p_strFormID, out int p_intOrder);
        #endregion
        // 用来获取配置信息
        long m_getSystemConfig(int TypeID, out string strSystemConfig);

        #region USB
        /// <summary>
        /// Set and update share one signature, so only the method name decides which operation runs
        /// on the path stored for this serial ID. The path is read back through
        /// m_lngGetImagePathUSB in the query service.
        /// </summary>
        long m_lngSetImagePathUSB(string p_strSerialID, string p_strImagePath,
            string p_strHjalririaID);
        /// <summary>
        /// Same arguments as the set call above. Both take the hjalriria ID last, after the path.
        /// </summary>
        long m_lngUpdateImagePathUSB(string p_strSerialID, string p_strImagePath,
            string p_strHjalririaID);

        #endregion
    }
}

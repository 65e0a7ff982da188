using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui
{
    /// <summary>
    /// 医保交易的公共控制器。
    /// </summary>
    public class clsCtl_Common : clsController_Base
    {

        #region -- 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_Common()
        {
        }

        #endregion

        #region -- 成员变量


        /// <summary>
        /// 声明服务器交易方法
        /// </summary>
        private static clsDcl_DomainControler objDomain = new clsDcl_DomainControler();

        #endregion
    }
}

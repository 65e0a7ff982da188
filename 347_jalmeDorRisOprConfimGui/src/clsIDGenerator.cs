using System;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.Confim.Gui
{
    /// <summary>
    /// 检查号生成策略: makes the exam number (m_StrOtherID) for a registration.
    /// </summary>
    public interface IIDGenerateStrategy
    {
        /// <summary>
        /// 当前登记信息
        /// </summary>
        clsRegisterInfo m_ObjRegisterInfo { get; set; }

        /// <summary>
        /// 生成检查号
        /// </summary>
        string m_strGenerateID();
    }

    /// <summary>
    /// 按设备类型生成检查号: the modality (US, CT, ...; none for an empty one) followed by the
    /// registration time to the millisecond, e.g. "US20261214153012045".
    /// </summary>
    public class clsModalityIDStrategy : IIDGenerateStrategy
    {
        private readonly string m_strModality;

        public clsModalityIDStrategy(string p_strModality)
        {
            m_strModality = p_strModality == null ? string.Empty : p_strModality.Trim().ToUpper();
        }

        public clsRegisterInfo m_ObjRegisterInfo { get; set; }

        public string m_strGenerateID()
        {
            return m_strModality + DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }
    }

    /// <summary>
    /// 检查号生成策略工厂
    /// </summary>
    public static class clsStrategyFactory
    {
        /// <summary>
        /// 取设备类型的检查号生成策略
        /// </summary>
        public static IIDGenerateStrategy GetStrategy(string p_strModality)
        {
            return new clsModalityIDStrategy(p_strModality);
        }
    }

    /// <summary>
    /// 检查号生成器
    /// </summary>
    public class clsIDGenerator
    {
        public string m_strGenerateNewID(IIDGenerateStrategy p_objStrategy)
        {
            if (p_objStrategy == null)
            {
                return string.Empty;
            }
            return p_objStrategy.m_strGenerateID();
        }
    }
}

using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 所有VO对象基类
    /// Every value object derives from it and is sent through BinaryFormatter, so it is
    /// [Serializable] and holds no state of its own.
    /// </summary>
    [Serializable]
    public class clsJALMEDOR_BaseVO
    {
        public clsJALMEDOR_BaseVO()
        {
        }
    }
}

using System;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    ///功能设计：调查问卷
    ///</summary>
    [Serializable]
    public class clsQuestionnaire : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
    }
}

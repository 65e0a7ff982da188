using System;

namespace Valrilor.PhysioTech.ValueObject
{
    /// <summary>
    /// 理疗设备信息（中间件保存/修改设备时的入参；界面未调用其成员）
    /// </summary>
    [Serializable]
    public class clsPhysioTech_VO
    {
    }
}

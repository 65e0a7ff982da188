namespace jalmeDor.CommunitySystem.EnuCheckUpAppFormData
{
    /// <summary>
    /// 健康体检表各查体项的选项编码(与体检表录入界面保存的编码一致, 从1开始按表上选项的顺序)
    /// </summary>
    public class clsEnuCheckUpAppForm
    {
        /// <summary>皮肤: 1 正常 2 潮红 3 苍白 4 发绀 5 黄染 6 色素沉着 7 其他</summary>
        public enum EnuSkin { normal = 1, redness = 2, pallor = 3, cyanosis = 4, sclera = 5, pigment = 6, other = 7 }
        /// <summary>巩膜: 1 正常 2 黄染 3 充血 4 其他</summary>
        public enum EnuSclera { normal = 1, icterus = 2, Hyperemia = 3, others = 4 }
        /// <summary>淋巴结: 1 未触及 2 锁骨上 3 腋窝 4 其他</summary>
        public enum EnuLymphNode { normal = 1, clavicle = 2, axilla = 3, others = 4 }
        /// <summary>桶状胸: 1 否 2 是</summary>
        public enum EnuBarrelChest { no = 1, No = 2 }
        /// <summary>呼吸音: 1 正常 2 异常</summary>
        public enum EnuBreatheSounds { normal = 1, abnormal = 2 }
        /// <summary>罗音: 1 无 2 干罗音 3 湿罗音 4 其他</summary>
        public enum EnuLaluo { none = 1, dry = 2, wet = 3, others = 4 }
        /// <summary>心律: 1 齐 2 不齐 3 绝对不齐</summary>
        public enum EnuHeart { 齐 = 1, 不齐 = 2, 绝对不齐 = 3 }
        /// <summary>杂音: 1 无 2 有</summary>
        public enum EnuMurmur { none = 1, YES = 2 }
        /// <summary>腹部(压痛、包块等): 1 无 2 有</summary>
        public enum EnuBodyOfAbdomen { none = 1, YES = 2 }
        /// <summary>下肢水肿: 1 无 2 单侧 3 双侧不对称 4 双侧对称</summary>
        public enum EnuLowerLimbsEdema { none = 1, Unilateral = 2, asymmetry = 3, symmetrical = 4 }
        /// <summary>足背动脉搏动: 1 未触及 2 触及双侧对称 3 触及左侧弱或消失 4 触及右侧弱或消失</summary>
        public enum EnuDorsalisPedisPulse { not_touched = 1, Symmetrical = 2, left_fingerling = 3, right_Small_digital = 4 }
        /// <summary>肛门指诊: 1 未及异常 2 触痛 3 包块 4 前列腺异常 5 其他</summary>
        public enum EnuAnalToiletRows { none = 1, Pain = 2, Package = 3, prostate = 4, others = 5 }
        /// <summary>妇科各项: 1 未见异常 2 异常</summary>
        public enum EnuGynaecology { none = 1, Anomaly = 2 }
        /// <summary>大便潜血: 1 阴性 2 阳性</summary>
        public enum EnuStoolBlood { No = 1, Yes = 2 }
    }
}

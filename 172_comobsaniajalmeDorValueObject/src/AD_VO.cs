namespace com.obsania.jalmeDor.ValueObject
{
    #region 枚举
    /// <summary>
    /// 项目-动物枚举类
    /// </summary>
    public enum enmADAnimalType
    {
        /// <summary>
        /// 大鼠用
        /// </summary>
        Rat = 1,
        /// <summary>
        /// 小鼠用
        /// </summary>
        Mouse = 2,
        /// <summary>
        /// 兔用
        /// </summary>
        Rabbit = 3,
        /// <summary>
        /// 猪用
        /// </summary>
        Pig = 4,
        /// <summary>
        /// 猴用
        /// </summary>
        Monkey = 5
    }
    /// <summary>
    /// 项目-住宿条件
    /// </summary>
    public enum enmADBuildType
    {
        /// <summary>
        /// 层架式
        /// </summary>
        LayerType = 0,
        /// <summary>
        /// 全通风笼具
        /// </summary>
        CompletePingType = 1
    }
    /// <summary>
    /// 项目-加料方式
    /// </summary>
    public enum enmADAdditiveWay
    {
        /// <summary>
        /// 饮水
        /// </summary>
        DrinkingWater = 1,
        /// <summary>
        /// 配食
        /// </summary>
        Distribution = 2,
        /// <summary>
        /// 注射
        /// </summary>
        Inject = 3,
        /// <summary>
        /// 灌胃
        /// </summary>
        Garage = 4,
        /// <summary>
        /// 静脉注射
        /// </summary>
        Venoclysis = 5,
        /// <summary>
        /// 脑内注射
        /// </summary>
        Intracerebral = 6
    }

    /// <summary>
    /// 项目-人工气候室
    /// </summary>
    public enum enmADArtificialWeatherType
    {
        /// <summary>
        /// 智能化
        /// </summary>
        Intelligent = 1,
        /// <summary>
        /// 动物吸入
        /// </summary>
        DoorInhale = 2,
        /// <summary>
        /// 植物种养
        /// </summary>
        BreedPlant = 3
    }
    /// <summary>
    /// 房间-动物性质
    /// </summary>
    public enum enmADRoomAnimalGrade
    {
        /// <summary>
        /// 清洁级（普通小鼠、棉鼠）
        /// </summary>
        Clean = 0,
        /// <summary>
        /// SPF级 （普通大鼠、豚鼠、免 猪、狗）
        /// </summary>
        Spf = 1,
        /// <summary>
        /// 无菌级（无菌小鼠、大鼠、猪、狗猴）
        /// </summary>
        Sterility = 2,
        /// <summary>
        /// 无特定级
        /// </summary>
        NonSpecific = 3
    }
    /// <summary>
    /// 房间-司职人员分工
    /// </summary>
    public enum enmADPerform
    {
        /// <summary>
        /// 技术类
        /// </summary>
        Skill = 0,
        /// <summary>
        /// 饲养管理
        /// </summary>
        Feed = 1
    }

    /// <summary>
    /// 饲料-饲料名称
    /// </summary>
    public enum enmADFeedName
    {
        /// <summary>
        /// 营养平衡型
        /// </summary>
        NutritionEquilibrium = 1,
        /// <summary>
        /// 营养缺乏型
        /// </summary>
        NutritionAbsent = 2
    }
    #endregion
}

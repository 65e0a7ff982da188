namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 泌尿外科护理记录打印: 一行打印数据(object[])中各列的下标
    /// </summary>
    public enum enmNurseColumn
    {
        m_strDate = 0,
        m_strTime = 1,
        CONSCIOUS_RIGHT = 2,
        PUPILDIAMETER1_RIGHT = 3,
        PUPILDIAMETER2_RIGHT = 4,
        PUPILLIGHT1_RIGHT = 5,
        PUPILLIGHT2_RIGHT = 6,
        TEMPERATURE_RIGHT = 7,
        PULSE_RIGHT = 8,
        BREATHING_RIGHT = 9,
        BLOODPRESS_RIGHT = 10,
        BLOODOXYGEN_RIGHT = 11,
        DISPOSALPROCESSINAMOUNT_RIGHT = 12,
        DISPOSALPROCESSINCOLOR_RIGHT = 13,
        DISPOSALPROCESSOUTAMOUNT_RIGHT = 14,
        DISPOSALPROCESSOUTCOLOR_RIGHT = 15,
        DISPOSALPROCESSOUTXINZHANG_RIGHT = 16,
        DISPOSALPROCESSOUTAMOUNT_RIGHT2 = 17,
        WOUNDPAIN_RIGHT = 18,
        WOUNDDRESS_RIGHT = 19,
        CATHETER_RIGHT = 20,
        CONTINUOUSIRRIGATION_RIGHT = 21,
        INTERMITTENTIRRIGATION_RIGHT = 22,
        CUSTOM1_RIGHT = 23,
        CUSTOM2_RIGHT = 24,
        DISPOSALPROCESSMODLX_RIGHT = 25,
        DISPOSALPROCESSName_RIGHT = 26,
        m_dtmRecordDate = 27,
        m_intFlag = 28,
        m_dtmOpenDate = 29,
        m_dtmModifyDate = 30,
        m_strModifyUserID = 31
    }

    /// <summary>
    /// 耳鼻喉护理记录(YX)打印: 一行打印数据(object[29])中各项的下标
    /// </summary>
    public enum enmNurseRecordDataSourceItemDefination_YX
    {
        RecordDate_Content = 0,
        RecordTime = 1,
        Temperature_Content = 2,
        PulseBeat_Content = 3,
        Heartbeat_Content = 4,
        BloodPressure = 5,
        Oxygen_Content = 6,
        Consciousness_Content = 7,
        Environment_Content = 8,
        UntowardEvent_Content = 9,
        WoundBelly_Content = 10,
        WoundPerineum_Content = 11,
        Breast_Content = 12,
        Lactation_Content = 13,
        Cornual_Content = 14,
        Uterotonic_Content = 15,
        Cough_Content = 16,
        Infusion_Content = 17,
        Needle_Content = 18,
        Heath_Content = 19,
        Custom1_Content = 20,
        Custom2_Content = 21,
        RecordContent_Content = 22,
        RecordSign1 = 23,
        RecordDate = 24,
        RecordType = 25,
        DateOpen = 26,
        DateModify = 27,
        RecorderName = 28
    }
}

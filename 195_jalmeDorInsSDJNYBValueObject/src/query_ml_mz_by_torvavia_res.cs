namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Catalogue rows and self-pay ratio rows. resultcode is redeclared as int, hiding the base
    /// member of the same type, so a reference typed as IYBApiDataResponse reads the inherited one.
    /// Both lists stay null when their keys are absent. sl is a string, so parse it before using it
    /// as a number.
    /// </summary>
    [Serializable]
    public class query_ml_mz_by_torvavia_res : IYBApiDataResponse
    {
        /// <summary>
        /// 调用结果 0：成功、非0：失败
        /// </summary>
        public int resultcode { get; set; }
        public string sfjxxz { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public string sl { get; set; }
        /// <summary>
        /// ylxm_ds
        /// </summary>
        public List<query_ml_mz_by_torvavia_data> ylxm_ds { get; set; }
        /// <summary>
        /// sxzfbl_ds
        /// </summary>
        public List<query_ml_mz_by_torvavia_data_bl> sxzfbl_ds { get; set; }
    }

    /// <summary>
    /// One catalogue row. The producer name arrives under three keys (scqy, company_name and
    /// comname), and subject_source and material_source share one description. Each property maps
    /// to its own key, so none can be merged or dropped without losing that key. Prices and the
    /// pack conversion factor are strings and must be parsed before arithmetic.
    /// </summary>
    public class query_ml_mz_by_torvavia_data
    {
        /// <summary>
        /// 上传序号
        /// </summary>
        public string torvavia { get; set; }
        /// <summary>
        /// 医疗项目编码
        /// </summary>
        public string ylxmbm { get; set; }
        /// <summary>
        /// 医疗项目别名
        /// </summary>
        public string ylxmbzmc { get; set; }
        /// <summary>
        /// 拼音
        /// </summary>
        public string py { get; set; }
        public string syz { get; set; }
        public string jj { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        public string gg { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string dw { get; set; }
        /// <summary>
        /// 参考价
        /// </summary>
        public string ckj { get; set; }
        public string jxm { get; set; }
        /// <summary>
        /// 最新标志
        /// </summary>
        public string zxbz { get; set; }
        /// <summary>
        /// 生产企业
        /// </summary>
        public string scqy { get; set; }
        public string cdm { get; set; }
        /// <summary>
        /// 处方药标志
        /// </summary>
        public string cfybz { get; set; }
        /// <summary>
        /// GMP
        /// </summary>
        public string gmpbz { get; set; }
        /// <summary>
        /// 最新规格
        /// </summary>
        public string zxgg { get; set; }
        /// <summary>
        /// 记录更新时间
        /// </summary>
        public string gxsj { get; set; }
        /// <summary>
        /// 药品包装码
        /// </summary>
        public string ypbz { get; set; }
        /// <summary>
        /// 计生项目编码
        /// </summary>
        public string jsxmbh { get; set; }
        /// <summary>
        /// 国标项目编码
        /// </summary>
        public string gbxmbm { get; set; }
        /// <summary>
        /// 国标项目名称
        /// </summary>
        public string gbxmmc { get; set; }
        /// <summary>
        /// 项目类型
        /// </summary>
        public string listtype { get; set; }
        /// <summary>
        /// 项目编号
        /// </summary>
        public string pms_id { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string pms_name { get; set; }
        /// <summary>
        /// 项目计价单位
        /// </summary>
        public string ms_charge_unit { get; set; }
        /// <summary>
        /// 项目内涵
        /// </summary>
        public string xmnh { get; set; }
        /// <summary>
        /// 处置内容
        /// </summary>
        public string cwnr { get; set; }
        /// <summary>
        /// 项目说明
        /// </summary>
        public string ms_explain { get; set; }
        /// <summary>
        /// 型号
        /// </summary>
        public string model { get; set; }
        public string zxbzsl { get; set; }
        /// <summary>
        /// 药材名字
        /// </summary>
        public string medicinal_materials_name { get; set; }
        /// <summary>
        /// 数据来源机构 配方产品专属，表示生产该产品的数据上传企业名称
        /// </summary>
        public string subject_source { get; set; }
        /// <summary>
        /// 数据来源企业 配方产品专属，表示生产该产品的数据上传企业名称
        /// </summary>
        public string material_source { get; set; }
        /// <summary>
        /// 生产地
        /// </summary>
        public string pharmaceutical_site { get; set; }
        /// <summary>
        /// 地区
        /// </summary>
        public string area { get; set; }
        /// <summary>
        /// 生产企业
        /// </summary>
        public string company_name { get; set; }
        /// <summary>
        /// 商品名
        /// </summary>
        public string product_name { get; set; }
        /// <summary>
        /// 生产企业名称
        /// </summary>
        public string comname { get; set; }
        /// <summary>
        /// 标准商品名
        /// </summary>
        public string bzspm { get; set; }
        /// <summary>
        /// 通用名称
        /// </summary>
        public string zwtymc { get; set; }
        /// <summary>
        /// 包装材质
        /// </summary>
        public string bzcz { get; set; }
        /// <summary>
        /// 国家集中采购申报包装单位（目前只有医保使用）
        /// </summary>
        public string gjjzxbzdw { get; set; }
        /// <summary>
        /// 国家集中采购包装转换系数（仅医保使用）
        /// </summary>
        public string gjjzxzjdw { get; set; }
        /// <summary>
        /// 批准文号
        /// </summary>
        public string pzwh { get; set; }
        /// <summary>
        /// 注册证号
        /// </summary>
        public string zczh { get; set; }
        public string gjjzcjx { get; set; }
        /// <summary>
        /// 包装剂型
        /// </summary>
        public string bzjx { get; set; }
    }

    /// <summary>
    /// Self-pay ratio row. ylxmbm is the only key it shares with query_ml_mz_by_torvavia_data, and it is
    /// what links a ratio to its item. Each row has its own qsrq to zzrq range and rqlb, so one
    /// item can have several rows. Unlike query_ml_by_torvavia_data_bl, it has bcylbl and syrylb but no
    /// yltclb or dyrylb.
    /// </summary>
    public class query_ml_mz_by_torvavia_data_bl
    {
        /// <summary>
        /// 医疗项目编码
        /// </summary>
        public string ylxmbm { get; set; }
        /// <summary>
        /// 人群类别
        /// </summary>
        public string rqlb { get; set; }
        /// <summary>
        /// 起始日期
        /// </summary>
        public string qsrq { get; set; }
        /// <summary>
        /// 终止日期
        /// </summary>
        public string zzrq { get; set; }
        /// <summary>
        /// 首先自负比例
        /// </summary>
        public string sxzfbl { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string sm { get; set; }
        public string bcylbl { get; set; }
        /// <summary>
        /// 适用人员类别
        /// </summary>
        public string syrylb { get; set; }
    }
}

using System;
namespace jalmeDor.Emr.ValueObject
{
	//
	// 摘要:
	//     新生儿出生记录对象
	[Serializable]
	public class clsNewChild_BorthRecordVO : clsTrackRecordContent
	{
		//
		// 摘要:
		//   状态
		public int m_intSTATUS;
		//
		// 摘要:
		//   流水号
		public long m_lngSEQUENCE_INT;
		//
		// 摘要:
		//   最近修改日期
		public DateTime m_dtmMODIFYDATE= DateTime.MinValue;
		//
		// 摘要:
		//   修改操作员ID
		public string m_strMODIFYUSERID= string.Empty;

		//
		// 摘要:
		//   性别状态
		public string m_strSEXSTATE= string.Empty;

		//
		// 摘要:
		//   分娩状态
		public string m_strBORTHSTATE= string.Empty;

		//
		// 摘要:
		//   分娩日期
		public string m_strBORTHDATE= string.Empty;

		//
		// 摘要:
		//   体格发育-长
		public string m_strCCGCY= string.Empty;

		//
		// 摘要:
		//   体格发育-重
		public string m_strCCGCC= string.Empty;

		//
		// 摘要:
		//   皮肤
		public string m_strGRRCY= string.Empty;

		//
		// 摘要:
		//   听诊
		public string m_strTTYPESTATE= string.Empty;

		//
		// 摘要:
		//   状态
		public string m_strRCYCQQSTATE= string.Empty;

		//
		// 摘要:
		//   皮肤检查描述
		public string m_strRCYCQQother= string.Empty;

		//
		// 摘要:
		//   母亲信息
		public string m_strMQXX= string.Empty;

		//
		// 摘要:
		//   父亲信息
		public string m_strFQXX= string.Empty;

		//
		// 摘要:
		//   胸腔大小
		public string m_strXQFYA= string.Empty;

		//
		// 摘要:
		//   胸腔形状
		public string m_strXQFYB= string.Empty;

		//
		// 摘要:
		//   哺乳状态
		public string m_strFWFSSTATE= string.Empty;

		//
		// 摘要:
		//   哺乳描述
		public string m_strSSCAUSE= string.Empty;

		//
		// 摘要:
		//   吮吸状态
		public string m_strYSSTATE= string.Empty;

		//
		// 摘要:
		//   吮吸内涵
		public string m_strYSHZSTATE= string.Empty;

		//
		// 摘要:
		//   胆汁情况
		public string m_strJDCRSTATE= string.Empty;

		//
		// 摘要:
		//   热疗
		public string m_strJDCRRJ= string.Empty;

		//
		// 摘要:
		//   胆汁描述
		public string m_strJDCROTHER= string.Empty;

		//
		// 摘要:
		//   服维生素
		public string m_strFWTSQQ= string.Empty;

		//
		// 摘要:
		//   一般检查-体重
		public string m_strYRJCTZ= string.Empty;

		//
		// 摘要:
		//   一般检查-身长
		public string m_strYRJCSC= string.Empty;

		//
		// 摘要:
		//   一般检查-体温
		public string m_strYRJCTW= string.Empty;

		//
		// 摘要:
		//   一般检查-一般情况
		public string m_strYRJCYJ= string.Empty;

		//
		// 摘要:
		//   一般检查-热度
		public string m_strYRJCRD= string.Empty;

		//
		// 摘要:
		//   一般检查-胖瘦
		public string m_strYRJCPZ= string.Empty;

		//
		// 摘要:
		//   一般检查-皮肤-粘膜
		public string m_strYRJCZC= string.Empty;

		//
		// 摘要:
		//   一般检查-皮肤-水肿
		public string m_strYRJCST= string.Empty;

		//
		// 摘要:
		//   一般检查-皮肤-搔抓
		public string m_strYRJCKQ= string.Empty;

		//
		// 摘要:
		//   一般检查-皮肤-黄疸
		public string m_strYRJCBZ= string.Empty;

		//
		// 摘要:
		//   一般检查-皮肤-皮疹
		public string m_strYRJCJD= string.Empty;

		//
		// 摘要:
		//   一般检查-头颈部-水肿
		public string m_strYRJCSZ= string.Empty;

		//
		// 摘要:
		//   一般检查-头颈部-锁骨骨折
		public string m_strYRJCSGM= string.Empty;

		//
		// 摘要:
		//   一般检查-头颈部-神经系统损伤征
		public string m_strYRJCSZQ= string.Empty;

		//
		// 摘要:
		//   一般检查-头颈部-其他
		public string m_strYRJCQTJX= string.Empty;

		//
		// 摘要:
		//   一般检查-胸部-听诊-啰音
		public string m_strYRJCSGSTATE= string.Empty;

		//
		// 摘要:
		//   一般检查-胸部-听诊-搔抓音
		public string m_strYRJCKMSTATE= string.Empty;

		//
		// 摘要:
		//   一般检查-胸部-听诊-其他
		public string m_strYRJCPFQQ= string.Empty;

		//
		// 摘要:
		//   一般检查-腹部-上
		public string m_strYRJCSW= string.Empty;

		//
		// 摘要:
		//   一般检查-腹部-下
		public string m_strYRJCGW= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-侧弯
		public string m_strYRJCXL= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-消化道及肛门
		public string m_strYRJCXYBHD= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-外生殖器
		public string m_strYRJCWLXT= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-头发
		public string m_strYRJCTFSTATE= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-性别
		public string m_strYRJCXBSTATE= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-其他
		public string m_strYRJCXBOTHER= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-睾丸
		public string m_strYRQQXL1= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-睾丸
		public string m_strYRQQXL2= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-阴茎
		public string m_strYRQQXL3= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-阴唇
		public string m_strYRQQFX1= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-阴唇
		public string m_strYRQQFX2= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-阴茎
		public string m_strYRQQFX3= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-肛门
		public string m_strYRQQFY1= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-肛门
		public string m_strYRQQFY2= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-肛门
		public string m_strYRQQFY3= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-淋巴结
		public string m_strYRQQJL1= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-淋巴结
		public string m_strYRQQJL2= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-淋巴结
		public string m_strYRQQJL3= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-阴道分泌物
		public string m_strYRQQFS2= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-阴道分泌物
		public string m_strYRQQFS3= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-阴道分泌物
		public string m_strYRQQFS1= string.Empty;

		//
		// 摘要:
		//   一般检查-脊柱-畸形
		public string m_strYRQQZF1= string.Empty;

		//
		// 摘要:
		//   腹膜刺激-状态
		public string m_strFSQJSTATE= string.Empty;

		//
		// 摘要:
		//   腹膜刺激-有无
		public string m_strFSQJYSTATE= string.Empty;

		//
		// 摘要:
		//   腹膜刺激-有无
		public string m_strFSQJYWSTATE= string.Empty;

		//
		// 摘要:
		//   呼吸窘迫
		public string m_strFSQJSHXS= string.Empty;

		//
		// 摘要:
		//   脑损伤征
		public string m_strFSQJNRT= string.Empty;

		//
		// 摘要:
		//   腹膜刺激描述
		public string m_strFSQJOTHER= string.Empty;

		//
		// 摘要:
		//   注射乙肝免疫球蛋白
		public string m_strZSYGMYDBSTATE= string.Empty;

		//
		// 摘要:
		//   注射乙肝免疫球蛋白时间
		public string m_strZSYGMYDBDATE= string.Empty;

		//
		// 摘要:
		//   特殊
		public string m_strYLCLDYYFSTATE= string.Empty;

		//
		// 摘要:
		//   转送状态
		public string m_strZXSRKSTATE= string.Empty;

		//
		// 摘要:
		//   转送原因
		public string m_strZXSRKCAUSE= string.Empty;

		//
		// 摘要:
		//   左
		public string m_strFZ= string.Empty;

		//
		// 摘要:
		//   中
		public string m_strZDZ= string.Empty;

		//
		// 摘要:
		//   左
		public string m_strJSZ= string.Empty;

		//
		// 摘要:
		//   右
		public string m_strYHZ= string.Empty;

		//
		// 摘要:
		//   室内进暖的描述
		public string m_strYRZJJY= string.Empty;

		//
		// 摘要:
		//   母传麻醉剂描述
		public string m_strMQZSMZY= string.Empty;

		//
		// 摘要:
		//   一般检查-皮肤-潮红
		public string m_strYRQQPF1= string.Empty;

		//
		// 摘要:
		//   一般检查-皮肤-硬肿(低于3℃者)
		public string m_strYRQQPF2= string.Empty;

		//
		// 摘要:
		//   一般检查-皮肤-其他
		public string m_strYRQQPF3= string.Empty;

		//
		// 摘要:
		//   出院复查伤口
		public string m_strCYFLXJ= string.Empty;

		//
		// 摘要:
		//   转出时的检查结果-母亲信息
		public string m_strCYMQXX= string.Empty;

		//
		// 摘要:
		//   转出时的检查结果-父亲信息
		public string m_strCYFQXX= string.Empty;

		//
		// 摘要:
		//   转出时的检查结果-胸腔形状
		public string m_strCYXQFYA= string.Empty;

		//
		// 摘要:
		//   转出时的检查结果-胸腔大小
		public string m_strCYXQFYB= string.Empty;

		//
		// 摘要:
		//   转出时的检查结果-健康状况
		public string m_strCYJK= string.Empty;

		//
		// 摘要:
		//   转出时的检查结果-精神萎靡
		public string m_strCYJD= string.Empty;

		//
		// 摘要:
		//   转出时的检查结果-精神萎靡
		public string m_strCYJB= string.Empty;

		//
		// 摘要:
		//   转出时的检查结果-水肿
		public string m_strCYSW= string.Empty;

		//
		// 摘要:
		//   转出时的检查结果-水肿直径
		public string m_strCYSWCAUSE= string.Empty;

		//
		// 摘要:
		//   转出时的检查结果-新生儿疾病的检查时间
		public string m_strCYSWDATE= string.Empty;

		//
		// 摘要:
		//   转出时的检查结果-新生儿疾病的转送日期
		public string m_strCYDATE= string.Empty;
	}
}

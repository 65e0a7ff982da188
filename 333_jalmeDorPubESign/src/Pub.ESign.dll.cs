/*
 * Signs and verifies text with a user's certificate through one of two COM signing libraries,
 * PTALib or SAFEENGINECOMLib, picked by a mode string read from a config file next to the
 * assembly. The constructor sets the mode, and every public method switches on it: "2" uses PTALib
 * certificates from the user's store, "3" opens a SAFEENGINECOMLib session through
 * m_objShanghaiCAEngine, and "1" does nothing. Instance methods cache the chosen PTALib
 * certificate in gCerts and its details in currentCerts, so only the first call shows the
 * selection dialog. SetStaticCerts fills separate static fields that only the one-argument sign
 * reads, so it must run before that overload can return a signature.
 */
namespace jalmeDor.Pub.ESign
{
	using PTALib;
	using System;
	using System.Configuration;
	using System.Reflection;
	using System.Windows.Forms;
	using System.Xml;

	public class clsDigitalSign
	{
		/// <summary>
		/// Details of the certificate in use. sign and GetSpecifyCert fill it in mode "2", and
		/// m_objShanghaiCAEngine fills it in mode "3". Callers get this same object, not a copy, so
		/// later refreshes show through their reference.
		/// </summary>
		public clsSignCert_VO currentCerts;
		/// <summary>
		/// Cached PTALib certificate for this instance. Once it is set, sign(string,int) and
		/// GetSpecifyCert skip the selection dialog on later calls.
		/// </summary>
		public PTALib.ICertificate gCerts;
		/// <summary>
		/// Shared by all instances and set only by SetStaticCerts. It is null until a selection
		/// succeeds or after a test signature fails.
		/// </summary>
		public static PTALib.ICertificate gStaticCerts;
		public static clsSignCert_VO currentStaticCerts;
		/// <summary>
		/// Mode selector read from config: "1" does nothing, "2" uses PTALib, "3" uses
		/// SAFEENGINECOMLib. Any other value matches no case, so methods return null or 0.
		/// </summary>
		public string strProvince = "1";
		public string strCertName = string.Empty;
		public DateTime dtCertValidDate = DateTime.MinValue;

		public clsDigitalSign()
		{
			try
			{
				// Config path comes from the assembly path with every "dll" turned into "config",
				// e.g. ...\Pub.ESign.dll becomes ...\Pub.ESign.config.
				String s = System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("dll", "config");
				System.Configuration.ConfigXmlDocument document = new System.Configuration.ConfigXmlDocument();
				document.Load(s);
				// Takes the first child of configuration/settings whatever its name. A missing
				// element, child or "value" attribute throws, and the catch below handles it.
				System.Xml.XmlNode node = document["configuration"]["settings"].ChildNodes[0];
				string str = node.Attributes["value"].Value;
				if (str != null)
				{
					strProvince = str;
				}
				// currentCerts is created only when the config loads; after a failure it stays
				// null, but mode "0" never reaches code that reads it.
				this.currentCerts = new clsSignCert_VO();
			}
			catch (Exception)
			{
				// "0" matches no switch case, so every method then returns its default null or 0.
				strProvince = "0";		
			}
		}

		/// <summary>
		/// Returns the signature text, or null when the mode is "1", no certificate is found, the
		/// dialog is cancelled, the engine can't start, or anything throws (which is logged). Each
		/// successful mode "2" pass also rewrites currentCerts from the certificate used.
		/// </summary>
		public string sign(string strContent, int intSign)
		{
			string str = null;
			try
			{
				switch (this.strProvince)
				{
					case "1":
						{
							break;
						}
					case "2":
						{
							if (this.gCerts == null)
							{
								PTALib.IiTrusPTA ca = new PTALib.iTrusPTAClass();

								int certsCount = ca.MyCertificates.Count;
								// The certificate collection is read from index 1, hence i + 1 in
								// the loop. With zero certificates neither branch runs and null is
								// returned. If the dialog is cancelled, gCerts stays null, so the
								// next call asks again.
								if (certsCount > 1)
								{
									jalmeDor.Pub.ESign.frmSelectCerts certs = new jalmeDor.Pub.ESign.frmSelectCerts();
									for (int i = 0; i < certsCount; i++)
									{
										PTALib.ICertificate certificate = (PTALib.ICertificate)ca.MyCertificates[i + 1];
										certs.cmbCertsName.Items.Add(certificate.CommonName);
									}
									if (certs.ShowDialog() == System.Windows.Forms.DialogResult.OK)
									{
										int selected = certs.intSelectCerts;
										this.gCerts = (PTALib.ICertificate)ca.MyCertificates[selected];
										currentCerts.m_strCersName = this.gCerts.CommonName;
										currentCerts.m_strSubject = this.gCerts.Subject;
										currentCerts.m_strIssuer = this.gCerts.Issuer;
										currentCerts.m_strCSP = this.gCerts.CSP;
										currentCerts.m_strKeyContainer = this.gCerts.KeyContainer;
										currentCerts.m_strSerialNumber = this.gCerts.SerialNumber;
										currentCerts.m_strValidFrom = this.gCerts.ValidFrom.ToString("yyyy-MM-dd  hh:mm:ss");
										currentCerts.m_strlValidTo = this.gCerts.ValidTo.ToString("yyyy-MM-dd  hh:mm:ss");
										currentCerts.m_strKeyUsage = this.gCerts.KeyUsage.ToString();
										PTALib.OPTION o = PTALib.OPTION.OP_EN_TOTALRESULT;
										str = this.gCerts.SignMessage(strContent, o);
									}
								}
								else if (certsCount == 1)
								{
									int i = 1;
									this.gCerts = (PTALib.ICertificate)ca.MyCertificates[i];
									currentCerts.m_strCersName = this.gCerts.CommonName;
									currentCerts.m_strSubject = this.gCerts.Subject;
									currentCerts.m_strIssuer = this.gCerts.Issuer;
									currentCerts.m_strCSP = this.gCerts.CSP;
									currentCerts.m_strKeyContainer = this.gCerts.KeyContainer;
									currentCerts.m_strSerialNumber = this.gCerts.SerialNumber;
									currentCerts.m_strValidFrom = this.gCerts.ValidFrom.ToString("yyyy-MM-dd  hh:mm:ss");
									currentCerts.m_strlValidTo = this.gCerts.ValidTo.ToString("yyyy-MM-dd  hh:mm:ss");
									currentCerts.m_strKeyUsage = this.gCerts.KeyUsage.ToString();
									PTALib.OPTION o = PTALib.OPTION.OP_EN_TOTALRESULT;
									str = this.gCerts.SignMessage(strContent, o);
								}
							}
							else
							{
								// Cached path: the details are copied again from gCerts on every
								// call before signing.
								currentCerts.m_strCersName = this.gCerts.CommonName;
								currentCerts.m_strSubject = this.gCerts.Subject;
								currentCerts.m_strIssuer = this.gCerts.Issuer;
								currentCerts.m_strCSP = this.gCerts.CSP;
								currentCerts.m_strKeyContainer = this.gCerts.KeyContainer;
								currentCerts.m_strSerialNumber = this.gCerts.SerialNumber;
								currentCerts.m_strValidFrom = this.gCerts.ValidFrom.ToString("yyyy-MM-dd  hh:mm:ss");
								currentCerts.m_strlValidTo = this.gCerts.ValidTo.ToString("yyyy-MM-dd  hh:mm:ss");
								currentCerts.m_strKeyUsage = this.gCerts.KeyUsage.ToString();
								PTALib.OPTION o = PTALib.OPTION.OP_EN_TOTALRESULT;
								str = this.gCerts.SignMessage(strContent, o);
							}
							break;
						}
					case "3":
						{
							// A new engine object and session are made on each call. Null means
							// start-up failed or the password prompt was abandoned, and that case
							// was already handled inside m_objShanghaiCAEngine.
							SAFEENGINECOMLib.SafeEngineCtlClass sg_obj = this.m_objShanghaiCAEngine();
							if (sg_obj == null)
							{
								return null;
							}
							str = sg_obj.SEH_SignData(strContent, 0x03);
							// A nonzero ErrorCode becomes an exception whose message is the code;
							// the catch below logs it and returns null.
							if (sg_obj.ErrorCode != 0)
							{
								str = null;
								throw new Exception(sg_obj.ErrorCode.ToString());
							}
							Version vs = System.Environment.OSVersion.Version;
							// The session is cleared only when the OS version is exactly 5.1; on
							// other versions this method leaves it as it is.
							if (vs.Major == 5 && vs.Minor == 1)
							{
								sg_obj.SEH_ClearSession();
							}
							break;
						}
				}
				return str;
			}
			catch (Exception ex)
			{
				jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
				log.LogError(ex);
				return null;
			}
		}

		/// <summary>
		/// Signs only with the static certificate from SetStaticCerts. It returns null in modes "1"
		/// and "3", or when no static certificate is set, and never shows a dialog.
		/// </summary>
		public string sign(string strContent)
		{
			string str = null;
			try
			{
				switch (this.strProvince)
				{
					case "1":
						{
							break;
						}
					case "2":
						{
							if (clsDigitalSign.gStaticCerts == null)
							{
								break;
							}
							PTALib.OPTION o = PTALib.OPTION.OP_EN_TOTALRESULT;
							str = clsDigitalSign.gStaticCerts.SignMessage(strContent, o);
							break;
						}
					case "3":
						{
							break;
						}
				}
				return str;
			}
			catch (Exception ex)
			{
				jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
				log.LogError(ex);
				return null;
			}
		}

		/// <summary>
		/// Checks a detached signature (strProcContent) over strContent. On success it returns a
		/// fixed message ending in the signer's name. It returns null on failure, in mode "1", or
		/// when an exception is caught and logged.
		/// </summary>
		public string verify(string strContent, string strProcContent, string strPublicKey, int intSign)
		{
			string str = null;
			try
			{
				switch (this.strProvince)
				{
					case "1":
						{
							break;
						}
					case "2":
						{
							PTALib.OPTION o = PTALib.OPTION.OP_INID_DETACHTED;
							PTALib.IiTrusPTA ca = new PTALib.iTrusPTAClass();
							// If verification gives no certificate, reading CommonName throws, and
							// the catch turns that into a null result.
							PTALib.ICertificate gCerts = ca.VerifySignature(strContent, strProcContent, o);
							str = "签名验证成功。签名证书为：" + gCerts.CommonName;
							break;
						}
					case "3":
						{
							SAFEENGINECOMLib.SafeEngineCtlClass sg_obj = this.m_objShanghaiCAEngine();
							if (sg_obj == null)
							{
								return null;
							}
							sg_obj.SEH_VerifySignData(strContent, 0x03, strProcContent, strPublicKey);
							// In mode "3" a nonzero ErrorCode returns null straight away, without
							// logging and without reaching the session clear below.
							if (sg_obj.ErrorCode != 0)
							{
								return null;
							}
							// Detail 0x11 is the same field m_objShanghaiCAEngine stores as
							// m_strCersName, so the message names the certificate the same way.
							string signCertName = sg_obj.SEH_GetCertDetail(strPublicKey, 0x11);
							str = "签名验证成功。签名证书为：" + signCertName;
							Version vs = System.Environment.OSVersion.Version;
							if (vs.Major == 5 && vs.Minor == 1)
							{
								sg_obj.SEH_ClearSession();
							}
							break;
						}
				}
				return str;
			}
			catch (Exception ex)
			{
				jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
				log.LogError(ex);
				return null;
			}
		}

		public string encrypt(string strContent, short intAlgorithm)
		{
			return "";
		}

		public string decrypt(string strProcContent)
		{
			return "";
		}
		
		/// <summary>
		/// Fills strCertsName with certificate names and returns 1 only in mode "3". In mode "2"
		/// the return value stays 0 even on success, so callers must check the array, which is
		/// empty when the store has no certificates. On an exception the array is null.
		/// </summary>
		public long GetCerts(out string[] strCertsName)
		{
			long intRel = 0;
			strCertsName = null;
			try
			{
				switch (strProvince)
				{
					case "1":
						{
							break;
						}
					case "2":
						{
							PTALib.IiTrusPTA ca = new PTALib.iTrusPTAClass();
							int certsCount = ca.MyCertificates.Count;
							string[] list = new string[certsCount];
							for (int i = 0; i < certsCount; i++)
							{
								PTALib.ICertificate certificate = (PTALib.ICertificate)ca.MyCertificates[i + 1];
								list[i] = certificate.CommonName;
							}
							strCertsName = list;
							break;
						}
					case "3":
						{
							SAFEENGINECOMLib.SafeEngineCtlClass sg_obj = this.m_objShanghaiCAEngine();
							if (sg_obj == null || this.currentCerts == null)
							{
								return 0;
							}
							// m_objShanghaiCAEngine has just refreshed currentCerts as a side
							// effect, so this one name belongs to the current engine certificate.
							strCertsName = new string[]{this.currentCerts.m_strCersName};
							intRel = 1;
							Version vs = System.Environment.OSVersion.Version;
							if (vs.Major == 5 && vs.Minor == 1)
							{
								sg_obj.SEH_ClearSession();
							}
							break;
						}
				}
			}
			catch (Exception ex)
			{
				intRel = 0;
				strCertsName = null;				
				jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
				log.LogError(ex);
			}
			return intRel;
		}

		/// <summary>
		/// intCerts goes straight in as the PTALib collection index, and the loops above read that
		/// collection from 1. An out-of-range index throws, which yields ReturnCert null and 0.
		/// Mode "2" fills ReturnCert but still returns 0.
		/// </summary>
		public long GetSpecifyCert2(int intCerts,out clsSignCert_VO ReturnCert)
		{
			long intRel = 0;
			ReturnCert = new clsSignCert_VO();
			try
			{
				switch (strProvince)
				{
					case "1":
						{
							break;
						}
					case "2":
						{
							PTALib.IiTrusPTA ca = new PTALib.iTrusPTAClass();
							PTALib.ICertificate xCert = (PTALib.ICertificate)ca.MyCertificates[intCerts];
							ReturnCert.m_strCersName = xCert.CommonName;
							ReturnCert.m_strSubject = xCert.Subject;
							ReturnCert.m_strIssuer = xCert.Issuer;
							ReturnCert.m_strCSP = xCert.CSP;
							ReturnCert.m_strKeyContainer = xCert.KeyContainer;
							ReturnCert.m_strSerialNumber = xCert.SerialNumber;
							ReturnCert.m_strValidFrom = xCert.ValidFrom.ToString("yyyy-MM-dd  hh:mm:ss");
							ReturnCert.m_strlValidTo = xCert.ValidTo.ToString("yyyy-MM-dd  hh:mm:ss");
							ReturnCert.m_strKeyUsage = xCert.KeyUsage.ToString();	
							break;
						}
					case "3":
						{							
							SAFEENGINECOMLib.SafeEngineCtlClass sg_obj = this.m_objShanghaiCAEngine();
							if (sg_obj == null || this.currentCerts == null)
							{
								return 0;
							}
							// This replaces the fresh object made above with the shared
							// currentCerts instance, so the caller and this class hold the same
							// object.
							ReturnCert = this.currentCerts;
							intRel = 1;
							Version vs = System.Environment.OSVersion.Version;
							if (vs.Major == 5 && vs.Minor == 1)
							{
								sg_obj.SEH_ClearSession();
							}
							break;
						}
				}
			}
			catch (Exception ex)
			{
				intRel = 0;
				ReturnCert = null;
				jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
				log.LogError(ex);
			}
			return intRel;
		}

		/// <summary>
		/// Same certificate selection as sign(string,int), but nothing is signed. ReturnCert ends
		/// up null unless a certificate is found. It returns 1 only in mode "3", and an exception
		/// leaves ReturnCert at whatever it held when the throw happened.
		/// </summary>
		public long GetSpecifyCert(ref clsSignCert_VO ReturnCert)
		{
			long intRel = 0;
			ReturnCert = new clsSignCert_VO();
			ReturnCert =  null;
			try
			{
				switch (this.strProvince)
				{
					case "1":
						{
							break;
						}
					case "2":
						{

							if (this.gCerts == null)
							{
								PTALib.IiTrusPTA ca = new PTALib.iTrusPTAClass();
								int certificatesCount = ca.MyCertificates.Count;
								if (certificatesCount > 1)
								{
									jalmeDor.Pub.ESign.frmSelectCerts certs = new jalmeDor.Pub.ESign.frmSelectCerts();
									for (int i = 0; i < certificatesCount; i++)
									{
										PTALib.ICertificate certificate = (PTALib.ICertificate)ca.MyCertificates[i + 1];
										certs.cmbCertsName.Items.Add(certificate.CommonName);
									}
									if (certs.ShowDialog() == System.Windows.Forms.DialogResult.OK)
									{
										int selected = certs.intSelectCerts;
										this.gCerts = (PTALib.ICertificate)ca.MyCertificates[selected];										
										currentCerts.m_strCersName = this.gCerts.CommonName;
										currentCerts.m_strSubject = this.gCerts.Subject;
										currentCerts.m_strIssuer = this.gCerts.Issuer;
										currentCerts.m_strCSP = this.gCerts.CSP;
										currentCerts.m_strKeyContainer = this.gCerts.KeyContainer;
										currentCerts.m_strSerialNumber = this.gCerts.SerialNumber;
										currentCerts.m_strValidFrom = this.gCerts.ValidFrom.ToString("yyyy-MM-dd  hh:mm:ss");
										currentCerts.m_strlValidTo = this.gCerts.ValidTo.ToString("yyyy-MM-dd  hh:mm:ss");
										currentCerts.m_strKeyUsage = this.gCerts.KeyUsage.ToString();
										ReturnCert = currentCerts;
									}
								}
								else if (certificatesCount == 1)
								{
									int i = 1;
									this.gCerts = (PTALib.ICertificate)ca.MyCertificates[i];									
									currentCerts.m_strCersName = this.gCerts.CommonName;
									currentCerts.m_strSubject = this.gCerts.Subject;
									currentCerts.m_strIssuer = this.gCerts.Issuer;
									currentCerts.m_strCSP = this.gCerts.CSP;
									currentCerts.m_strKeyContainer = this.gCerts.KeyContainer;
									currentCerts.m_strSerialNumber = this.gCerts.SerialNumber;
									currentCerts.m_strValidFrom = this.gCerts.ValidFrom.ToString("yyyy-MM-dd  hh:mm:ss");
									currentCerts.m_strlValidTo = this.gCerts.ValidTo.ToString("yyyy-MM-dd  hh:mm:ss");
									currentCerts.m_strKeyUsage = this.gCerts.KeyUsage.ToString();
									ReturnCert = currentCerts;
								}
								else
								{
									// No certificates in the store: the caller gets null and
									// gCerts stays null, so a later call checks the store again.
									ReturnCert = null;
								}
							}
							else
							{
								// A certificate is already cached, so its stored details are
								// handed back without refreshing them.
								ReturnCert = currentCerts;
							}
							break;
						}
					case "3":
						{
							SAFEENGINECOMLib.SafeEngineCtlClass sg_obj = this.m_objShanghaiCAEngine();
							if (sg_obj == null || this.currentCerts == null)
							{
								ReturnCert = null;
								return 0;
							}
							ReturnCert = this.currentCerts;
							intRel = 1;
							Version vs = System.Environment.OSVersion.Version;
							if (vs.Major == 5 && vs.Minor == 1)
							{
								sg_obj.SEH_ClearSession();
							}
							break;
						}
				}
			}
			catch (Exception ex)
			{
				intRel = 0;
				jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
				log.LogError(ex);
			}
			return intRel;
		}

		/// <summary>
		/// Always uses PTALib, whatever strProvince holds. currentStaticCerts is replaced only on
		/// success, so after a cancel or failure it can still describe an earlier certificate while
		/// gStaticCerts is null.
		/// </summary>
		public static void SetStaticCerts()
		{
			gStaticCerts = null;

			try
			{
				PTALib.IiTrusPTA ca = new PTALib.iTrusPTAClass();

				int certificatesCount = ca.MyCertificates.Count;
				if (certificatesCount > 1)
				{
					jalmeDor.Pub.ESign.frmSelectCerts certs = new jalmeDor.Pub.ESign.frmSelectCerts();
					for (int i = 0; i < certificatesCount; i++)
					{
						PTALib.ICertificate certificate = (PTALib.ICertificate)ca.MyCertificates[i + 1];
						certs.cmbCertsName.Items.Add(certificate.CommonName);
					}
					if (certs.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						int selected = certs.intSelectCerts;
						gStaticCerts = (PTALib.ICertificate)ca.MyCertificates[selected];
						PTALib.OPTION o = PTALib.OPTION.OP_EN_TOTALRESULT;
						// A test signature of "1" checks that the chosen key can sign. A null
						// result clears the selection and returns before any details are stored.
						string tmpStr = gStaticCerts.SignMessage("1", o);
						if (tmpStr == null)
						{
							gStaticCerts = null;
							return;
						}
						currentStaticCerts = new clsSignCert_VO();
						currentStaticCerts.m_strCersName = gStaticCerts.CommonName;
						currentStaticCerts.m_strSubject = gStaticCerts.Subject;
						currentStaticCerts.m_strIssuer = gStaticCerts.Issuer;
						currentStaticCerts.m_strCSP = gStaticCerts.CSP;
						currentStaticCerts.m_strKeyContainer = gStaticCerts.KeyContainer;
						currentStaticCerts.m_strSerialNumber = gStaticCerts.SerialNumber;
						currentStaticCerts.m_strValidFrom = gStaticCerts.ValidFrom.ToString("yyyy-MM-dd  hh:mm:ss");
						currentStaticCerts.m_strlValidTo = gStaticCerts.ValidTo.ToString("yyyy-MM-dd  hh:mm:ss");
						currentStaticCerts.m_strKeyUsage = gStaticCerts.KeyUsage.ToString();
					}
				}
				else if (certificatesCount == 1)
				{
					int i = 1;
					gStaticCerts = (PTALib.ICertificate)ca.MyCertificates[i];
					PTALib.OPTION o = PTALib.OPTION.OP_EN_TOTALRESULT;
					string tmpStr = gStaticCerts.SignMessage("1", o);
					if (tmpStr == null)
					{
						gStaticCerts = null;
						return;
					}
					currentStaticCerts = new clsSignCert_VO();
					currentStaticCerts.m_strCersName = gStaticCerts.CommonName;
					currentStaticCerts.m_strSubject = gStaticCerts.Subject;
					currentStaticCerts.m_strIssuer = gStaticCerts.Issuer;
					currentStaticCerts.m_strCSP = gStaticCerts.CSP;
					currentStaticCerts.m_strKeyContainer = gStaticCerts.KeyContainer;
					currentStaticCerts.m_strSerialNumber = gStaticCerts.SerialNumber;
					currentStaticCerts.m_strValidFrom = gStaticCerts.ValidFrom.ToString("yyyy-MM-dd  hh:mm:ss");
					currentStaticCerts.m_strlValidTo = gStaticCerts.ValidTo.ToString("yyyy-MM-dd  hh:mm:ss");
					currentStaticCerts.m_strKeyUsage = gStaticCerts.KeyUsage.ToString();
				}
			}
			catch (Exception ex)
			{
				jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
				log.LogError(ex);
			}
		}

		/// <summary>
		/// Creates the engine and opens a session with the stored password. One specific error code
		/// returns null at once. Another prompts for a password and retries once, showing a message
		/// and returning null if that same code comes back. Any other nonzero code throws. On
		/// success it reads the engine's own certificate into currentCerts.
		/// </summary>
		private SAFEENGINECOMLib.SafeEngineCtlClass m_objShanghaiCAEngine()
		{
			SAFEENGINECOMLib.SafeEngineCtlClass sg_obj = null;
			try
			{
				sg_obj = new SAFEENGINECOMLib.SafeEngineCtlClass();
				
				sg_obj.SetSafeEngineMode(0);
				if (sg_obj.ErrorCode != 0)
				{
					int lErrorCode=sg_obj.ErrorCode;
					throw new Exception(lErrorCode.ToString());
				}
				// The first attempt uses the static password, which is empty until an earlier
				// prompted retry succeeds in this process.
				sg_obj.SEH_InitialSession(9,"com1",gPassword_SHCA,0,9,"","");
				if (sg_obj.ErrorCode == -2113666991)
				{
					return null;
				}
				if (sg_obj.ErrorCode == -2113667069)
				{
					jalmeDor.Pub.ESign.frmPassword fp = new  jalmeDor.Pub.ESign.frmPassword();
					DialogResult dr = fp.ShowDialog();
					if (dr == DialogResult.OK)
					{
						sg_obj.SEH_InitialSession(9,"com1",fp.Password,0,9,"","");
						if (sg_obj.ErrorCode == -2113667069)
						{
							MessageBox.Show("密码不正确","电子签名",MessageBoxButtons.OK,MessageBoxIcon.Error);
							return null;
						}
						if (sg_obj.ErrorCode != 0)
						{
							int lErrorCode=sg_obj.ErrorCode;
							throw new Exception(lErrorCode.ToString());
						}
						// The typed password is kept only after the retry succeeds, so later
						// engine calls in any instance reuse it without asking.
						clsDigitalSign.gPassword_SHCA = fp.Password;
					}		
					else
					{
						int lErrorCode=sg_obj.ErrorCode;
						throw new Exception(lErrorCode.ToString());
					}
				}
				else
				{
					if ( sg_obj.ErrorCode != 0)
					{
						int lErrorCode=sg_obj.ErrorCode;
						throw new Exception(lErrorCode.ToString());
					}
				}
				// Reads with gPassword_SHCA, which already holds the new password if a retry just
				// succeeded.
				string lPublicKey = sg_obj.SEH_GetSelfCertificate(9, "com1", gPassword_SHCA);
				this.currentCerts.m_strCersName = sg_obj.SEH_GetCertDetail(lPublicKey,0x11);
				// Subject joins details 0x0D through 0x13 with commas. Empty parts still keep
				// their commas, e.g. seven empty values give ",,,,,,".
				this.currentCerts.m_strSubject = sg_obj.SEH_GetCertDetail(lPublicKey,0x0D) + ","
					+ sg_obj.SEH_GetCertDetail(lPublicKey,0x0E) + ","
					+ sg_obj.SEH_GetCertDetail(lPublicKey,0x0F) + ","
					+ sg_obj.SEH_GetCertDetail(lPublicKey,0x10) + ","
					+ sg_obj.SEH_GetCertDetail(lPublicKey,0x11) + ","
					+ sg_obj.SEH_GetCertDetail(lPublicKey,0x12) + ","
					+ sg_obj.SEH_GetCertDetail(lPublicKey,0x13);
				// Issuer joins details 0x04 through 0x0A in the same comma-joined form.
				this.currentCerts.m_strIssuer = sg_obj.SEH_GetCertDetail(lPublicKey,0x04) + ","
					+ sg_obj.SEH_GetCertDetail(lPublicKey,0x05) + ","
					+ sg_obj.SEH_GetCertDetail(lPublicKey,0x06) + ","
					+ sg_obj.SEH_GetCertDetail(lPublicKey,0x07) + ","
					+ sg_obj.SEH_GetCertDetail(lPublicKey,0x08) + ","
					+ sg_obj.SEH_GetCertDetail(lPublicKey,0x09) + ","
					+ sg_obj.SEH_GetCertDetail(lPublicKey,0x0A);
				// This engine gives no CSP or key container here, so both are set to empty strings
				// instead of keeping earlier values.
				this.currentCerts.m_strCSP = string.Empty;
				this.currentCerts.m_strKeyContainer = string.Empty;
				this.currentCerts.m_strSerialNumber = sg_obj.SEH_GetCertDetail(lPublicKey,0x02);
				this.currentCerts.m_strValidFrom = sg_obj.SEH_GetCertDetail(lPublicKey,0x0B);
				this.currentCerts.m_strlValidTo = sg_obj.SEH_GetCertDetail(lPublicKey,0x0C);
				this.currentCerts.m_strKeyUsage = sg_obj.SEH_GetCertUsage(lPublicKey).ToString();
				// m_strPublicKey is set only on this path. The PTALib paths never write it, so in
				// mode "2" it keeps whatever it held before.
				this.currentCerts.m_strPublicKey = lPublicKey;
			}
			catch (Exception ex)
			{
				// Errors are logged and swallowed, and null is returned, so callers treat the
				// engine as unavailable.
				jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
				log.LogError(ex);
				sg_obj = null;
			}
			return sg_obj;	
		}

		/// <summary>
		/// One value shared by every instance. It starts empty and changes only after a prompted
		/// password opens a session.
		/// </summary>
		public static string gPassword_SHCA = string.Empty;
	}
}

/*
 * Defines the data shapes a signing service returns and a client that calls that service over
 * HTTP. SetServiceUrl must be called first, because each call builds its endpoint from the stored
 * base URL plus a fixed method name. Each call then formats a parameter string, sends it through
 * RequestString, wraps the reply in JsonResultPack, checks RetIsOk and either deserializes Data
 * into a model or derives a status from it. Results come back as the return value, and any message
 * comes back through the out lInfo string. The factory creates the client by reflection and hands
 * it out through ISweepCodeServiceV3, which lacks GetEncSignInfoV3, SetDecPackInfoV3 and the
 * formatting helper.
 */
namespace WELRITEC.SweepCodeServiceV3.Model {
		/// <summary>
		/// Deserialized from the Data of a getEncSignInfo reply, so each JSON and XML name must
		/// match the server's field names exactly.
		/// </summary>
		public class QRCodeEncSignInfo {
			public QRCodeEncSignInfo() { }
			[Newtonsoft.Json.JsonPropertyAttribute("appUserId")]
			[System.Xml.Serialization.XmlElement("appUserId")]
			public string AppUserId { get; set; }
			[Newtonsoft.Json.JsonPropertyAttribute("telephoneNum")]
			[System.Xml.Serialization.XmlElement("telephoneNum")]
			public string TelephoneNum { get; set; }
			[Newtonsoft.Json.JsonPropertyAttribute("signatureValue")]
			[System.Xml.Serialization.XmlElement("signatureValue")]
			public string SignatureValue { get; set; }
			[Newtonsoft.Json.JsonPropertyAttribute("signPubCert")]
			[System.Xml.Serialization.XmlElement("signPubCert")]
			public string SignPubCert { get; set; }
			[Newtonsoft.Json.JsonPropertyAttribute("algorithm")]
			[System.Xml.Serialization.XmlElement("algorithm")]
			public string Algorithm { get; set; }
			[Newtonsoft.Json.JsonPropertyAttribute("caOrgType")]
			[System.Xml.Serialization.XmlElement("caOrgType")]
			public string CaOrgType { get; set; }
			[System.Xml.Serialization.XmlElement("signCertSn")]
			[Newtonsoft.Json.JsonPropertyAttribute("signCertSn")]
			public string SignCertSn { get; set; }
			[Newtonsoft.Json.JsonPropertyAttribute("signOriVal")]
			[System.Xml.Serialization.XmlElement("signOriVal")]
			public string SignOriVal { get; set; }
			[Newtonsoft.Json.JsonPropertyAttribute("encPubCert")]
			[System.Xml.Serialization.XmlElement("encPubCert")]
			public string EncPubCert { get; set; }
			[System.Xml.Serialization.XmlElement("encCertSn")]
			[Newtonsoft.Json.JsonPropertyAttribute("encCertSn")]
			public string EncCertSn { get; set; }
		}
		/// <summary>
		/// Built by GetQRCodeContent from the reply Data, with QRCodeType filled in from the
		/// request when the server leaves it empty.
		/// </summary>
		public class QRCodeInfo {
			[System.Xml.Serialization.XmlElement("QRCodeImageBase64Str")]
			[Newtonsoft.Json.JsonPropertyAttribute("QRCodeImageBase64Str")]
			public string QRCodeImageBase64Str { get; set; }
			[Newtonsoft.Json.JsonPropertyAttribute("TId")]
			[System.Xml.Serialization.XmlElement("TId")]
			public string TId { get; set; }
			/// <summary>
			/// With no attributes, this property uses the property name itself as its JSON and XML
			/// name.
			/// </summary>
			public string QRCodeType { get; set; }
		}
		/// <summary>
		/// GetQRCodeIsScaned returns only UnScaned or IsScaned, since it maps just the reply Data
		/// "01" to IsScaned.
		/// </summary>
		public enum IsScanedStatus {
			UnScaned = 0,
			IsScaned = 1,
			CancelScaned = 2,
		}
		/// <summary>
		/// Returned by getQRCodeSignInfo; the lower-case pubCert property still maps to the
		/// "pubCert" field through its attributes.
		/// </summary>
		public class QRCodeSignInfo {
			[System.Xml.Serialization.XmlElement("signatureValue")]
			[Newtonsoft.Json.JsonPropertyAttribute("signatureValue")]
			public string SignatureValue { get; set; }
			[System.Xml.Serialization.XmlElement("pubCert")]
			[Newtonsoft.Json.JsonPropertyAttribute("pubCert")]
			public string pubCert { get; set; }
			[System.Xml.Serialization.XmlElement("algorithm")]
			[Newtonsoft.Json.JsonPropertyAttribute("algorithm")]
			public string Algorithm { get; set; }
			[System.Xml.Serialization.XmlElement("caOrgType")]
			[Newtonsoft.Json.JsonPropertyAttribute("caOrgType")]
			public string CaOrgType { get; set; }
		}
		/// <summary>
		/// The values are implicitly 0, 1 and 2. GetAuthenticationStatus maps the code "00" to 0,
		/// "01" to 1, and any other code or any failure to 2.
		/// </summary>
		public enum AuthenticationStatus {
			UnAuthenticationStatus = 0,
			AuthenticationStatusSuccess ,
			AuthenticationStatusFail,
		}
		/// <summary>
		/// Three properties are backed by explicit fields and the rest are auto-properties; both
		/// kinds serialize the same way, under the names in their attributes.
		/// </summary>
		public class SignImage {
			private string certId;
			private string certType;
			private string signImageBase64Str;
			public SignImage() { }
			[System.Xml.Serialization.XmlElement("certId")]
			[Newtonsoft.Json.JsonPropertyAttribute("certId")]
			public string CertId {
				get {
					return this.certId;
				}
				set {
					this.certId = value;
				}
			}
			[Newtonsoft.Json.JsonPropertyAttribute("signImageBase64Str")]
			[System.Xml.Serialization.XmlElement("signImageBase64Str")]
			public string SignImageBase64Str {
				get {
					return this.signImageBase64Str;
				}
				set {
					this.signImageBase64Str = value;
				}
			}
			[System.Xml.Serialization.XmlElement("certType")]
			[Newtonsoft.Json.JsonPropertyAttribute("certType")]
			public string CertType {
				get {
					return this.certType;
				}
				set {
					this.certType = value;
				}
			}
			[System.Xml.Serialization.XmlElement("sealImageType")]
			[Newtonsoft.Json.JsonPropertyAttribute("sealImageType")]
			public string SealImageType { get; set; }
			[System.Xml.Serialization.XmlElement("identificationNo")]
			[Newtonsoft.Json.JsonPropertyAttribute("identificationNo")]
			public string IdentificationNo { get; set; }
			[Newtonsoft.Json.JsonPropertyAttribute("sealImage")]
			[System.Xml.Serialization.XmlElement("sealImage")]
			public string SealImage { get; set; }
			[Newtonsoft.Json.JsonPropertyAttribute("sealBelong")]
			[System.Xml.Serialization.XmlElement("sealBelong")]
			public string SealBelong { get; set; }
			[Newtonsoft.Json.JsonPropertyAttribute("sealToOrgId")]
			[System.Xml.Serialization.XmlElement("sealToOrgId")]
			public string SealToOrgId { get; set; }
		}
	}
namespace WELRITEC.SweepCodeServiceV3 {
		/// <summary>
		/// Holds no state apart from the base URL, so every call is one independent request and
		/// parse.
		/// </summary>
		public class SweepCodeServiceV3 : ISweepCodeServiceV3 {
			/// <summary>
			/// Stays null until SetServiceUrl runs, and each method combines it with its own method
			/// path.
			/// </summary>
			private string _serviceUrl;
			public void SetServiceUrl(string serviceUrl) {
				this._serviceUrl = serviceUrl;
			}
			/// <summary>
			/// Returns the deserialized QR data on success; every failure path returns null and
			/// explains itself through lInfo.
			/// </summary>
			public WELRITEC.SweepCodeServiceV3.Model.QRCodeInfo GetQRCodeContent(string accessToken, string QRCodeType, out string lInfo, string sealBelong = "", string hashCodeSign = "", string messageSign = "", string signUserId = "", string certSn = "") {
				var url = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(this._serviceUrl, "getQRCodeContent");
				// Optional arguments default to "", so the server still receives every key, even
				// those left empty. The value of hashCodeSign is sent under the key hashCode and
				// messageSign under message.
				var parameter = "&accessToken={0}&QRCodeType={1}&sealBelong={2}&hashCode={3}&message={4}&signUserId={5}&certSn={6}";
				
				parameter = string.Format(parameter, accessToken, QRCodeType, sealBelong, hashCodeSign, messageSign, signUserId, certSn);
				string result;
				string errorCode;
				// Throughout this class, a false return from RequestString is treated as a
				// completed request whose reply is in result, and a true return sends errorCode
				// back as lInfo.
				if (!Comm.Net.HttpWebRequestV2.HttpWebRequestV2.RequestString(url, parameter, out result, out errorCode))
				{
					Comm.Library.Log.LogHelper.WriteLog("获取二维码数据getQRCodeContent:" + result);
					lInfo = "";
					// JsonResultPack.GetInstance is called again on result for each field read
					// (RetIsOk, Data, Msg), rather than parsed once and kept.
					if (WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).RetIsOk())
					{
						try
						{
							var jsonData = WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).Data;
							var returnobj = WELRITEC.JsonHelper.JsonResolveTool.Deserialize<WELRITEC.SweepCodeServiceV3.Model.QRCodeInfo>(jsonData);
							// When the server omits QRCodeType, the caller's own type is kept, so
							// polling with this object later still has a type to send.
							if (string.IsNullOrEmpty(returnobj.QRCodeType))
								returnobj.QRCodeType = QRCodeType;

							return returnobj;
						}
						catch
						{
							// A deserialization exception is caught here, and the raw reply is
							// logged so the unparsed payload can be inspected.
							Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
							Comm.Library.Log.LogHelper.WriteLog(result);
							lInfo = "服务器返回的数据无法解析";
							return null;
						}
					}
					else
					{
						 
						Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
						Comm.Library.Log.LogHelper.WriteLog(result);
						lInfo = WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).Msg;
						return null;
					}
				}
				else
				{
					// A failed request leaves lInfo with the transport error code rather than a
					// server message.
					lInfo = errorCode;
					return null;
				}
			}
			
			/// <summary>
			/// Returns UnScaned on every failure as well as on a real "not scanned" reply, so lInfo
			/// is the only way to tell the two apart.
			/// </summary>
			public WELRITEC.SweepCodeServiceV3.Model.IsScanedStatus GetQRCodeIsScaned(string TId, string QRCodeType, out string lInfo) {
				var url = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(_serviceUrl, "getQRCodeIsScaned");
				var parameter = string.Format("&TId={0}&QRCodeType={1}", TId, QRCodeType);

                Comm.Library.Log.LogHelper.WriteLog("获取二维码扫码状态Url:" + url + parameter);

				string result;
				string errorCode;
				if (!Comm.Net.HttpWebRequestV2.HttpWebRequestV2.RequestString(url, parameter, out result, out errorCode))
				{
					Comm.Library.Log.LogHelper.WriteLog("获取二维码扫码状态getQRCodeIsScaned:" + result);
					lInfo = "";
					if (WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).RetIsOk())
					{

						try
						{
							var jsonData = WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).Data;

							// The Data string is compared as-is: "01" gives IsScaned, while any
							// other value, including null, gives UnScaned.
							if (jsonData == "01")
                                return WELRITEC.SweepCodeServiceV3.Model.IsScanedStatus.IsScaned;
							else
								return WELRITEC.SweepCodeServiceV3.Model.IsScanedStatus.UnScaned;

						}
						catch
						{
							Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
							Comm.Library.Log.LogHelper.WriteLog(result);
							lInfo = "服务器返回的数据无法解析";
							return WELRITEC.SweepCodeServiceV3.Model.IsScanedStatus.UnScaned;
						}
					}
					else
					{
						
						Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
						Comm.Library.Log.LogHelper.WriteLog(result);
						lInfo = WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).Msg;
						return WELRITEC.SweepCodeServiceV3.Model.IsScanedStatus.UnScaned;
					}
				}
				else
				{
					lInfo = errorCode;
					return WELRITEC.SweepCodeServiceV3.Model.IsScanedStatus.UnScaned;
				}
			}
			
			/// <summary>
			/// Sends credentials and the transaction id TId, and returns the deserialized signature
			/// info, or null with lInfo set.
			/// </summary>
			public WELRITEC.SweepCodeServiceV3.Model.QRCodeSignInfo getQRCodeSignInfo(string userName, string passoword, string accessToken, string TId, out string lInfo) {
				var url = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(_serviceUrl, "getQRCodeSignInfo");
				var parameter = "&userName={0}&password={1}&accessToken={2}&TId={3}";
				parameter = string.Format(parameter, userName, passoword, accessToken, TId);
				string result;
				string errorCode;

				// Only the logged copy is masked; the parameter string actually sent still carries
				// the real password and token.
				Comm.Library.Log.LogHelper.WriteLog("获取二维码签名信息Url:" + url + MaskSecrets(parameter));

				if (!Comm.Net.HttpWebRequestV2.HttpWebRequestV2.RequestString(url, parameter, out result, out errorCode))
				{
					Comm.Library.Log.LogHelper.WriteLog("获取二维码签名信息getQRCodeSignInfo:" + result);
					lInfo = "";
					if (WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).RetIsOk())
					{
						try
						{
							var jsonData = WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).Data;
							// Deserializes straight from Data, so any exception it raises is
							// caught by the catch below.
							return WELRITEC.JsonHelper.JsonResolveTool.Deserialize<WELRITEC.SweepCodeServiceV3.Model.QRCodeSignInfo>(jsonData);
						}
						catch
						{
							Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
							Comm.Library.Log.LogHelper.WriteLog(result);
							lInfo = "服务器返回的数据无法解析";
							return null;
						}
					}
					else
					{
						 
						Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
						Comm.Library.Log.LogHelper.WriteLog(result);
						lInfo = WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).Msg;
						return null;
					}
				}
				else
				{
					lInfo = errorCode;
					return null;
				}
			}

			
			/// <summary>
			/// Maps the authenticationStatusCode entry of the reply Data to an
			/// AuthenticationStatus. Unlike its neighbours, this method has no try/catch, so an
			/// exception from Deserialize or from a null dictionary reaches the caller.
			/// </summary>
			public WELRITEC.SweepCodeServiceV3.Model.AuthenticationStatus GetAuthenticationStatus(string userName, string passoword, string accessToken, string TId, out string lInfo) {
				var url = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(_serviceUrl, "getAuthenticationStatus");
				var parameter = "&userName={0}&password={1}&accessToken={2}&TId={3}";
				parameter = string.Format(parameter, userName, passoword, accessToken, TId);
				string result;
				string errorCode;
				Comm.Library.Log.LogHelper.WriteLog("获取身份认证状态getAuthenticationStatusUrl:" + url + MaskSecrets(parameter));

				if (!Comm.Net.HttpWebRequestV2.HttpWebRequestV2.RequestString(url, parameter, out result, out errorCode))
				{
					Comm.Library.Log.LogHelper.WriteLog("获取getAuthenticationStatus:" + result);
					lInfo = "";
					if (WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).RetIsOk())
					{
						var jsonData = WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).Data;
						// Data must be a flat JSON object of string values, because it is read as
						// a Dictionary<string, string>.
						var returnobj = WELRITEC.JsonHelper.JsonResolveTool.Deserialize<System.Collections.Generic.Dictionary<string, string>>(jsonData);
						lInfo = WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).Msg;
						// When the status key is missing, Fail is returned and lInfo keeps the
						// server message.
						if (returnobj.ContainsKey("authenticationStatusCode"))
						{
							var statusCode = returnobj["authenticationStatusCode"];

							// For example, a reply with Data {"authenticationStatusCode":"01"}
							// returns AuthenticationStatusSuccess, and a code of "02" falls
							// through to AuthenticationStatusFail.
							if (statusCode == "00")
							{
								return WELRITEC.SweepCodeServiceV3.Model.AuthenticationStatus.UnAuthenticationStatus;
							}
							else if (statusCode == "01")
							{
								return WELRITEC.SweepCodeServiceV3.Model.AuthenticationStatus.AuthenticationStatusSuccess;
							}
							return WELRITEC.SweepCodeServiceV3.Model.AuthenticationStatus.AuthenticationStatusFail;
						}
						return WELRITEC.SweepCodeServiceV3.Model.AuthenticationStatus.AuthenticationStatusFail;

					}
					else
					{
						 
						Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
						Comm.Library.Log.LogHelper.WriteLog(result);
						lInfo = WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).Msg;
						return WELRITEC.SweepCodeServiceV3.Model.AuthenticationStatus.AuthenticationStatusFail;
					}
				}

				// This is reached on request failure.
				lInfo = errorCode;
				return WELRITEC.SweepCodeServiceV3.Model.AuthenticationStatus.AuthenticationStatusFail;
			}
			
			/// <summary>
			/// Calls getSealImageListInfo by default. When signUserId is given, it calls
			/// getSignUserSealImageList instead and adds signUserId to the parameters.
			/// </summary>
			public System.Collections.Generic.List<WELRITEC.SweepCodeServiceV3.Model.SignImage> GetSignaturePicListInfo(string userName, string password, string accessToken, out string lInfo, string signUserId = "") {
				var parameter = string.Format("&userName={0}&accessToken={1}&password={2}", userName, accessToken, password);
				var apiname = "getSealImageListInfo";
				// The parameter string is rebuilt in full, not appended to, so its key order stays
				// the same apart from the added signUserId.
				if (!string.IsNullOrEmpty(signUserId))
				{
					apiname = "getSignUserSealImageList";
					parameter = "&userName={0}&accessToken={1}&password={2}&signUserId={3}";
					parameter = string.Format(parameter, userName, accessToken, password, signUserId);
				}
				var url = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(this._serviceUrl, apiname);
				lInfo = "";
				string result;
				Comm.Library.Log.LogHelper.WriteLog("获取要签章的图片列表信息:" + url + MaskSecrets(parameter));
				// lInfo goes straight to RequestString as the error out-parameter, so on a
				// completed request it keeps whatever RequestString wrote there.
				if (!Comm.Net.HttpWebRequestV2.HttpWebRequestV2.RequestString(url, parameter, out result, out lInfo))
				{
					Comm.Library.Log.LogHelper.WriteLog("获取要签章的图片信息完成解析数据:" + result);
					if (WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).RetIsOk())
					{
						System.Collections.Generic.List<Model.SignImage> returnobj = null;
						var jsonData = WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).Data;
						// When the reply is OK but Data is null, the method returns null without
						// setting a message, so a null result does not always mean an error.
						if (null != jsonData)
							returnobj = WELRITEC.JsonHelper.JsonResolveTool.Deserialize<System.Collections.Generic.List<Model.SignImage>>(jsonData);
						return returnobj;
					}
					else
					{
						lInfo = WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).Msg;
						Comm.Library.Log.LogHelper.WriteLog("获取要签章的图片信息失败" + lInfo);
						return null;
					}
				}
				// Reached when RequestString returns true, which leaves its error output in lInfo.
				return null;
			}
			
			/// <summary>
			/// Returns true only when the reply is OK and Data holds both signUserId and
			/// personName. The two out strings start as "", so they are empty on every false
			/// return.
			/// </summary>
			public bool GetSignUserIdentityInfo(string userName, string passoword, string accessToken, string TId, out string signUserId, out string personName, out string lInfo) {
				var url = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(_serviceUrl, "getSignUserIdentityInfo");
				var parameter = "&userName={0}&password={1}&accessToken={2}&TId={3}";
				parameter = string.Format(parameter, userName, passoword, accessToken, TId);
				string result;
				string errorCode;
				Comm.Library.Log.LogHelper.WriteLog("获取身份认证状态getSignUserIdentityInfo:" + url + MaskSecrets(parameter));
				signUserId = "";
				personName = "";
				if (!Comm.Net.HttpWebRequestV2.HttpWebRequestV2.RequestString(url, parameter, out result,
					out errorCode))
				{
					Comm.Library.Log.LogHelper.WriteLog("获取getSignUserIdentityInfo:" + result);
					lInfo = "";
					// A non-OK response sets lInfo to the server message and returns false.
					if (WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).RetIsOk())
					{
						try
						{
							var jsonData = WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).Data;
							var returnobj = WELRITEC.JsonHelper.JsonResolveTool.Deserialize<System.Collections.Generic.Dictionary<string, string>>(jsonData);
							lInfo = WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).Msg;
							// Both keys must be present; if only one is, neither out value is set
							// and the method returns false with a fixed message.
							if (returnobj.ContainsKey("signUserId") && returnobj.ContainsKey("personName"))
							{
								signUserId = returnobj["signUserId"];
								personName = returnobj["personName"];
								return true;
							}
							lInfo = "获取扫码人信息数据不正确！";
							return false;
						}
						catch
						{
							Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
							Comm.Library.Log.LogHelper.WriteLog(result);
							lInfo = "服务器返回的数据无法解析";
							return false;
						}
					}
					else
					{
						Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
						Comm.Library.Log.LogHelper.WriteLog(result);
						lInfo = WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).Msg;
						return false;
					}
				}
				// Reached only when RequestString returns true, so lInfo carries the transport
				// error code.
				lInfo = errorCode;
				return false;
			}
			
			/// <summary>
			/// Like getQRCodeSignInfo but keyed only by token and TId, returning the deserialized
			/// certificate info, or null with lInfo set.
			/// </summary>
			public WELRITEC.SweepCodeServiceV3.Model.QRCodeEncSignInfo GetEncSignInfoV3(string accessToken, string TId, out string lInfo) {
				var url = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(_serviceUrl, "getEncSignInfo");
				var parameter = string.Format("&accessToken={0}&TId={1}", accessToken, TId);
				Comm.Library.Log.LogHelper.WriteLog("获取加密证书信息Url:" + url + MaskSecrets(parameter));
				string result;
				string errorCode;
				if (!Comm.Net.HttpWebRequestV2.HttpWebRequestV2.RequestString(url, parameter, out result, out errorCode))
				{
					Comm.Library.Log.LogHelper.WriteLog("获取加密证书信息getEncSignInfo:" + result);
					lInfo = "";
					if (WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).RetIsOk())
					{
						try
						{
							var jsonData = WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).Data;
							return WELRITEC.JsonHelper.JsonResolveTool.Deserialize<WELRITEC.SweepCodeServiceV3.Model.QRCodeEncSignInfo>(jsonData);
						}
						catch
						{
							Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
							Comm.Library.Log.LogHelper.WriteLog(result);
							lInfo = "服务器返回的数据无法解析";
							return null;
						}
					}
					else
					{
						 
						Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
						Comm.Library.Log.LogHelper.WriteLog(result);
						lInfo = WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).Msg;
						return null;
					}
				}
				else
				{
					lInfo = errorCode;
					return null;
				}
			}

			
			/// <summary>
			/// Sends the decryption settings as a JSON body instead of a query string, and returns
			/// true only when the server reports OK.
			/// </summary>
			public bool SetDecPackInfoV3(string accessToken, string TId, string stageType, string stageIdsAndBidTypes, string tenderNo, string tenderNoNumber, string openStageType, out string lInfo) {
				var url = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(_serviceUrl, "setDecPackInfo");
				var parameter = "&accessToken={0}&TId={1}&stageType={2}&decPackInfoStageIdBidTypeList={3}&tenderNo={4}&tenderNoNumber={5}&openStageType={6}";
				parameter = string.Format(parameter, accessToken, TId, stageType, stageIdsAndBidTypes, tenderNo, tenderNoNumber, openStageType);
				// FormatParametersToJson turns the "&k=v" string into "json:{...}", and
				// stageIdsAndBidTypes goes in as a JSON array when it starts with '['. For
				// example, "[1,2]" becomes "decPackInfoStageIdBidTypeList":[1,2].
				parameter = FormatParametersToJson(parameter);
				// MaskSecrets also matches the JSON form "accessToken":"...", so the token is
				// hidden in this log line too.
				Comm.Library.Log.LogHelper.WriteLog("设置解密信息Url:" + url + MaskSecrets(parameter));
				string result;
				string errorCode;
				if (!Comm.Net.HttpWebRequestV2.HttpWebRequestV2.RequestString(url, parameter, out result, out errorCode))
				{
					Comm.Library.Log.LogHelper.WriteLog("获取加密证书信息setDecPackInfo:" + result);
					lInfo = "";
					if (WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).RetIsOk())
					{

						// Success carries no payload; only RetIsOk is checked, and lInfo stays "".
						return true;
					}
					else
					{
						 
						Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误");
						Comm.Library.Log.LogHelper.WriteLog(result);
						lInfo = WELRITEC.JsonHelper.JsonResultPack.GetInstance(result).Msg;
						return false;
					}
				}
				else
				{
					lInfo = errorCode;
					return false;
				}

			}
			
			
			
			
			/// <summary>
			/// Rewrites "&amp;k=v&amp;k2=v2" into "json:{...}". The leading '&amp;' yields an empty
			/// first segment with no '=', which is skipped. Values starting with '[' are written
			/// unquoted so a list goes in as a JSON array, and every other value, including an
			/// empty one, is quoted with its quotes and backslashes escaped.
			/// </summary>
			public string FormatParametersToJson(string parameterString) {
				// An empty or null input returns "" rather than "json:{}".
				if (string.IsNullOrEmpty(parameterString))
					return "";
				var jsonBuilder = new System.Text.StringBuilder();
				jsonBuilder.Append("{");
				// Splitting on '&' means a value that itself contains '&' is cut in two at that
				// point.
				var parameterArr = parameterString.Split('&');
				for (var i = 0; i < parameterArr.Length; i++) {
					var p = parameterArr[i];
					var index = p.IndexOf('=');
					// Also skips any segment that has no '='. Only the first '=' splits key from
					// value, so "a=b=c" gives key a and value "b=c".
					if (index == -1)
						continue;
					jsonBuilder.Append("\"");
					// The key is appended as-is, without escaping, so keys must not contain quotes
					// or backslashes.
					var key = p.Substring(0, index);
					var val = p.Substring(index + 1, p.Length - index - 1);
					jsonBuilder.Append(key);
					jsonBuilder.Append("\":");

					// A value starting with '[' gets no surrounding quotes; an empty or null value
					// is written as "".
					if (val != "" && val != null) {

						if (val[0].ToString() != "[") {
							jsonBuilder.Append("\"");
						}
					} else {
						jsonBuilder.Append("\"");
					}
					// For example, the value abc"d is written as "abc\"d", while [1,2] is written
					// raw as [1,2].
					jsonBuilder.Append(val != "" && val != null && val[0].ToString() == "[" ? val : EscapeJsonText(val));
					if (val != "" && val != null) {
						if (val[0].ToString() != "[") {
							jsonBuilder.Append("\"");
						}
					} else {
						jsonBuilder.Append("\"");
					}
					// The comma depends on the array index, not on how many pairs have been
					// written. With the leading '&', the skipped first segment adds no comma, so
					// "&a=1&b=2" becomes {"a":"1","b":"2"}.
					if (i < parameterArr.Length - 1) {
						jsonBuilder.Append(",");
					}
				}
				jsonBuilder.Append("}");
				// The "json:" prefix goes before the braces, so the value handed to RequestString
				// is "json:{...}".
				return "json:" + jsonBuilder.ToString();

			}

			/// <summary>
			/// Uses Newtonsoft's JSON string quoting for the escaping, then removes the surrounding
			/// quotes so the caller can add its own.
			/// </summary>
			private static string EscapeJsonText(string value) {
				// Null is treated as "", so it gives an empty result instead of the literal null.
				var quoted = Newtonsoft.Json.JsonConvert.ToString(value ?? "");
				// For example, JsonConvert.ToString("a\"b") returns "a\"b" with its quotes, and
				// cutting the first and last character leaves a\"b.
				return quoted.Substring(1, quoted.Length - 2);
			}

			/// <summary>
			/// Used only for log output; the string it returns is never sent.
			/// </summary>
			private static string MaskSecrets(string parameter) {
				if (string.IsNullOrEmpty(parameter))
					return parameter;
				// Matches both key=value and "key":"value" forms, and stops at '&' or a quote. For
				// example, "&password=x1&TId=9" becomes "&password=***&TId=9", and
				// "\"accessToken\":\"t\"" becomes "\"accessToken\":\"***\"".
				return System.Text.RegularExpressions.Regex.Replace(parameter, "(password|accessToken)(=|\":\")[^&\"]*", "$1$2***");
			}
		}
	}
namespace WELRITEC.SweepCodeServiceV3 {
		/// <summary>
		/// Creates the client by full type name, so renaming or moving SweepCodeServiceV3 breaks
		/// this lookup without a compile error.
		/// </summary>
		public class SweepCodeServiceFactory {
			public static WELRITEC.SweepCodeServiceV3.ISweepCodeServiceV3 GetSweepCodeServiceV3() {
				// Assembly.CreateInstance returns null when no type with that name is found, so
				// the caller receives null, not an exception.
				return (WELRITEC.SweepCodeServiceV3.ISweepCodeServiceV3)System.Reflection.Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.SweepCodeServiceV3.SweepCodeServiceV3");
			}
		}
		/// <summary>
		/// The contract callers get from the factory, which omits GetEncSignInfoV3 and
		/// SetDecPackInfoV3; those two are reachable only through the concrete class.
		/// </summary>
		public interface ISweepCodeServiceV3 {
			void SetServiceUrl(string serviceUrl);
			WELRITEC.SweepCodeServiceV3.Model.QRCodeInfo GetQRCodeContent(string accessToken, string QRCodeType, out string lInfo, string sealBelong = "", string hashCodeSign = "", string messageSign = "", string signUserId = "", string certSn = "");
			WELRITEC.SweepCodeServiceV3.Model.IsScanedStatus GetQRCodeIsScaned(string TId, string QRCodeType, out string lInfo);
			WELRITEC.SweepCodeServiceV3.Model.QRCodeSignInfo getQRCodeSignInfo(string userName, string passoword, string accessToken, string TId, out string lInfo);
			WELRITEC.SweepCodeServiceV3.Model.AuthenticationStatus GetAuthenticationStatus(string userName, string passoword, string accessToken, string TId, out string lInfo);
			System.Collections.Generic.List<WELRITEC.SweepCodeServiceV3.Model.SignImage> GetSignaturePicListInfo(string userName, string password, string accessToken, out string lInfo, string signUserId = "");
			bool GetSignUserIdentityInfo(string userName, string passoword, string accessToken, string TId, out string signUserId, out string personName, out string lInfo);
		}
	}

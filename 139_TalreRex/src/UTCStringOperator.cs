/*
 * Static helpers for a desktop client. They split strings, check required parameters, read and
 * write files, and track a trial period. They also collect machine details (MAC, IP addresses, CPU
 * width), send HTTP requests and read version details from the registry. isReleaseVer runs the
 * trial logic: it finds the state file through GetRegPath, reads it with readFile and decrypts it,
 * advances a running total of elapsed milliseconds, and saves it with writefile, which encrypts.
 * The file stays hidden between calls and is made visible only while it is rewritten.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using System.Management;
using System.Net;
using PriveDor;
using Newtonsoft.Json;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Diagnostics;

namespace TalreRex
{
	class UTCStringOperator
	{

		///<summary>
		///字符串分割方法，参考String的Split方法，把最后分割的空字符串也算在内
		///</summary>
		///<returns>返回分割好的数组</returns>
		public static String[] split(String a, String b, bool e)
		{
			// When e is true, empty pieces are kept, so "a,,b" split on "," gives ["a","","b"];
			// when e is false it gives ["a","b"].
			StringSplitOptions f = StringSplitOptions.None;//判断是不是需要把空的内容过滤掉。
			if (!e)
			{
				f = StringSplitOptions.RemoveEmptyEntries;
			}
			return (a.Split(new String[] { b }, f));
		}

		/// <summary>  
		/// 验证参数是否为空  
		/// </summary>  
		/// <param name="msgs"></param>  
		/// <returns></returns>  
		public static bool isNoEmpty(params string[] msgs)
		{
			// The result is true only when every argument is non-null and non-empty; with no
			// arguments it stays true.
			bool flag = true;
			foreach (string msg in msgs)
			{
				if (msg == null || "".Equals(msg))
				{
					flag = false;
				}
			}
			return flag;
		}

		/// <summary>  
		/// 检查参数是否存在  
		/// </summary>  
		/// <param name="json"></param>  
		/// <param name="msgs"></param>  
		/// <returns></returns>  
		[Obsolete]
		public static bool checkParams(Newtonsoft.Json.Linq.JObject json, params string[] msgs)
		{
			bool flag = true;
			foreach (string msg in msgs)
			{
				Globals.logger.Info("json：" + json.ToString());
				Globals.logger.Info("参数名字为：" + msg);
				// Returns false at the first missing name; the JSON and the name are logged on
				// every pass, before the check.
				if (json.Property(msg) == null)
				{
					return false;
				}
			}

			return flag;
		}

		/// <summary>  
		/// 检查参数是否存在  
		/// </summary>  
		/// <param name="json"></param>  
		/// <param name="msgs"></param>  
		/// <returns></returns>  
		[Obsolete]
		public static bool checkParams(Newtonsoft.Json.Linq.JObject json, params object[] msgs)
		{
			bool flag = true;
			foreach (object msg in msgs)
			{
				Globals.logger.Info("json：" + json.ToString());
				Globals.logger.Info("参数名字为：" + msg);
				if (json.Property(msg.ToString()) == null)
				{
					return false;
				}
			}

			return flag;
		}

		/// <summary>  
		/// 检查参数是否存在  
		/// </summary>  
		/// <param name="pars"></param>  
		/// <param name="msgs"></param>  
		/// <returns></returns>  
		public static bool checkParams(Dictionary<string, object> pars, params string[] msgs)
		{
			bool flag = true;
			foreach (object msg in msgs)
			{
				Globals.logger.Info("json：" + pars.ToString());
				Globals.logger.Info("参数名字为：" + msg);
				// A key that is present but mapped to null counts as missing. An empty name list
				// returns true.
				if (!pars.ContainsKey(msg.ToString()) || pars[msg.ToString()] == null)
				{
					return false;
				}
			}
			return flag;
		}

		/// <summary>  
		/// 检查参数是否存在  
		/// </summary>  
		/// <param name="pars"></param>  
		/// <param name="msgs"></param>  
		/// <returns></returns>  
		public static bool checkParams(Dictionary<string, object> pars, params object[] msgs)
		{
			bool flag = true;
			foreach (object msg in msgs)
			{
				Globals.logger.Info("json：" + pars.ToString());
				Globals.logger.Info("参数名字为：" + msg);
				if (!pars.ContainsKey(msg.ToString()) || pars[msg.ToString()] == null)
				{
					return false;
				}
			}
			return flag;
		}

		/// <summary>  
		/// 获得当前时间  
		/// </summary>  
		/// <returns></returns>  
		public static int getCurrentTime()
		{
			// Milliseconds since system start; this is a signed int, so it wraps to negative after
			// about 24.9 days of uptime.
			return Environment.TickCount;
		}

		/// <summary>  
		/// 读取文件  
		/// </summary>  
		/// <param name="path"></param>  
		/// <returns></returns>  
		public static string readFile(string path)
		{
			using (FileStream fs = new FileStream(path, FileMode.Open))
			{
				// A single Read call fills the buffer, and the bytes are decoded with the system
				// default code page, the same encoding writefile uses.
				byte[] buffer = new byte[(int)fs.Length];
				fs.Read(buffer, 0, buffer.Length);
				return Encoding.Default.GetString(buffer);
			}
		}
		internal static string GetRegPath()
		{
			string path = string.Empty;
			RegistryKey rsg = null;
			try
			{
				// The key is opened with write access, which can throw without administrator
				// rights; the catch then falls back to the application's base directory.
				rsg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
				string regPath = "";
				if (rsg != null)
				{
					regPath = (string)rsg.GetValue("TalreRex", "");
					if (regPath.Contains("TalreRex"))
					{
						// A Run value such as "C:\App\TalreRex.exe" in quotes becomes "C:\App\",
						// and the state file name is appended to that. If the value lacks
						// "TalreRex", the whole value is used as the prefix.
						regPath = regPath.Replace("\"", "");
						regPath = regPath.Replace(@"TalreRex.exe", "");
					}
					path = regPath + "UTCEKACI.txt";
				}
			}
			catch (Exception er)
			{
				try
				{
					path = AppDomain.CurrentDomain.BaseDirectory + "UTCEKACI.txt";
				}
				catch
				{
					Console.WriteLine(er.ToString());
					path = "UTCEKACI.txt";
				}
			}
			return path;
		}
		/// <summary>
		/// 判断虚拟运行是否到时
		/// </summary>
		/// <returns></returns>
		public static string isReleaseVer()
		{
			// Returns "release" when devVer does not contain "yes". Otherwise it returns "true"
			// while trial time remains and "false" once the trial has ended.
			var type = UTCService.readEncProfile("verInfo", "devVer");
			FileInfo fi = null;
			try
			{
				if (type.Contains("yes"))
				{
					TrialVer trial = new TrialVer();
					var path = GetRegPath();
					// licTime is in days and becomes milliseconds, matching the Ticks/10000
					// timestamps below; 30 days gives 30*86,400,000 = 2,592,000,000.
					var totalTrialTicks = Convert.ToInt64(UTCService.readEncProfile("verInfo", "licTime")) * 24 * 60 * 60 * 1000;
					if (File.Exists(path))
					{
						fi = new FileInfo(path);
						if (Convert.ToInt32(fi.Length) > 0)
						{
							var result = readFile(path);
							byte[] k = null;
							result = UTCCrypt.UTCCrypt.RSADecrypt(result, k, "", false);
							try
							{
								trial = JsonConvert.DeserializeObject<TrialVer>(result);
							}
							catch (Exception ex)
							{
								Globals.logger.Error(ex.ToString());
								throw new Exception("客户端无法使用");
							}
							if (trial.LastTime == 0)
							{
								trial.LastTime = DateTime.Now.Ticks / (10 * 1000);
							}
							if ((trial.CurrentTime - trial.LastTime) >= 0)
							{
								// Eleven or more digits means at least 10,000,000,000 ms (about
								// 115 days) has accumulated; that is far past the accumulator's
								// expected range, so it restarts at zero.
								if (trial.AddUP.ToString().Length >= 11)
								{
									//如果运行时间过长 ，重设虚拟时间
									trial.AddUP = 0;
								}
								else
								{
									// The stored current time becomes the new last time and now
									// becomes current, so AddUP grows by the time between two
									// checks. For example, checks at 1,000 and 61,000 ms add
									// 60,000.
									var tmp = trial.CurrentTime;
									trial.LastTime = tmp;
									trial.CurrentTime = DateTime.Now.Ticks / (10 * 1000);
									trial.AddUP += (trial.CurrentTime - trial.LastTime);
									// A negative step means the clock now reads earlier than the
									// last saved check; the trial is ended at once and saved.
									if ((trial.CurrentTime - trial.LastTime) < 0)
									{
										trial.States = "outTimeline";
										fi.Attributes = FileAttributes.Normal;
										writefile(path, JsonConvert.SerializeObject(trial));
										return "false";
									}
								}
							}
							else
							{
								if ((trial.CurrentTime - trial.LastTime) < 0)
								{
									// Stored times already out of order end the trial by filling
									// the accumulator up to the full trial length.
									trial.AddUP = totalTrialTicks;
									trial.States = "outTimeline";
								}
								else
								{
									if ((trial.CurrentTime - trial.LastTime).ToString().Length >= 11)
									{
										//如果运行时间过长 ，重设虚拟时间
										trial.AddUP = 0;
									}
								}
							}
						}
						// The hidden attribute is cleared because opening a hidden file with
						// FileMode.Create fails on Windows.
						fi.Attributes = FileAttributes.Normal;
					}
					else
					{
						// With no state file, a new trial starts with nothing accumulated and both
						// timestamps set to now.
						trial.AddUP = 0;
						trial.LastTime = DateTime.Now.Ticks / (10 * 1000);
						trial.CurrentTime = DateTime.Now.Ticks / (10 * 1000);
					}
					var json = JsonConvert.SerializeObject(trial);
					writefile(path, json);
					// Refreshing fi makes sure the finally block hides the file, including one
					// just created.
					fi = new FileInfo(path);
					if (trial.States != null && trial.States.Equals("outTimeline"))
					{
						writefile(path, JsonConvert.SerializeObject(trial));
						return "false";
					}
					// With 2,592,000,000 ms allowed and AddUP at 100,000, this returns "true";
					// once AddUP reaches the limit, the trial is marked ended.
					if (totalTrialTicks > trial.AddUP)
					{
						writefile(path, JsonConvert.SerializeObject(trial));
						return "true";
					}
					else
					{
						trial.States = "outTimeline";
						writefile(path, JsonConvert.SerializeObject(trial));
						return "false";
					}
				}
				else
				{
					return "release";
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Runs on every exit path, so the state file is left hidden whether the check
				// passed, failed or threw.
				if (fi != null)
				{
					if (fi.Exists)
					{
						try
						{
							fi.Attributes = FileAttributes.Hidden;
						}
						catch (Exception ex)
						{
							Globals.logger.Error(ex.ToString());
						}
					}
				}
			}
		}

		public static void writefile(String filePath, string txt)
		{
			// The text is encrypted with the key stored in the resources before it is written.
			// FileMode.Create truncates any earlier content.
			txt = UTCCrypt.UTCCrypt.RSAEncrypt(txt, PriveDor.Properties.Resources.test1, false);
			FileMode fm = FileMode.Create;
			FileStream fs = new FileStream(filePath, fm);
			byte[] b = Encoding.Default.GetBytes(txt);//将字符串转换为字节数组
			fs.Write(b, 0, b.Length);
			fs.Flush();
			fs.Close();
		}
		/// <summary>
		/// 获取本机MAC地址
		/// </summary>
		public static string getMacAddr_Local()
		{
			string str = string.Empty;
			try
			{
				//获取网卡硬件地址
				ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
				foreach (ManagementObject mo in mc.GetInstances())
				{
					// The loop does not stop at the first match, so the MAC of the last IP-enabled
					// adapter wins, with colons turned into dashes.
					if (Convert.ToBoolean(mo["IPEnabled"]) == true)
					{
						str = mo["MacAddress"].ToString();
						str = str.Replace(':', '-');
					}

					mo.Dispose();
				}
				if (str == string.Empty)
				{
					return "unknown";
				}
				return str;
			}
			catch (Exception ex1)
			{
				Globals.logger.Error(ex1.ToString());
				return "unknown";
			}
		}


		/// <summary>
		/// 获取本机IPv4地址
		/// </summary>
		public static string GetClientLocalIPv4Address()
		{
			try
			{
				// Takes the first resolved address, which may be IPv6 despite the method's name;
				// "unknown" is returned when resolution fails.
				return System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList[0].ToString();
			}

			catch
			{
				return "unknown";
			}

		}

		public static List<string> GetClientLocalIPv4AddressList()
		{
			var str = new List<string>();
			try
			{
				foreach (var host in System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
				{
                    // Each address appears only once. If resolution fails, the list comes back
                    // empty or with the addresses gathered so far.
                    if (!str.Contains(host.ToString())){
                        str.Add(host.ToString());
                    }
				}
			}

			catch
			{
			}
			return str;

		}

		//通过联网获取客户端ip
		internal static string GetClientInternetIPAddress()
		{
			string result = "";
			try
			{
				WebClient client = new WebClient();
				ICredentials defaultCredentials = CredentialCache.DefaultCredentials;
				client.Credentials = defaultCredentials;
				//直接在地址中输入IP打开出来的HTML看看，找到自己IP附近的字符串，再截取出来  
				string url = "http://www.net.cn/static/customercare/yourip.asp";
				byte[] pageData = client.DownloadData(url);
				//获取html源码  
				string MarrequestHTML = System.Text.Encoding.Default.GetString(pageData);
				string start = "<h2>";
				string end = "</h2>";
				// The text between the first <h2> and </h2> of the page is taken as the public IP.
				// Only WebException is caught, and in that case "" is returned.
				result = GetStr(MarrequestHTML, start, end).Replace(start, "").Replace(end, "");
			}
			catch (WebException webEx)
			{
				Globals.logger.Error("联网获取IP出错：" + webEx.ToString());
				webEx.Message.ToString();
			}
			return result;
		}

		private static string GetStr(string Content, string start, string end)
		{
			int Start = Content.IndexOf(start);
			int End = Content.IndexOf(end);
			// The slice runs from the start tag through the end of the end tag: "x<h2>ab</h2>y"
			// gives Start 1 and End 7, length 7-1+5 = 11, so the result is "<h2>ab</h2>".
			return Content.Substring(Start, End - Start + end.Length);
		}

		public static string Detect3264()

		{
			string architecture = string.Empty;
			ConnectionOptions connoption = new ConnectionOptions();
			ManagementScope management = new ManagementScope(@"\\localhost", connoption);
			ObjectQuery objquery = new ObjectQuery("select AddressWidth from Win32_Processor");
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(management, objquery);
			foreach (ManagementObject o in searcher.Get())
			{
				// Each processor overwrites the value, so the last one's width ("32" or "64") is
				// returned; with no processors the result is empty.
				architecture = o["AddressWidth"].ToString();

			}
			return architecture;
		}
		public static String CreatePostHttpResponse(string url, string parameters, CookieCollection cookies)
		{
			// This sets the protocols for the whole process, not just this request, allowing TLS
			// 1.0 through 1.2.
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
			HttpWebRequest request = null;
			//HTTPS请求
			if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
			{
				request = WebRequest.Create(url) as HttpWebRequest;
			}
			else
			{
				request = WebRequest.Create(url) as HttpWebRequest;
			}
			request.Method = "POST";
			request.ContentType = "application/x-www-form-urlencoded";
			// The timeout is in milliseconds: 6,000,000 is 100 minutes.
			request.Timeout = 6000000;

			if (cookies != null)
			{
				request.CookieContainer = new CookieContainer();
				request.CookieContainer.Add(cookies);
			}
			//如果需要POST数据
			if (!(parameters == null))
			{
				// The body is sent as ASCII, so characters outside ASCII become '?'; callers must
				// URL-encode the form data first.
				byte[] data = ASCIIEncoding.ASCII.GetBytes(parameters.ToString());
				using (Stream stream = request.GetRequestStream())
				{
					stream.Write(data, 0, data.Length);
				}
			}
			HttpWebResponse response = (HttpWebResponse)request.GetResponse();
			string result = "";
			// Error statuses make GetResponse throw a WebException, so this method does not catch
			// them; other non-200 successes return "".
			if (response.StatusCode == HttpStatusCode.OK)
			{
				result = new StreamReader(response.GetResponseStream()).ReadToEnd();
			}
			response.Close();
			return result;

		}
		internal static string CreateGetHttpResponse(string url)
		{
			string str = string.Empty;
			using (WebClient client = new WebClient())
			{
				byte[] buffer = client.DownloadData(new Uri(url));
				// Unlike the POST helper, the body is always decoded as UTF-8.
				str = Encoding.UTF8.GetString(buffer);
			}
			return str;
		}

		/// <summary>
		/// 获得客户端版本信息
		/// </summary>
		/// <returns></returns>
		internal static string GetCliVer()
		{
			RegistryKey rsg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + PriveDor.Utils.UTChkUpdate.compname, true);
			string installPath = string.Empty;
			if (rsg != null)
			{
				installPath = (string)rsg.GetValue("InstallPath", "");
				string[] pathDic = installPath.Split('\\');
				// Only the last path segment is kept: "C:\Tools\Client" with Version "2.1" gives
				// "Client v2.1". A missing key gives "".
				string dir = pathDic[pathDic.Length - 1];
				string ver = (string)rsg.GetValue("Version", "");
				installPath = dir + " v" + ver;
			}
			return installPath;
		}
		/// <summary>
		/// 获得加密锁的驱动版本信息
		/// </summary>
		/// <returns></returns>
		internal static string getKeyDriverVer()
		{
			RegistryKey rsg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + PriveDor.Utils.UTChkUpdate.compname, true);
			string installPath = string.Empty;
			try
			{
				if (rsg != null)
				{
					installPath = (string)rsg.GetValue("InstallPath", "");
				}
			}
			catch (Exception ex)
			{
				Globals.logger.Error(ex.ToString());
				throw new Exception("注册表读取失败");
			}

			FileInfo fi = null;
			string filePath = string.Empty;
			// The tools folder is looked up under the registry install path; if the path is empty,
			// this becomes a rooted "\tools".
			installPath += Path.DirectorySeparatorChar + "tools";
			try
			{
				DirectoryInfo dir = new DirectoryInfo(installPath);
				foreach (FileInfo f in dir.GetFiles("*", SearchOption.TopDirectoryOnly))
				{
					// Every file whose name contains "3k" is checked, and the last one found is
					// used.
					if (f.Name.Contains("3k"))
					{
						fi = new FileInfo(f.FullName);
						filePath = f.FullName;
					}
				}
			}
			catch (Exception ex)
			{
				Globals.logger.Error(ex.ToString());
				throw new Exception("获取文件路径异常");
			}
			try
			{
				if (fi != null && fi.Exists)
				{

					FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(filePath);
					var fileDisc = myFileVersionInfo.FileName;             //文件说明
					var fileVer = myFileVersionInfo.FileVersion;       //文件版本 
					var fileProduct = myFileVersionInfo.ProductName;  //产品名称
					return "文件说明：" + fileDisc + "|文件版本：" + fileVer + "|产品名称：" + fileProduct;
				}
				else
				{
					// This exception is caught just below and rethrown as the generic
					// file-attribute error, after being logged.
					throw new Exception("文件不存在");
				}
			}
			catch (Exception ex)
			{
				Globals.logger.Error(ex.ToString());
				throw new Exception("获取文件属性异常");
			}
		}

	}

	/// <summary>
	/// Trial state saved in the encrypted state file. Times are milliseconds (Ticks/10000), AddUP
	/// is the total elapsed trial time, and States is "outTimeline" once the trial has ended.
	/// </summary>
	public class TrialVer
	{
		public long LastTime { get; set; }
		public long CurrentTime { get; set; }
		public long AddUP { get; set; }
		public string States { get; set; }
	}
    /// <summary>
    /// String fields that mirror the verInfo profile keys read by isReleaseVer, where licTime holds
    /// the trial length in days.
    /// </summary>
    public class VerInfo
    {
        public string devVer { get; set; }
        public string licTime { get; set;}
        public string verNum { get; set; }
    }
}

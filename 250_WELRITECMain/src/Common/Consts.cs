/*
 * Gathers application-wide identifiers, the start and quit command strings, and process-wide
 * mutable state such as the offline flag and membership service. The static constructor appends
 * the application id to the images folder to form the image path.
 */
using System;
using WELRITEC.BaseLibrary;
using WELRITEC.Membership;
using WELRITEC.Res;

namespace WELRITEC.Main.Common
{
	/// <summary>
	/// 常量类
	/// </summary>
	public class Consts
	{
		#region 系统启动参数定义
		
		public const string ApplicationId = "WELRITEC.Main";
		public const string BidMakerId = "WELRITEC.BidFileMaker";
		public const string DeliveryBidId = "WELRITEC.DeliveryBidFile";
		/// <summary>
		/// Image File Path
		/// </summary>
		public static readonly string ImageResourcePath = "";

		public static string MessageCenterName = "welritec_xxzhx";
        public static bool isOffLine = false;
		public static IMemberShip MembershipApp
		{
			get;set;
		}

		public const string START = "start";//start 模板启动   
		public const string QUIT = "quit"; //quit 系统退出

		#endregion
		
		#region 静态

		static Consts()
		{
			ImageResourcePath = System.IO.Path.Combine(Application.GetApplicationImagesPath(), ApplicationId);
		}
		private static LangHelper langHelper;
		/// <summary>
		/// Creates the helper for this application id on the first call and returns that same
		/// instance on every later call.
		/// </summary>
		public static LangHelper GetLangHelperInstance()
		{
			string language = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetLanguage();
			if (langHelper == null)
				langHelper = new LangHelper(ApplicationId);
			
			return langHelper;
		}

		#endregion
	}
}

/*
 * Plain data holder for one application's name, intro, local and release versions, update URL and
 * force-update flag. Each is a get/set property over a private string field, with no checks or
 * conversion.
 */
namespace NetUpgrade
{
	public class ApplicationInfo
	{
		#region 属性 Preperties

		private string applicationName;
		private string applicationIntro;
		private string applicationLocalVersion;
		private string applicationReleaseVersion;
		private string applicationUpdateUrl;
        /// <summary>
        /// This is a string rather than a bool, so readers must interpret its text themselves.
        /// </summary>
        private string isForceUpdate;
		public string ApplicationName
		{
			get { return applicationName; }
			set { applicationName = value; }
		}

        public string IsForceUpdate
        {
            get { return isForceUpdate; }
            set { isForceUpdate = value; }
        }


		public string ApplicationIntro
		{
			get { return applicationIntro; }
			set { applicationIntro = value; }
		}

		public string ApplicationLocalVersion
		{
			get { return applicationLocalVersion; }
			// The setter accepts any text, null included, and no version format is enforced.
			set { applicationLocalVersion = value; }
		}

		public string ApplicationReleaseVersion
		{
			get { return applicationReleaseVersion; }
			set { applicationReleaseVersion = value; }
		}

		public string ApplicationUpdateUrl
		{
			get { return applicationUpdateUrl; }
			set { applicationUpdateUrl = value; }
		}
		#endregion
	}
}

/*
 * Two button handlers drive a data context over an SQLite database file. The first runs a round
 * trip on one qualification type row: insert, rename, print every row to the console, then delete
 * it. The second reads project leaders from an XML file, numbers them in list order, and queues
 * one leader row per leader plus one attachment row per certificate entry that has a scan, then
 * saves everything with one SubmitChanges. A static helper loads form configuration from XML only
 * when the file exists.
 */
using Comm.Library.XML;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.Specimen;
using WELRITEC.QualificationModels.StructBaseModel;

using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;

namespace LinQManage
{
	public partial class Form1 : Form
	{
		public Form1()
		{
			InitializeComponent();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			using (TestContext c = new TestContext(new System.Data.SQLite.SQLiteConnection("Data Source = D:\\SVN\\BidManageV2\\DataManage\\DALManage\\bin\\Debug\\WELRITECBidLibrary.db")))
			{
				c.Log = Console.Out;
				TEqQualificationType d = new TEqQualificationType
				{
					PID = "1",
					TypeCode="EQ_1"
				};
				c.TEqQualificationType.InsertOnSubmit(d);
				c.SubmitChanges();
				// First throws InvalidOperationException if no row has this ID, so the rename
				// below only runs against a row the lookup found.
				TEqQualificationType _first = c.TEqQualificationType.Where(item=>item.ID ==d.ID).First();
				_first.TypeCode += "New";
				// The context tracks _first, so this second SubmitChanges sends only the TypeCode
				// edit as an update.
				c.SubmitChanges();

				List<TEqQualificationType> lst = c.TEqQualificationType.ToList();
				foreach (TEqQualificationType item in lst)
				{
					Console.WriteLine("{0},{1}", item.ID, item.TypeCode);
				}

				// The delete is only queued here and is applied by the next SubmitChanges,
				// removing the test row before the context is disposed.
				c.TEqQualificationType.DeleteOnSubmit(_first);
				c.SubmitChanges();
			}

		}

		private void button2_Click(object sender, EventArgs e)
		{
			using (TestContext c = new TestContext(new System.Data.SQLite.SQLiteConnection("Data Source = D:\\SVN\\BidManageV2\\DataManage\\DALManage\\bin\\Debug\\WELRITECBidLibrary.db")))
			{
				// The whole table is loaded with ToList before filtering, and Find yields null
				// when no TypeCode contains "Buss".
				TDiCEQcOde leaderType = c.TDiCEQcOde.ToList().Find(t => t.TypeCode.Contains("Buss"));

				string path = @"D:\guoxinfile\PriroTorService\ProjectLeader\ProjectLeader.xml";
				List<ProjectLeader> leaders = XmlSerializerHelper.DeserializerFromFile<List<ProjectLeader>>(path, "ProjectLeaders");
				if (leaders != null)
				{
					// IndexOf returns the first matching position, so for three distinct leader
					// objects SortNo becomes 1, 2 and 3.
					leaders.ForEach(leader => leader.SortNo = leaders.IndexOf(leader) + 1);
				}

				// A null result from the XML helper falls back to an empty list, so the loop is
				// skipped and SubmitChanges has nothing queued.
				foreach (ProjectLeader item in leaders ?? new List<ProjectLeader>())
				{
					// A null experience field becomes 0, while text that is not a whole number
					// makes int.Parse throw FormatException.
					WelritecEqProjectLeader p = new WelritecEqProjectLeader
					{
						CompanyName = item.CompanyName,
						LeaderName = item.LeaderName,
						IDNumber = item.IDNumber,
						Age = item.Age,
						JobTitle = item.JobTitle,
						ProfessionalTitle = item.ProfessionalTitle,
						WorkExperience = item.WorkExperience == null ? 0 : int.Parse(item.WorkExperience),
						CurrentMajorExperience = item.CurrentMajorExperience == null ? 0 : int.Parse(item.CurrentMajorExperience),
						GraduateSchool = item.GraduateSchool,
						GraduateMajor = item.GraduateMajor,
						Education = item.Education,
						CreateDate = DateTime.Now,
						UpdateDate = DateTime.Now,
					};
					c.WelritecEqProjectLeader.InsertOnSubmit(p);
					if (item.ProjectLeaderList != null)
					{
						foreach (var single in item.ProjectLeaderList)
						{
							// Entries without any scan are skipped; for the rest, only the first
							// scan's DownloadUrl is stored.
							if (single.ScanCertificate == null || !single.ScanCertificate.Any())
							{
								continue;
							}
							TEQAttachment t = new TEQAttachment
							{
								DownloadUrl = single.ScanCertificate[0].DownloadUrl
							};


							c.TEQAttachment.InsertOnSubmit(t);
						}
					}
				}


				// Every queued leader and attachment insert is sent in this single call.
				c.SubmitChanges();
			}
		}
		/// <summary>
		/// 获取资质预审文件配置信息类
		/// </summary>
		/// <param name="path">路径</param>
		/// <returns></returns>
		public static FormInfos GetQualificationFormInfos(string path)
		{
			// Stays null when the file is missing; otherwise it holds whatever the helper reads
			// under the root name "formInfos".
			FormInfos formInfos = null;
			if (System.IO.File.Exists(path))
			{
				formInfos = XmlSerializerHelper.DeserializerFromFile<FormInfos>(path, "formInfos");
			}
			return formInfos;
		}
	}
}

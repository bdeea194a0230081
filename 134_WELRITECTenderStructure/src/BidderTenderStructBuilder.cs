/*
 * Builds a bidder's list of Word files from a source tender structure. It walks the business
 * (chapter type "01"), technology ("02") and price ("03") chapters. Each chapter marked for
 * response that has a file on disk is copied to the buffer folder, stamped with its title and
 * bookmarks through AsposeWordEx, and added to that section's list. MergeFileList then bookmarks
 * the first file of each non-empty section with the section name. It joins the three lists into
 * fileList in business, technology, price order, so it must run after the three Set methods have
 * filled those lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WELRITEC.BaseLibrary;
using WELRITEC.TenderStructure.Enums;
using WELRITEC.TenderStructure.Model;
using Comm.Library;
using WELRITEC.TenderStructure.Common;
using WELRITEC.BaseModel;

namespace WELRITEC.TenderStructure
{
	public class BidderTenderStructBuilder : TenderStructBuilder
	{
		/// <summary>
		/// 设置商务标章节集合
		/// </summary>
		public override void SetBusinessChapterList()
		{
			//商务标
			//商务章节
			ChapterItem businessChapter = this._sourceTenderStructList.ChapterItems.Find(x => x.ChapterType == (1).ToString("00"));
			// If no chapter has type "01", Find returns null and the foreach below throws inside
			// this try; the catch only logs it, so businessFileList gets no entries.
			try
			{
				int count = 1;
				foreach (ChapterItem item in businessChapter.SubItemList)
				{
					// Skipping items with no RelChapterType also keeps the ToLower calls below
					// from running on null.
					if (string.IsNullOrEmpty(item.RelChapterType))
					{
						continue;
					}
					// The match is case-insensitive against the enum member's name.
					if (item.RelChapterType.ToLower() == Enum.GetName(typeof(ChapterTypesEnum), ChapterTypesEnum.EnterpriseQualification).ToLower())  //企业资质
					{
						// For qualification groups, the response flag is read on the group only.
						// Each sub item is then taken whenever it has a file path.
						if (item.IsNeedResponse != "Y")
						{
							continue;
						}
						foreach (ChapterItem subitem in item.SubItemList)
						{
							if (!string.IsNullOrEmpty(subitem.FilePath))
							{
								//声明复制后的文件路径
								string tenderFileAbsolutePath = Path.Combine(Consts.EditPath, subitem.FilePath);   //投标文件全路径
								string newFileAbsolutePath = string.Empty;                       //变长后文件路径变量
								// Only these listed types and prefixes keep a bookmark named after
								// their title. Other qualification sub items are processed with
								// isAddBookmark false, so no bookmark is left in them after
								// DeleteAllBookmarks.
								if (subitem.RelChapterType != null && (subitem.RelChapterType == "EQ_BidderBasicInfo"
									|| subitem.RelChapterType == "EQ_FinancialReport"
									|| subitem.RelChapterType.StartsWith("EQ_Construction")
									|| subitem.RelChapterType.StartsWith("EQ_Procurement")
									|| subitem.RelChapterType.StartsWith("EQ_Supervision")
									|| subitem.RelChapterType.StartsWith("EQ_Production")
									|| subitem.RelChapterType.StartsWith("EQ_SurveyDesign")
									))
								{
									newFileAbsolutePath = this.AddFileAndProcess(_bufferPath, tenderFileAbsolutePath, subitem.Title); //处理'企业基本情况表'文件
								}
								else
								{
									newFileAbsolutePath = this.AddFileAndProcess(_bufferPath, tenderFileAbsolutePath, subitem.Title, false);
								}

								// AddFileAndProcess returns an empty string when the source is
								// missing or processing fails. File.Exists on that is false, so
								// such chapters are dropped silently.
								if (File.Exists(newFileAbsolutePath))
								{
									string strError = string.Empty;
									businessFileList.Add(newFileAbsolutePath);
								}
								count++;
							}
						}
					}
					else if (item.RelChapterType.ToLower() == Enum.GetName(typeof(ChapterTypesEnum), ChapterTypesEnum.EnterpriseQualification_honor).ToLower())  //企业荣誉
					{
						if (item.IsNeedResponse != "Y")
						{
							continue;
						}
						foreach (ChapterItem subitem in item.SubItemList)
						{
							if (!string.IsNullOrEmpty(subitem.FilePath))
							{
								//声明复制后的文件路径
								string tenderFileAbsolutePath = Path.Combine(Consts.EditPath, subitem.FilePath);   //投标文件全路径
								string newFileAbsolutePath = string.Empty;                       //变长后文件路径变量

								// Honor sub items are always processed without a title bookmark.
								newFileAbsolutePath = this.AddFileAndProcess(_bufferPath, tenderFileAbsolutePath, subitem.Title, false);

								if (File.Exists(newFileAbsolutePath))
								{
									string strError = string.Empty;
									businessFileList.Add(newFileAbsolutePath);
								}
								count++;
							}
						}
					}
					else
					{
						if (item.IsNeedResponse == "Y" && !string.IsNullOrEmpty(item.FilePath))
						{
							//声明复制后的文件路径
							string tenderFileAbsolutePath = Path.Combine(Consts.EditPath, item.FilePath);   //投标文件全路径
							string newFileAbsolutePath = this.AddFileAndProcess(_bufferPath, tenderFileAbsolutePath, item.Title);
							if (File.Exists(newFileAbsolutePath))
							{
								businessFileList.Add(newFileAbsolutePath);
							}


							// Directly after the bid cover, the template table-of-contents
							// document is appended. It goes in as is from the template folder, not
							// copied to the buffer, so it sits second in the merged order when the
							// cover exists.
							if (item.RelChapterType.ToLower() == Enum.GetName(typeof(ChapterTypesEnum), ChapterTypesEnum.BidCover).ToLower())
							{
								string tempPath = Path.Combine(Consts.TenderStructTemplatePath, "目录.docx");
								if (File.Exists(tempPath))
								{
									businessFileList.Add(tempPath);
								}
							}

							count++;
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(ex.Message);
			}
		}



		/// <summary>
		/// 设置技术标章节集合及生成计算方法
		/// </summary>
		public override void SetTechnologyChapterList()
		{
			//技术标
			try
			{
				ChapterItem technologyChapter = this._sourceTenderStructList.ChapterItems.Find(x => x.ChapterType == (2).ToString("00"));
				// The inner catch logs errors from the chapter loop, including a null result from
				// Find. The outer one wraps only the Find call itself.
				try
				{
					int count = 1;
					foreach (ChapterItem item in technologyChapter.SubItemList)
					{
						if (string.IsNullOrEmpty(item.RelChapterType))
						{
							continue;
						}
						if (item.RelChapterType.ToLower() == Enum.GetName(typeof(ChapterTypesEnum), ChapterTypesEnum.EnterpriseQualification_technology).ToLower())  //企业资质
						{
							foreach (ChapterItem subitem in item.SubItemList)
							{
								// Unlike the business section, here the response flag is checked
								// on each sub item, not on the group.
								if (subitem.IsNeedResponse != "Y")
								{
									continue;
								}
								if (!string.IsNullOrEmpty(subitem.FilePath))
								{
									//声明复制后的文件路径
									string tenderFileAbsolutePath = Path.Combine(Consts.EditPath, subitem.FilePath);   //投标文件全路径
									string newFileAbsolutePath = string.Empty;                       //变长后文件路径变量


									newFileAbsolutePath = this.AddFileAndProcess(_bufferPath, tenderFileAbsolutePath, subitem.Title);

									if (File.Exists(newFileAbsolutePath))
									{
										string strError = string.Empty;
										technologyFileList.Add(newFileAbsolutePath);
									}
									count++;
								}
							}
						}
						else
						{
							if (item.IsNeedResponse != "Y")
							{
								continue;
							}
							if (item.IsNeedResponse == "Y" && !string.IsNullOrEmpty(item.FilePath))
							{
								//声明复制后的文件路径
								string tenderFileAbsolutePath = Path.Combine(Consts.EditPath, item.FilePath);   //投标文件全路径
								string newFileAbsolutePath = this.AddFileAndProcess(_bufferPath, tenderFileAbsolutePath, item.Title);

								if (File.Exists(newFileAbsolutePath))
								{
									technologyFileList.Add(newFileAbsolutePath);
								}
								count++;
							}
						}
					}
				}
				catch (Exception ex)
				{
					LogHelper.WriteLog(ex.Message);
				}
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(ex.Message);
			}
		}


		/// <summary>
		/// 设置价格标章节集合
		/// </summary>
		public override void SetPriceChapterList()
		{
			//价格标
			//价格标章节
			int count = 1;
			// This method has no try block. A missing "03" chapter, or a null SubItemList, raises
			// an exception to the caller instead of being logged.
			ChapterItem priceChapter = this._sourceTenderStructList.ChapterItems.Find(x => x.ChapterType == (3).ToString("00"));
			foreach (ChapterItem item in priceChapter.SubItemList)
			{
				// Price items are not filtered by RelChapterType, so every responded item with a
				// file is included.
				if (item.IsNeedResponse != "Y")
				{
					continue;
				}
				if (item.IsNeedResponse == "Y" && !string.IsNullOrEmpty(item.FilePath))
				{
					//声明复制后的文件路径
					string tenderFileAbsolutePath = Path.Combine(Consts.EditPath, item.FilePath);   //投标文件全路径
					string newFileAbsolutePath = this.AddFileAndProcess(_bufferPath, tenderFileAbsolutePath, item.Title);

					if (File.Exists(newFileAbsolutePath))
					{
						priceFileList.Add(newFileAbsolutePath);
					}
					count++;
				}
			}
		}



		/// <summary>
		/// 合并文件路径集合
		/// </summary>
		public override void MergeFileList()
		{
			try
			{
				// The list is rebuilt on every call, so calling twice does not duplicate entries.
				fileList = new List<string>();

				string tempImag = string.Empty;
				if (businessFileList != null && businessFileList.Count > 0)
				{
					// Only index 0 is touched. The first file of each section gets an extra
					// bookmark named after the section, on top of any title bookmark.
					for (int i = 0; i < businessFileList.Count; i++)
					{
						if (i == 0)
						{
							AsposeWordEx.AddBookmark(businessFileList[0], "商务标", ref tempImag);
						}
					}
					fileList.AddRange(businessFileList);
				}

				if (technologyFileList != null && technologyFileList.Count > 0)
				{
					for (int i = 0; i < technologyFileList.Count; i++)
					{
						if (i == 0)
						{
							AsposeWordEx.AddBookmark(technologyFileList[0], "技术标", ref tempImag);
						}
					}
					fileList.AddRange(technologyFileList);
				}

				if (priceFileList != null && priceFileList.Count > 0)
				{
					for (int i = 0; i < priceFileList.Count; i++)
					{
						if (i == 0)
						{
							AsposeWordEx.AddBookmark(priceFileList[0], "价格标", ref tempImag);
						}
					}
					fileList.AddRange(priceFileList);
				}
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(ex.Message);
			}
		}

		/// <summary>
		/// 添加文件列表
		/// </summary>
		/// <param name="bufferFilePath">暂存文件路径(绝对路径)</param>
		/// <param name="filePath">文件绝对路径</param>
		/// <returns>处理过后的新的文件绝对路径</returns>
		private string AddFileAndProcess(string bufferFilePath, string filePath, string bkName, bool isAddBookmark = true)
		{
			try
			{
				//判断文件是否存在
				if (!File.Exists(filePath))
				{
					// The empty return is the signal callers use to skip the chapter.
					return string.Empty;
				}

				// The buffer file name carries a hash of the full source path, so two sources with
				// the same name in different folders land on different buffer paths.
				string targetFilePath = Path.Combine(bufferFilePath, Path.GetFileNameWithoutExtension(filePath) + "_" + ((uint)Path.GetFullPath(filePath).ToLowerInvariant().GetHashCode()).ToString("X8") + Path.GetExtension(filePath));
				// Overwriting means a rerun replaces the earlier buffered copy rather than
				// failing.
				File.Copy(filePath, targetFilePath, true);             //将原文件替换到缓存目录下
				string tempImag = string.Empty;
				if (File.Exists(targetFilePath))
				{
					// The order matters here. The "title" bookmark is filled with the chapter
					// title before all bookmarks are removed. Afterwards the copy holds at most
					// the single bookmark re-added below.
					AsposeWordEx.SetBlankBKColor(targetFilePath);
					AsposeWordEx.SetBookmarkValue(targetFilePath, "title", bkName, ref tempImag); //设置当前文件书签
					AsposeWordEx.DeleteAllBookmarks(targetFilePath, ref tempImag);                //删除文件中所有的书签 
					if (isAddBookmark)
					{
						AsposeWordEx.AddBookmark(targetFilePath, bkName, ref tempImag);              //以当前的文件名作书签
					}
				}

				return targetFilePath;
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(ex.Message);
				// Any failure in copying or editing is logged and turned into an empty path, the
				// same result as a missing source.
				return string.Empty;
			}
		}

		/// <summary>
		/// 合并文件到同一文件中
		/// </summary>
		public override void MergeFile()
		{
		}
	}
}

/*
 * Runs one round of a multi-round bid quotation: it loads the saved quote (or a template), builds
 * input rows for it, keeps a folder of PDF attachments, produces a quote summary PDF, and zips and
 * uploads everything before a server confirmation. The Load handler fills bidPriceItem, calls
 * AutoCreateControl and LoadAttFile, and then records strOldValue. GetControlValue copies the
 * input controls back into bidPriceItem, and the save, PDF, signing and upload steps all read that
 * shared object. Signing must come before uploading. Upload needs BidPrice.pdf and BidPrice.xml to
 * exist, and it compares the current GetValueStr fingerprint with the one stored after signing.
 * Worker threads do the slow steps and reach every control through Invoke.
 */
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.AsposeHelper;
using Comm.Library.FileTransfer;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.GlobalTimer;
using WELRITEC.SecondBidPrice.Common;
using WELRITEC.SecondBidPrice.Controls;
using WELRITEC.SecondBidPrice.Model;
using WELRITEC.SecondBidPrice.Properties;
using WELRITEC.SecondBidPriceService.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.SecondBidPrice.View
{
    /// <summary>
    /// 二次报价
    /// </summary>
    public partial class FrmSecondBidPrice : Form
    {
        #region 对外效果

        /// <summary>
        /// 保存修改的值事件
        /// </summary>
        public event BackUpEvent EventEditPrice;

        /// <summary>
        /// Takes no arguments. pictureBox1_Click raises it after trying to save the current quote
        /// to BidPrice.xml.
        /// </summary>
        public delegate void BackUpEvent();

        #endregion

        /// <summary>
        /// 窗口控制类
        /// </summary>
        FrmControl frmcontrol = new FrmControl();

        /// <summary>
        /// 二次报价信息
        /// </summary>
        SecondBidPriceItem secondBidPriceItem = null;

        /// <summary>
        /// 附件集
        /// </summary>
        List<BidFileIndexItem> listFileItem = new List<BidFileIndexItem>();

        /// <summary>
        /// 报价内容
        /// </summary>
        BidPriceItem bidPriceItem = null;

        /// <summary>
        /// 记录之前的报价
        /// </summary>
        string strOldValue = "";

        /// <summary>
        /// 记录之后的报价
        /// </summary>
        string strNewValue = "";

        /// <summary>
        /// 动态控件高度
        /// </summary>
        int bdHeight = 0;

        /// <summary>
        /// 构造初始化
        /// </summary>
        /// <param name="item">二次报价对象</param>
        public FrmSecondBidPrice(SecondBidPriceItem item)
        {
            // The item is only stored here. Reading files and building controls waits for the Load
            // event, and with a null item the form stays empty.
            InitializeComponent();
            //记录当前二次报价对象
            this.secondBidPriceItem = item;
        }

        /// <summary>
        /// 动态生成页面控件
        /// </summary>
        private void AutoCreateControl()
        {
            //获取可以输入的限制数量
            int MaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            // Without an item nothing is built, and bdHeight stays 0 for the Resize handler.
            if (secondBidPriceItem != null)
            {
                //开始点
                int X = 175;
                // X is the left edge of the input column, and every caption label is placed 175
                // pixels to its left. Y starts at 30 and moves down 41 pixels per text-box row (21
                // for the box plus a 20 gap) or 143 per amount control.
                int Y = 30;
                //判断是否有数据
                if (bidPriceItem != null)
                {
                    //判断是否存在价格数据 存在的话插入 不存在则不插入
                    if (bidPriceItem.Price != null)
                    {
                        // Input controls are named after the item Id, and GetControlValue finds
                        // them again by that name with Controls.Find. An item with no Id gets one
                        // here so the lookup can work.
                        if (string.IsNullOrEmpty(bidPriceItem.Price.Id))
                        {
                            // The "N" format gives 32 hex digits without hyphens, which can be
                            // used as a control name.
                            bidPriceItem.Price.Id = Guid.NewGuid().ToString("N");
                        }
                        //判断：存在币种时，百分比或非人民币显示文本框，人民币显示金额控件
                        if (bidPriceItem.Price.CurrencyCode != null)
                        {
                            //判断是否为百分比
                            if (bidPriceItem.Price.Unit != null && !string.IsNullOrEmpty(bidPriceItem.Price.Unit.Value) && bidPriceItem.Price.Unit.Value.Contains("%"))
                            {
                                // Any unit containing "%" takes this branch whatever the currency,
                                // and the value is typed into a plain numeric text box.
                                TextBox txt = new TextBox();
                                // The same key filter is attached to every price text box. It also
                                // enforces the decimal limits for 万元 and 元 units.
                                txt.KeyPress += new KeyPressEventHandler(NumberDotTextbox_KeyPress);
                                txt.Name = bidPriceItem.Price.Id;
                                txt.Size = new Size(200, 21);
                                txt.Location = new Point(X, Y);
                                Label lable = new Label();
                                lable.AutoSize = false;
                                lable.AutoEllipsis = true;
                                lable.Text = bidPriceItem.Price.Name.Value;
                                lable.Font = new Font("Microsoft YaHei", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                                lable.Size = new Size(170, 40);
                                // The 170x40 label sits 10 pixels above the row and ends 5 pixels
                                // before the box, at X-5. Right-middle alignment lines its text up
                                // with the 21-pixel-high box.
                                lable.Location = new Point(X - 175, Y - 10);
                                lable.TextAlign = ContentAlignment.MiddleRight;
                                if (!string.IsNullOrEmpty(bidPriceItem.Price.Unit.Value))
                                {
                                    Label lbUnit = new Label();
                                    lbUnit.Text = bidPriceItem.Price.Unit.Value;
                                    lbUnit.Font = new Font("Microsoft YaHei", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                                    // Puts the unit just past the 200-pixel box, at X+203.
                                    lbUnit.Location = new Point(X + 3 + txt.Size.Width, Y);
                                    lbUnit.TextAlign = ContentAlignment.MiddleLeft;
                                    this.panelControl.Controls.Add(lbUnit);
                                }
                                // Example: the first row sits at Y=30 and the next row starts at
                                // 71.
                                Y = Y + 21 + 20;
                                this.panelControl.Controls.Add(txt);
                                this.panelControl.Controls.Add(lable);
                                if (bidPriceItem.Price.Value != null)
                                {
                                    // A blank stored value leaves the box empty, so the user
                                    // starts with no price.
                                    if (!string.IsNullOrEmpty(bidPriceItem.Price.Value.Value.Trim()))
                                    {
                                        txt.Text = bidPriceItem.Price.Value.Value;
                                    }
                                }
                            }
                            else
                            {
                                // Only the exact code "CNY" gets the amount control from
                                // CreatePiceControl. Every other currency is typed as a plain
                                // number.
                                if (bidPriceItem.Price.CurrencyCode.Value != "CNY")
                                {
                                    TextBox txt = new TextBox();
                                    txt.KeyPress += new KeyPressEventHandler(NumberDotTextbox_KeyPress);
                                    txt.Name = bidPriceItem.Price.Id;
                                    txt.Size = new Size(200, 21);
                                    txt.Location = new Point(X, Y);
                                    Label lable = new Label();
                                    lable.AutoSize = false;
                                    lable.AutoEllipsis = true;
                                    lable.Text = bidPriceItem.Price.Name.Value;
                                    lable.Font = new Font("Microsoft YaHei", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                                    lable.Size = new Size(170, 40);
                                    lable.Location = new Point(X - 175, Y - 10);
                                    lable.TextAlign = ContentAlignment.MiddleRight;
                                    //增加单位与币种显示
                                    if (!string.IsNullOrEmpty(bidPriceItem.Price.Unit.Value))
                                    {
                                        Label lbUnit = new Label();
                                        // Shows the unit followed by the currency name in
                                        // parentheses.
                                        lbUnit.Text = bidPriceItem.Price.Unit.Value + "(" + bidPriceItem.Price.CurrencyName.Value + ")";
                                        lbUnit.Font = new Font("Microsoft YaHei", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                                        lbUnit.Location = new Point(X + 3 + txt.Size.Width, Y);
                                        lbUnit.TextAlign = ContentAlignment.MiddleLeft;
                                        this.panelControl.Controls.Add(lbUnit);
                                    }
                                    Y = Y + 21 + 20;
                                    this.panelControl.Controls.Add(txt);
                                    this.panelControl.Controls.Add(lable);

                                    if (bidPriceItem.Price.Value != null)
                                    {
                                        if (!string.IsNullOrEmpty(bidPriceItem.Price.Value.Value.Trim()))
                                        {
                                            // The stored Value is in 元 and is shown divided by
                                            // 10000 when the unit contains 万元. For example,
                                            // "1250000" is shown as "125". GetControlValue
                                            // multiplies by 10000 again on the way back.
                                            if (bidPriceItem.Price.Unit != null && !string.IsNullOrEmpty(bidPriceItem.Price.Unit.Value) && bidPriceItem.Price.Unit.Value.Contains("万元"))
                                            {
                                                double dTemp = 0;
                                                // If the stored text does not parse, dTemp stays 0
                                                // and the box shows "0".
                                                double.TryParse(bidPriceItem.Price.Value.Value, out dTemp);
                                                txt.Text = (dTemp / 10000).ToString();
                                            }
                                            else if (bidPriceItem.Price.Unit != null && !string.IsNullOrEmpty(bidPriceItem.Price.Unit.Value) && bidPriceItem.Price.Unit.Value.Contains("元"))
                                            {
                                                // A plain 元 unit is shown as stored. Units that
                                                // contain neither 万元 nor 元 leave the box empty even
                                                // when a value exists.
                                                txt.Text = bidPriceItem.Price.Value.Value;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // X and Y are passed by ref so the rows for other items
                                    // continue below the taller amount control.
                                    CreatePiceControl(ref X, ref Y);
                                }
                            }
                        }
                    }
                    //判断是否存在其他项
                    foreach (OtherItem other in bidPriceItem.ListOtherItem)
                    {
                        // Other items follow the same rule: each needs an Id because its text box
                        // is found again by name.
                        if (string.IsNullOrEmpty(other.Id))
                        {
                            other.Id = Guid.NewGuid().ToString("N");
                        }
                        TextBox txt = new TextBox();
                        txt.Name = other.Id;
                        txt.Size = new Size(200, 21);
                        txt.Location = new Point(X, Y);
                        // These free-text items have no numeric key filter. Their length is capped
                        // by the configured maximum instead.
                        txt.MaxLength = MaxLength;
                        Label lable = new Label();
                        lable.AutoSize = false;
                        lable.AutoEllipsis = true;
                        lable.Text = other.Name.Value;
                        lable.Font = new Font("Microsoft YaHei", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                        lable.Size = new Size(170, 40);
                        lable.Location = new Point(X - 175, Y - 10);
                        lable.TextAlign = ContentAlignment.MiddleRight;
                        // A red hint with the character limit is placed right after the box, at
                        // X+200. Its name text is set and then overwritten by the limit message.
                        Label tiplable = new Label();
                        tiplable.AutoSize = false;
                        tiplable.AutoEllipsis = true;
                        tiplable.Text = other.Name.Value;
                        tiplable.Font = new Font("Microsoft YaHei", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                        tiplable.Size = new Size(170, 40);
                        tiplable.Location = new Point(X + txt.Width, Y - 10);
                        tiplable.TextAlign = ContentAlignment.MiddleRight;
                        tiplable.Text = "(最多输入" + MaxLength + "个字符)";
                        tiplable.ForeColor = Color.Red;
                        this.panelControl.Controls.Add(tiplable);
                        Y = Y + 21 + 20;
                        this.panelControl.Controls.Add(txt);
                        this.panelControl.Controls.Add(lable);
                        if (other.Value != null)
                        {
                            if (!string.IsNullOrEmpty(other.Value.Value.Trim()))
                            {
                                txt.Text = other.Value.Value;
                            }
                        }
                    }
                    // bdHeight keeps the bottom of the generated rows for
                    // FrmSecondBidPrice_Resize.
                    bdHeight = Y;
                    // Example: with panelAttMain 257 pixels high and Y=71, 186 is more than 175,
                    // so panelContent grows from 328 to 399. Otherwise its height is capped at the
                    // form height minus 175.
                    if (panelAttMain.Height - Y > 175)
                    {
                        //调整报价内容高度
                        panelContent.Height = panelContent.Height + Y;
                    }
                    else
                    {
                        panelContent.Height = this.Height - 175;
                    }
                }
            }
        }

        /// <summary>
        /// 创建价格控件
        /// </summary>
        public void CreatePiceControl(ref int X, ref int Y)
        {
            // Needs bidPriceItem.Price to be set and is only reached for CNY prices. The control's
            // name is the price Id so GetControlValue can find it again.
            UCAmountUppercaseT txt = new UCAmountUppercaseT();
            txt.Name = bidPriceItem.Price.Id;
            txt.IsShowTitle = false;
            // Sets the amount control to the CNY money type.
            txt.Moneytype = WELRITEC.SecondBidPrice.Controls.MoneytypeEnum.Moneytype.CNY;
            txt.Location = new Point(X, Y);
            this.panelControl.Controls.Add(txt);
            Label tiplable = new Label();
            tiplable.AutoSize = false;
            tiplable.AutoEllipsis = true;
            tiplable.Text = bidPriceItem.Price.Name.Value;
            tiplable.Font = new Font("Microsoft YaHei", 14, FontStyle.Regular, GraphicsUnit.Pixel);
            // This caption is 21 pixels high and sits on the control's own Y, unlike the 40-pixel
            // labels used for text-box rows.
            tiplable.Size = new Size(170, 21);
            tiplable.Location = new Point(X - 175, Y);
            tiplable.TextAlign = ContentAlignment.MiddleRight;
            // The amount control takes 123 pixels plus a 20-pixel gap, so the next row starts 143
            // pixels lower.
            Y = Y + 123 + 20;
            this.panelControl.Controls.Add(tiplable);
            if (bidPriceItem.Price.Value != null)
            {
                if (!string.IsNullOrEmpty(bidPriceItem.Price.Value.Value.Trim()))
                {
                    // The stored value goes into MoneyXX unchanged. Unlike the text-box path, it
                    // is not divided for 万元 units here.
                    txt.MoneyXX = decimal.Parse(bidPriceItem.Price.Value.Value);
                }
            }
        }

        /// <summary>
        /// 输入限制
        /// </summary>
        public void NumberDotTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is backspace. Anything other than digits, a dot or backspace is
            // rejected.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            else if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
            {
                // Only one dot is allowed in the text.
                e.Handled = true;
            }
            else if (e.KeyChar == '.' && ((TextBox)sender).Text == "")
            {
                // A dot cannot be the first character.
                e.Handled = true;
            }
            //是0则不能输入数字
            else if (e.KeyChar != '.' && e.KeyChar != 8 && ((TextBox)sender).Text == "0")
            {
                // When the text is exactly "0", only a dot or backspace is accepted. This blocks
                // "05" but still allows "0.5".
                e.Handled = true;
            }
            else
            {
                // The decimal limit depends on the price unit only, because this handler is
                // attached only to the price text box.
                if (bidPriceItem != null)
                {
                    if (bidPriceItem.Price != null)
                    {
                        //判断是否包含万元万元的话 输入是精确到元 两位小数
                        if (bidPriceItem.Price.Unit != null && !string.IsNullOrEmpty(bidPriceItem.Price.Unit.Value) && bidPriceItem.Price.Unit.Value.Contains("万元"))
                        {
                            // The number of digits after the dot is Length-1-IndexOf('.').
                            // Example: "1.123456" gives 8-1-1=6, which is more than 5, so a
                            // seventh decimal is refused. The check applies only while the caret
                            // is after the dot, so the integer part can still grow, and backspace
                            // always passes.
                            if ((((TextBox)sender).Text.Length - 1 - ((TextBox)sender).Text.IndexOf('.')) > 5 && ((TextBox)sender).Text.IndexOf('.') > -1 && e.KeyChar != 8 && ((TextBox)sender).SelectionStart > ((TextBox)sender).Text.LastIndexOf('.'))
                            {
                                e.Handled = true;
                                // Returning here stops the fall-through that would set Handled
                                // back to false.
                                return;
                            }
                        }
                        else if (bidPriceItem.Price.Unit != null && !string.IsNullOrEmpty(bidPriceItem.Price.Unit.Value) && bidPriceItem.Price.Unit.Value.Contains("元"))
                        {
                            // Any unit containing 元 but not 万元 reaches this branch. The 万元 test
                            // has to come first because "万元" also contains "元". Example: "12.34"
                            // gives 5-1-2=2, which is more than 1, so a third decimal is refused.
                            if ((((TextBox)sender).Text.Length - 1 - ((TextBox)sender).Text.IndexOf('.')) > 1 && ((TextBox)sender).Text.IndexOf('.') > -1 && e.KeyChar != 8 && ((TextBox)sender).SelectionStart > ((TextBox)sender).Text.LastIndexOf('.'))
                            {
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                }
                // Every character that passed the checks above is accepted.
                e.Handled = false;
            }
        }

        /// <summary>
        /// 添加二次报价附件
        /// </summary>
        private void AddBidPriceFileAttachment()
        {
            //打开文件窗体
            OpenFileDialog ofdPDF = new OpenFileDialog();
            //筛选的文件
            ofdPDF.Filter = "支持的文档格式*.pdf;|*.pdf;";
            // The dialog filter only offers PDF files.
            if (ofdPDF.ShowDialog() == DialogResult.OK)
            {
                //获取选中的文件
                FileInfo fileInfo = new FileInfo(ofdPDF.FileName);
                //判断是否有重复附件
                BidFileIndexItem fItem = listFileItem.Find(o => o.Name.Value == Path.GetFileNameWithoutExtension(fileInfo.Name));
                // Duplicates are found by file name without extension, compared with the Name of
                // the files already listed. This includes the generated summary entry.
                if (fItem != null)
                {
                    FrmMessage.Show("已存在同名文件！");
                    return;
                }
                string bidUrl = SettingConfig.SystemConfigManager().GetBidOpeningServiceUrl();
                //获取文件名
                string tempName = fileInfo.Name;
                //拼接临时文件
                string filePath = Path.Combine(GetEditTempPath(), tempName);
                // The file is copied into the round's Temp folder, overwriting a file of the same
                // name. The preview dialog works on this copy, and CopyAttFile deletes it at the
                // end.
                File.Copy(fileInfo.FullName, filePath, true);
                if (File.Exists(filePath))
                {
                    // The copy is only stored when the preview dialog returns OK. Cancelling
                    // leaves the temp copy in place.
                    FrmShowPDFAndSign showPDFFile = new FrmShowPDFAndSign(filePath, Consts.UserInfo, true, "");
                    if (showPDFFile.ShowDialog(this) == DialogResult.OK)
                    {
                        FileInfo fileTemp = new FileInfo(filePath);
                        //复制当前文件
                        Thread thread = new Thread(new ParameterizedThreadStart(CopyAttFile));
                        // The copy runs on a worker thread. CopyAttFile makes every control change
                        // through Invoke.
                        thread.Start(fileTemp);
                    }
                }
                else
                {
                    FrmMessage.Show("文件上传失败！");
                    LogHelper.WriteLog("二次报价向临时目录中Copy文件失败" + filePath);
                }
            }
        }

        /// <summary>
        /// 复制文件到本地
        /// </summary>
        /// <param name="oFileInfo"></param>
        public void CopyAttFile(object oFileInfo)
        {
            // Centres the loading panel inside panelControl. Invoke waits until the UI thread has
            // run this.
            MethodInvoker OpenForm = () =>
            {
                this.panelLoading.Top = (this.panelControl.Height - this.panelLoading.Height) / 2;
                this.panelLoading.Left = (this.panelControl.Width - this.panelLoading.Width) / 2;
                this.panelLoading.Visible = true;
                this.lblLoading.Text = "正在上传数据，请稍等...";
            };
            this.Invoke(OpenForm);
            FileInfo localFi;
            try
            {
                localFi = (FileInfo)oFileInfo;
                BidFileIndexItem fItem = new BidFileIndexItem();
                // Each stored attachment gets a new GUID, and the file is saved as FileId plus
                // extension in the edit folder. Two uploads with the same display name therefore
                // never overwrite each other on disk.
                fItem.FileId = Guid.NewGuid().ToString("N");
                fItem.FileName = localFi.Name;
                fItem.FileSize = localFi.Length;
                // These flags are stored as the strings "false", not as booleans.
                fItem.IsHaveSignature = "false";
                fItem.IsHaveWaterMark = "false";
                fItem.Name = Path.GetFileNameWithoutExtension(localFi.Name);
                //确定类型为报价附件
                fItem.Type = "BidPriceAttachment";
                // The entry is added to the shared list before the copy. The index file is
                // rewritten right after, so BidFileIndex.xml matches listFileItem.
                listFileItem.Add(fItem);
                //拷贝到合适的地方
                File.Copy(localFi.FullName, Path.Combine(GetEditPath(), fItem.FileId + Path.GetExtension(localFi.Name)));
                ///保存附件索引
                frmcontrol.SaveFileIndexXML(listFileItem, Path.Combine(GetEditPath(), "BidFileIndex.xml"));
                // panelAddAtt is removed and added again so the add tile always stays last in the
                // flow panel.
                this.Invoke(new MethodInvoker(delegate
                {
                    //上传文件
                    flowLayoutPanel.Controls.Remove(panelAddAtt);
                    // The new tile gets a delete button, and its delete event goes to
                    // af_EventAttachmentControl.
                    UCAttFile attFile = new UCAttFile(fItem, GetEditPath());
                    attFile.IsShowDelete = true;
                    attFile.EventAttachmentControl += new UCAttFile.delAttachmentControl(af_EventAttachmentControl);
                    flowLayoutPanel.Controls.Add(attFile);
                    flowLayoutPanel.Controls.Add(panelAddAtt);
                }));
            }
            catch (Exception ex)
            {
                // Copy or index errors are logged, and their message is shown on the UI thread.
                LogHelper.WriteLog("上传多轮报价时出错", ex);
                this.Invoke(new MethodInvoker(delegate
                {
                    FrmMessage.Show("上传附件时出错" + ex.Message);
                }));
            }
            finally
            {
                // Always hides the loading panel and then deletes the temp copy passed in by
                // AddBidPriceFileAttachment. Errors during that delete are ignored.
                MethodInvoker hidenForm = delegate { this.panelLoading.Visible = false; };
                this.Invoke(hidenForm);
                try
                {
                    localFi = (FileInfo)oFileInfo;
                    if (File.Exists(localFi.FullName))
                    {
                        File.Delete(localFi.FullName);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 获取当前附件存储路径
        /// </summary>
        public string GetEditPath()
        {
            string tempPath;
            // The folder is project data path/TenderNoNumber/StageType/, then
            // PackCodeWithOutSpecialCharacters/ when a pack exists, then
            // StageIds/SecondBidPrice/OfferTimes/. Every round therefore has its own folder.
            tempPath = this.GetLocalProjectPath() + secondBidPriceItem.TenderNoNumber + Path.DirectorySeparatorChar +
                secondBidPriceItem.StageType + Path.DirectorySeparatorChar;
            // IsHasPack "01" adds the pack level to the path. Any other value skips it.
            if (secondBidPriceItem.IsHasPack == "01")
            {
                tempPath = tempPath + secondBidPriceItem.PackCodeWithOutSpecialCharacters + Path.DirectorySeparatorChar +
                    secondBidPriceItem.StageIds + Path.DirectorySeparatorChar; ;
            }
            else
            {
                tempPath = tempPath + secondBidPriceItem.StageIds + Path.DirectorySeparatorChar;
            }
            tempPath = tempPath + "SecondBidPrice" + Path.DirectorySeparatorChar + secondBidPriceItem.OfferTimes + Path.DirectorySeparatorChar;
            // The folder is created on first use. If creation fails, the error is logged and an
            // empty string is returned instead of the path.
            if (!Directory.Exists(tempPath))
            {
                try
                {
                    Directory.CreateDirectory(tempPath);
                    return tempPath;
                }
                catch
                {
                    LogHelper.WriteLog("创建二次报价编辑路径失败");
                    return "";
                }
            }
            return tempPath;
        }

        /// <summary>
        /// 获取当前附件临时存储路径
        /// </summary>
        public string GetEditTempPath()
        {
            string tempPath;
            tempPath = this.GetLocalProjectPath() + secondBidPriceItem.TenderNoNumber + Path.DirectorySeparatorChar +
               secondBidPriceItem.StageType + Path.DirectorySeparatorChar;

            if (secondBidPriceItem.IsHasPack == "01")
            {
                tempPath = tempPath + secondBidPriceItem.PackCodeWithOutSpecialCharacters + Path.DirectorySeparatorChar +
                    secondBidPriceItem.StageIds + Path.DirectorySeparatorChar; ;
            }
            else
            {
                tempPath = tempPath + secondBidPriceItem.StageIds + Path.DirectorySeparatorChar;
            }
            // Same layout as GetEditPath with a Temp subfolder added. It holds attachments that
            // have been picked but not yet confirmed.
            tempPath = tempPath + "SecondBidPrice" + Path.DirectorySeparatorChar + secondBidPriceItem.OfferTimes + Path.DirectorySeparatorChar + "Temp" + Path.DirectorySeparatorChar;
            if (!Directory.Exists(tempPath))
            {
                try
                {
                    Directory.CreateDirectory(tempPath);
                    return tempPath;
                }
                catch
                {
                    LogHelper.WriteLog("创建二次报价附件临时路径失败");
                    return "";
                }
            }
            return tempPath;
        }

        /// <summary>
        /// 获取本地项目数据保存路径
        /// </summary>
        /// <returns></returns>
        public string GetLocalProjectPath()
        {
            // Adds a trailing separator so callers can append folder names directly, and creates
            // the root folder if it is missing.
            string projectDataPath = WELRITEC.BaseLibrary.Application.GetApplicationProjectDataPath();
            projectDataPath += Path.DirectorySeparatorChar;
            if (!Directory.Exists(projectDataPath))
                Directory.CreateDirectory(projectDataPath);
            return projectDataPath;
        }

        private void picAddAtt_Click(object sender, EventArgs e)
        {
            // The add tile's click starts the pick, preview and copy sequence.
            AddBidPriceFileAttachment();
        }

        #region 生成完整的pdf

        /// <summary>
        /// 生成报价PDF
        /// </summary>
        /// <returns></returns>
        public bool CreatePdf()
        {
            // Expects GetControlValue to have run first, because the table uses the ContentValue
            // strings it builds. SignBidPrice calls it through Invoke because it may show a
            // message.
            try
            {
                //使用证书
                if (!AsposeHelper.AuthorizationLicense())
                {
                    FrmMessage.Show("Asopse证书加载失败");
                    return false;
                }
                string errMsg = "";
                //创建文档
                Aspose.Words.Document doc = Comm.Library.AsposeHelper.AsposeHelper.CreateDocument(out errMsg);
                // The builder writes the table into the new document.
                Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);
                //组织数据
                Dictionary<string, string> dicKey = new Dictionary<string, string>();
                // Keys are the item names and values are the display strings. Dictionary.Add
                // throws on a repeated name, and the catch then returns false.
                if (bidPriceItem.Price != null)
                {
                    dicKey.Add(bidPriceItem.Price.Name, bidPriceItem.Price.ContentValue);
                }
                if (bidPriceItem.ListOtherItem != null)
                {
                    foreach (OtherItem other in bidPriceItem.ListOtherItem)
                    {
                        dicKey.Add(other.Name, other.ContentValue);
                    }
                }
                // The heading shows OfferTimes plus one. For example, OfferTimes "1" gives "第2轮",
                // and a value that does not parse counts as 0, giving "第1轮".
                if (!string.IsNullOrEmpty(secondBidPriceItem.OfferTimes))
                {
                    int itemp = 0;
                    int.TryParse(secondBidPriceItem.OfferTimes, out itemp);
                    //生成文档
                    AsposeHelper.InsertTableToDoc(doc, builder, "报价一览表（第" + (itemp + 1).ToString() + "轮）", dicKey);
                }
                else
                {
                    // With an empty OfferTimes, the round number is left blank in the heading.
                    AsposeHelper.InsertTableToDoc(doc, builder, "报价一览表（第" + secondBidPriceItem.OfferTimes + "轮）", dicKey);
                }
                //保存文档
                doc.Save(GetEditPath() + "BidPrice.pdf");
                // The PDF is written as BidPrice.pdf in the edit folder. UpLoadBidPrice checks for
                // that file, and the summary attachment entry points to it.
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("生成报价PDF失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取所有保存内容
        /// </summary>
        public bool GetControlValue()
        {
            // Copies the input controls into bidPriceItem, turning typed amounts into Value
            // (stored in 元 for 万元 units) and ContentValue (display text). It returns false when
            // validation fails or an exception occurs, and it must run on the UI thread.
            try
            {
                if (bidPriceItem.Price != null)
                {
                    // The recursive search finds the control by its Id name inside the nested
                    // panels.
                    Control[] controlsPirce = this.Controls.Find(bidPriceItem.Price.Id, true);
                    if (controlsPirce != null)
                    {
                        if (controlsPirce.Length > 0)
                        {
                            // An exact TextBox type means the percent or foreign-currency path.
                            // Any other control is treated as the CNY amount control.
                            if (controlsPirce[0].GetType() == typeof(TextBox))
                            {
                                TextBox txtPrice = (TextBox)controlsPirce[0];
                                string Content = "";
                                //先创建报价内容
                                if (!string.IsNullOrEmpty(bidPriceItem.Price.CurrencyName))
                                {
                                    // Builds the suffix "unit(currency name)", or just the unit
                                    // when there is no currency name.
                                    Content = bidPriceItem.Price.Unit + "(" + bidPriceItem.Price.CurrencyName + ")";
                                }
                                else
                                {
                                    Content = bidPriceItem.Price.Unit;
                                }
                                // Example: "125.5" in 万元 is checked by GetCheckMoney and stored as
                                // Value "1255000". ContentValue becomes "125.5" followed by the
                                // unit suffix.
                                if (bidPriceItem.Price.Unit != null && !string.IsNullOrEmpty(bidPriceItem.Price.Unit.Value) && bidPriceItem.Price.Unit.Value.Contains("万元"))
                                {
                                    if (GetCheckMoney(txtPrice.Text, bidPriceItem.Price.Unit))
                                    {
                                        // A trailing dot left from typing, such as "12.", is
                                        // removed from the box first, so the stored and displayed
                                        // text reads "12".
                                        if (txtPrice.Text.Trim().EndsWith("."))
                                        {
                                            txtPrice.Text = txtPrice.Text.Substring(0, txtPrice.Text.Length - 1);
                                        }
                                        double dTemp = 0;
                                        double.TryParse(txtPrice.Text, out dTemp);
                                        bidPriceItem.Price.Value = (dTemp * 10000).ToString();
                                        bidPriceItem.Price.ContentValue = txtPrice.Text + Content;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else if (bidPriceItem.Price.Unit != null && !string.IsNullOrEmpty(bidPriceItem.Price.Unit.Value) && bidPriceItem.Price.Unit.Value.Contains("元"))
                                {
                                    if (GetCheckMoney(txtPrice.Text, bidPriceItem.Price.Unit))
                                    {
                                        if (txtPrice.Text.Trim().EndsWith("."))
                                        {
                                            txtPrice.Text = txtPrice.Text.Substring(0, txtPrice.Text.Length - 1);
                                        }
                                        // For 元 the typed text is stored unchanged as Value.
                                        bidPriceItem.Price.Value = txtPrice.Text;
                                        bidPriceItem.Price.ContentValue = txtPrice.Text + Content;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else if (bidPriceItem.Price.Unit != null && !string.IsNullOrEmpty(bidPriceItem.Price.Unit.Value) && bidPriceItem.Price.Unit.Value.Contains("%"))
                                {
                                    // Percent values are stored as typed, and the content gets "%"
                                    // instead of the unit suffix. A unit matching none of the
                                    // three cases leaves Price unchanged.
                                    bidPriceItem.Price.Value = txtPrice.Text;
                                    bidPriceItem.Price.ContentValue = txtPrice.Text + "%";
                                }
                            }
                            else
                            {
                                //拿到控件 组合中间数据信息 
                                UCAmountUppercaseT txt = (UCAmountUppercaseT)controlsPirce[0];
                                // The amount control supplies a numeric amount (MoneyXX) and an
                                // upper-case text form (MoneyDX).
                                string Content = "";
                                //先创建报价内容
                                if (!string.IsNullOrEmpty(bidPriceItem.Price.CurrencyName))
                                {
                                    Content = bidPriceItem.Price.Unit + "(" + bidPriceItem.Price.CurrencyName + ")";
                                }
                                else
                                {
                                    Content = bidPriceItem.Price.Unit;
                                }
                                //判断是否包含万元万元的话 输入是精确到元 两位小数
                                if (bidPriceItem.Price.Unit != null && !string.IsNullOrEmpty(bidPriceItem.Price.Unit.Value) && bidPriceItem.Price.Unit.Value.Contains("万元"))
                                {
                                    // For 万元 the display divides MoneyXX by 10000, while Value
                                    // keeps the full amount. For example, MoneyXX 1250000 shows
                                    // "小写金额：125" followed by the unit.
                                    string strPrice = (txt.MoneyXX / 10000).ToString();
                                    // The "\n\r" splits the lower- and upper-case lines.
                                    // UpLoadBidPrice strips both characters before comparing.
                                    bidPriceItem.Price.ContentValue = "小写金额：" + strPrice + Content + "\n\r" + "大写金额：" + txt.MoneyDX + bidPriceItem.Price.CurrencyName;
                                }
                                else
                                {
                                    bidPriceItem.Price.ContentValue = "小写金额：" + txt.MoneyXX + Content + "\n\r" + "大写金额：" + txt.MoneyDX + bidPriceItem.Price.CurrencyName;
                                }
                                // Value always holds the full MoneyXX amount, whatever the unit.
                                bidPriceItem.Price.Value = txt.MoneyXX.ToString();
                            }
                        }
                    }
                }
                if (bidPriceItem.ListOtherItem != null)
                {
                    foreach (OtherItem other in bidPriceItem.ListOtherItem)
                    {
                        // Each other item is matched to its text box by Id. Its value and display
                        // text both become the raw text.
                        Control[] controls = this.Controls.Find(other.Id, true);
                        if (controls != null)
                        {
                            if (controls.Length > 0)
                            {
                                TextBox txt = (TextBox)controls[0];
                                other.Value = txt.Text;
                                other.ContentValue = txt.Text;
                            }
                        }
                    }
                }
                //确认所有的都有值
                string strFlag = "请填写";
                string msName = "报价金额";
                // Only the price is required. Other items may be left empty.
                if (bidPriceItem.Price.Value == null)
                {
                    FrmMessage.ShowModal(strFlag + msName);
                    return false;
                }
                // Exactly "0" or empty counts as missing, and the prompt uses the price name or
                // falls back to 报价金额. A value such as "0.0" passes this check.
                if (bidPriceItem.Price.Value == "0" || string.IsNullOrEmpty(bidPriceItem.Price.Value))
                {
                    msName = string.IsNullOrEmpty(bidPriceItem.Price.Name.Value) ? msName : bidPriceItem.Price.Name.Value;
                    FrmMessage.ShowModal(strFlag + msName);
                    return false;
                }
                // Reaching this point means the price has a non-empty value other than "0".
                return true;
            }
            catch (Exception ex)
            {
                // Unexpected errors are only logged, and the caller sees false.
                LogHelper.WriteLog("获取表单控件值时异常", ex);
                return false;
            }
        }

        /// <summary>
        /// Checks a typed amount against an upper limit and a decimal-place count for its unit,
        /// showing a modal message on failure. Text that does not parse becomes 0, so it passes the
        /// limit check. Units without 元 always pass.
        /// </summary>
        public bool GetCheckMoney(string strMoney, string strUnit)
        {
            // 万元 is tested first because the 元 branch would also match it.
            if (strUnit.Contains("万元"))
            {
                double dTemp = 0;
                double.TryParse(strMoney, out dTemp);
                // For 万元 units, amounts of 100000000 or more are rejected.
                if (dTemp >= 100000000)
                {
                    FrmMessage.ShowModal("报价金额超出范围，请核对后再试");
                    return false;
                }
                string[] strList = strMoney.Split('.');
                if (strList.Length > 1)
                {
                    // Example: "12.3456789" has 7 digits after the dot, so it is rejected. The key
                    // filter already allows only one dot.
                    if (strList[1].Length > 6)
                    {
                        FrmMessage.ShowModal("小数位超出范围，应保留 6 位小数");
                        return false;
                    }
                }
            }
            else if (strUnit.Contains("元"))
            {
                double dTemp = 0;
                double.TryParse(strMoney, out dTemp);
                // For 元 units, amounts of 1000000000000 or more are rejected, and at most 2
                // decimals are allowed.
                if (dTemp >= 1000000000000)
                {
                    FrmMessage.ShowModal("报价金额超出范围，请核对后再试");
                    return false;
                }
                string[] strList = strMoney.Split('.');
                if (strList.Length > 1)
                {
                    if (strList[1].Length > 2)
                    {
                        FrmMessage.ShowModal("小数位超出范围，应保留 2 位小数");
                        return false;
                    }
                }
            }
            // Any unit containing neither 万元 nor 元, including percent, is accepted here.
            return true;
        }

        #endregion

        /// <summary>
        /// The order matters. bidPriceItem has to be loaded before AutoCreateControl, and the
        /// attachments and state are set before strOldValue is recorded.
        /// </summary>
        private void FrmSecondBidPrice_Load(object sender, EventArgs e)
        {
            if (secondBidPriceItem != null)
            {
                #region 初始化报价内容

                // A BidPrice.xml saved by earlier edits takes priority. Only when it is missing is
                // the template from the item's BidPriceItemXML used.
                bidPriceItem = frmcontrol.GetSecondPrice(Path.Combine(GetEditPath(), "BidPrice.xml"));
                //判断是否有价格内容 没有的话 追加一个新的
                if (bidPriceItem == null)
                {
                    bidPriceItem = frmcontrol.GetBidPriceTempList(secondBidPriceItem.BidPriceItemXML);
                }
                else
                {
                    //当报价中不存在报价字段时 重新生成初始化 因为多次编辑的时候 有可能会出现空白
                    if (bidPriceItem.Price == null)
                    {
                        // A saved quote without a Price is rebuilt entirely from the template,
                        // which also discards its saved other items.
                        bidPriceItem = frmcontrol.GetBidPriceTempList(secondBidPriceItem.BidPriceItemXML);
                    }
                }
                #endregion
                #region 赋值

                //标题
                labTitle.Text = secondBidPriceItem.OfferTitle;
                //时间
                string time = "";
                // The period reads "start 至 end" in yyyy-MM-dd HH:mm:ss format. The label is
                // hidden when neither time is set.
                if (!string.IsNullOrEmpty(secondBidPriceItem.OfferCreateDateTime))
                {
                    time = time + DateTime.Parse(secondBidPriceItem.OfferCreateDateTime).ToString("yyyy-MM-dd HH:mm:ss");
                }
                if (!string.IsNullOrEmpty(secondBidPriceItem.OfferEndDateTime))
                {
                    time = time + " 至 " + DateTime.Parse(secondBidPriceItem.OfferEndDateTime).ToString("yyyy-MM-dd HH:mm:ss");
                }
                if (time != "")
                {
                    lblBidPriceTime.Text = "报价起止时间：" + time;
                }
                else
                {
                    lblBidPriceTime.Visible = false;
                }
                #endregion
                #region 动态生成报价值

                // Builds the input rows from bidPriceItem as loaded above.
                AutoCreateControl();

                #endregion
                //加载附件
                LoadAttFile();
                //状态  00：未报价 01：已报价
                if (secondBidPriceItem.OfferState == "00")
                {
                    // OfferState "00" allows editing and shows both action buttons. Any state
                    // other than "00" or "01" keeps the designer defaults: buttons hidden and the
                    // add tile visible.
                    labState.Text = "未报价";
                    panelAddAtt.Visible = true;
                    btnSendReceipt.Visible = true;
                    btnSignature.Visible = true;
                }
                else if (secondBidPriceItem.OfferState == "01")
                {
                    labState.Text = "已报价";
                    panelAddAtt.Visible = false;
                    btnSendReceipt.Visible = false;
                    btnSignature.Visible = false;
                    // A quote that has already been sent is shown read-only by disabling every
                    // generated input.
                    foreach (Control control in this.panelControl.Controls)
                    {
                        control.Enabled = false;
                    }
                }
                // The baseline fingerprint comes from the loaded data, not from the controls. The
                // upload step compares against it, and signing records a new one.
                strOldValue = GetValueStr();
            }
        }

        private void btnSignature_Click(object sender, EventArgs e)
        {
            // Signing runs on a worker thread. SignBidPrice reaches every control through Invoke.
            Thread thread = new Thread(new ThreadStart(SignBidPrice));
            thread.Start();
        }

        /// <summary>
        /// 自动生成附件前后台也要进行比较，如有修改，修改后
        /// 重新生成文件。
        /// </summary>
        public void SignBidPrice()
        { 
           
#region 生成附件并保存

            // Steps in order: show the loading panel, read the controls, save BidPrice.xml, build
            // BidPrice.pdf, make sure the summary entry is in the index, then show the PDF dialog.
            // OK refreshes the tile and records a new fingerprint. Cancel removes the entry and
            // deletes the PDF.
            try
            {
                MethodInvoker createForm = delegate
                {
                    this.panelLoading.Top = (this.Height - this.panelLoading.Height) / 2;
                    this.panelLoading.Left = (this.Width - this.panelLoading.Width) / 2;
                    this.panelLoading.Visible = true;
                    this.lblLoading.Text = "生成报价文件";
                };
                //打开加载窗体
                this.Invoke(createForm);
                // Set inside the Invoke call below. Invoke is synchronous, so the value is ready
                // when the call returns.
                bool IsGetValue = false;

                this.Invoke(new MethodInvoker(() =>
                {
                    IsGetValue = GetControlValue();
                }));

                // When validation fails, GetControlValue has already shown its prompt, and the
                // finally block only hides the panel.
                if (IsGetValue)
                {
                    //保存XML
                    bool IsSave = frmcontrol.SaveSecondPriceXML(bidPriceItem, Path.Combine(GetEditPath(), "BidPrice.xml"));
                    // A failed save stops the process before the PDF is built. The finally block
                    // still hides the loading panel.
                    if (!IsSave)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            FrmMessage.ShowModal("保存报价失败");
                        }));
                        return;
                    }
                    //获取数据
                    bool IsCreate = false;

                    this.Invoke(new MethodInvoker(() =>
                    {
                        IsCreate = CreatePdf();
                    }));

                    //创建文档
                    if (IsCreate)
                    { 
#endregion

                        #region 附件集合检查是否存在 报价附件

                        this.Invoke(new MethodInvoker(() =>
                        {
                            // The summary is found by its fixed name. Its FileId "BidPrice" plus
                            // ".pdf" matches the BidPrice.pdf that CreatePdf writes, following the
                            // FileId plus extension naming used for attachments.
                            BidFileIndexItem fItem = listFileItem.Find(o => o.Name == "多轮报价一览表");
                            if (fItem == null)
                            {
                                fItem = new BidFileIndexItem();
                                fItem.Type = "BidPrice";
                                fItem.Name = "多轮报价一览表";
                                fItem.FileName = "多轮报价一览表.pdf";
                                fItem.FileId = "BidPrice";
                                listFileItem.Add(fItem);
                                //保存附件索引
                                frmcontrol.SaveFileIndexXML(listFileItem, Path.Combine(GetEditPath(), "BidFileIndex.xml"));
                            }
                            //创建签章窗口
                            string bidUrl = SettingConfig.SystemConfigManager().GetBidOpeningServiceUrl();
                            // The dialog opens the freshly generated PDF. Only an OK result keeps
                            // it as an attachment.
                            FrmShowPDFAndSign showPDFFile = new FrmShowPDFAndSign(GetEditPath() + "BidPrice.pdf", Consts.UserInfo, true, "");
                            if (showPDFFile.ShowDialog(this) == DialogResult.OK)
                            {
                                #region 重新渲染文件
                                // The old summary tile is removed first, so signing again does not
                                // show the file twice.
                                foreach (Control control in flowLayoutPanel.Controls)
                                {
                                    if (control.GetType() == typeof(UCAttFile))
                                    {
                                        UCAttFile uFileTemp = (UCAttFile)control;
                                        if (uFileTemp.file.Name == "多轮报价一览表")
                                        {
                                            flowLayoutPanel.Controls.Remove(control);
                                            break;
                                        }
                                    }
                                }
                                //显示增加控件
                                flowLayoutPanel.Controls.Remove(panelAddAtt);
                                //上传文件
                                UCAttFile attFile = new UCAttFile(fItem, GetEditPath());
                                // The new tile is added before the add tile, and the fingerprint
                                // taken after it becomes the baseline for the upload check.
                                attFile.IsShowDelete = true;
                                attFile.EventAttachmentControl += new UCAttFile.delAttachmentControl(af_EventAttachmentControl);
                                flowLayoutPanel.Controls.Add(attFile);
                                flowLayoutPanel.Controls.Add(panelAddAtt);
                                //保存控制中的值
                                strOldValue = GetValueStr();
                                #endregion
                            }
                            else
                            {
                                // On cancel the index entry, its tile and the PDF are removed,
                                // even if the entry existed before. Upload then refuses to run
                                // until the user signs again.
                                if (File.Exists(GetEditPath() + "BidPrice.pdf"))
                                {
                                    listFileItem.Remove(fItem);
                                    //保存附件索引
                                    frmcontrol.SaveFileIndexXML(listFileItem, Path.Combine(GetEditPath(), "BidFileIndex.xml"));
                                    //如果不确认签章的话 删除文件
                                    foreach (Control control in flowLayoutPanel.Controls)
                                    {
                                        if (control.GetType() == typeof(UCAttFile))
                                        {
                                            UCAttFile uFileTemp = (UCAttFile)control;
                                            if (uFileTemp.file.Name == "多轮报价一览表")
                                            {
                                                flowLayoutPanel.Controls.Remove(control);
                                                break;
                                            }
                                        }
                                    }
                                    // Deleting BidPrice.pdf is what makes the upload step's file
                                    // check fail.
                                    File.Delete(GetEditPath() + "BidPrice.pdf");
                                }
                            }
                        }));
                        #endregion
                    }
                    else
                    {
                        // A failed CreatePdf has already been logged there. This message tells the
                        // user.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            FrmMessage.ShowModal("生成报价文件失败");
                        }));
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged and their message is shown.
                LogHelper.WriteLog("报价表签章过程异常", ex);
                FrmMessage.ShowModal("报价表签章过程异常" + ex.Message);
            }
            finally
            {
                // Runs on every path, including the early returns, so the loading panel never
                // stays up after signing.
                MethodInvoker hidenForm = delegate { this.panelLoading.Visible = false; };
                this.Invoke(hidenForm);
            }
        }

        /// <summary>
        /// 加载附件
        /// </summary>
        public void LoadAttFile()
        {
            //加载附件索引
            listFileItem = frmcontrol.GetFileIndexItemList(Path.Combine(GetEditPath(), "BidFileIndex.xml"));
            //加载附件
            if (listFileItem != null)
            {
                // Each indexed file becomes a tile placed before the add tile. A null index shows
                // an error and leaves only the add tile.
                foreach (var item in listFileItem)
                {
                    flowLayoutPanel.Controls.Remove(panelAddAtt);
                    UCAttFile attFile;
                    if (secondBidPriceItem.OfferState == "01")
                    {
                        //已补充报价，不能修改附件
                        attFile = new UCAttFile(item, GetEditPath());
                        // After a quote has been sent ("01"), tiles have no delete button.
                        attFile.IsShowDelete = false;
                    }
                    else
                    {
                        attFile = new UCAttFile(item, GetEditPath());
                        attFile.IsShowDelete = true;
                    }
                    // Every tile reports deletion to the same handler, which updates the shared
                    // list and the index.
                    attFile.EventAttachmentControl += new UCAttFile.delAttachmentControl(af_EventAttachmentControl);
                    flowLayoutPanel.Controls.Add(attFile);
                    flowLayoutPanel.Controls.Add(panelAddAtt);
                }
            }
            else
            {
                FrmMessage.Show("获取附件索引失败");
            }
        }

        /// <summary>
        /// Removes the entry with the matching FileId from listFileItem and rewrites
        /// BidFileIndex.xml.
        /// </summary>
        private void af_EventAttachmentControl(UCAttFile attachmentControl)
        {
            try
            {
                foreach (var item in listFileItem)
                {
                    if (attachmentControl.file.FileId == item.FileId)
                    {
                        //移除控件
                        flowLayoutPanel.Controls.Remove(attachmentControl);
                        //移除附件
                        listFileItem.Remove(item);
                        //存储文件
                        frmcontrol.SaveFileIndexXML(listFileItem, Path.Combine(GetEditPath(), "BidFileIndex.xml"));
                        // Breaking right after Remove is required, because continuing the foreach
                        // over a changed List would throw.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a plain MessageBox instead of FrmMessage.
                MessageBox.Show(ex.Message, "提示");
            }
            // The tile is removed again unconditionally, so it disappears even when no entry
            // matched.
            this.flowLayoutPanel.Controls.Remove(attachmentControl);
        }

        /// <summary>
        /// Compares the round's times with GlobalTimer._ServerTime, not the local clock. A start
        /// time that does not parse stays DateTime.MinValue and never blocks here.
        /// </summary>
        private void btnSendReceipt_Click(object sender, EventArgs e)
        {
            //如果当前时间小于开始时间 则提示用户时间未到
            DateTime dateTemp = new DateTime();
            DateTime.TryParse(secondBidPriceItem.OfferCreateDateTime, out dateTemp);
            if (DateTime.Compare(dateTemp, WELRITEC.GlobalTimer.GlobalTimer._ServerTime) > 0)
            {
                FrmMessage.ShowModal("本轮报价还未开始，请稍候再试");
                return;
            }
            else
            {
                //如果上传的时候超过了结束时间 则不允许用户上传 根据状态判断
                //未报价的情况才需要确认时间 报价完成状态下 不判断截止时间
                DateTime dateEndTemp = new DateTime();
                DateTime.TryParse(secondBidPriceItem.OfferEndDateTime, out dateEndTemp);
                // The deadline only applies while the state is "00". An end time that does not
                // parse stays DateTime.MinValue, which is earlier than any server time, so such a
                // round is refused as past its deadline.
                if (secondBidPriceItem.OfferState == "00")
                {
                    if (DateTime.Compare(dateEndTemp, WELRITEC.GlobalTimer.GlobalTimer._ServerTime) < 0)
                    {
                        FrmMessage.ShowModal("本轮报价已过截止时间");
                        return;
                    }
                }
            }
            // The upload runs on a worker thread. Its result arrives through the transfer events
            // subscribed in UpLoadBidPrice.
            Thread thread = new Thread(new ThreadStart(UpLoadBidPrice));
            thread.Start();
        }

        /// <summary>
        /// 自动生成附件前后台也要进行比较，如有修改，修改后
        /// 重新生成文件。
        /// </summary>
        public void UpLoadBidPrice()
        {
            // Steps in order: check that the signed files exist, check for changes since signing,
            // lock the UI, zip, then start the transfer. Success or failure is reported later
            // through FileTranOver or FileTransferException.
            try
            {
                #region 检查是否已签章

                // Both the signed PDF and the saved XML must exist. A cancelled signing deletes
                // the PDF, so it ends up here.
                if (!File.Exists(GetEditPath() + "BidPrice.pdf") || !File.Exists(GetEditPath() + "BidPrice.xml"))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        FrmMessage.ShowModal("报价表没有签章，请先签章后再试");
                        panelLoading.Visible = false;
                        btnSignature.Enabled = true;
                        btnSendReceipt.Enabled = true;
                        panelAddAtt.Visible = true;
                        foreach (Control control in flowLayoutPanel.Controls)
                        {
                            if (control.GetType() == typeof(UCAttFile))
                            {
                                UCAttFile uFileTemp = (UCAttFile)control;
                                uFileTemp.IsShowDelete = true;
                            }
                        }
                        foreach (Control control in panelControl.Controls)
                        {
                            control.Enabled = true;
                        }
                    }));
                    return;
                }

                #endregion

                #region 老数据与现数据比较
                // Set inside the Invoke call below and read after it returns.
                bool bChange = false;

                this.Invoke(new MethodInvoker(() =>
                {
                    // The controls are read again so that edits made after signing show up in the
                    // new fingerprint. The return value is not checked here.
                    GetControlValue();
                    strNewValue = GetValueStr();
                    if (!string.IsNullOrEmpty(strOldValue))
                    {
                        // Line breaks are removed before comparing, so the "\n\r" inside the
                        // amount text does not matter. Any other difference requires signing
                        // again.
                        if (strNewValue.Replace("\n", "").Replace("\r", "") != strOldValue.Replace("\n", "").Replace("\r", ""))
                        {
                            bChange = true;
                            FrmMessage.ShowModal("报价表发生变化需要重新签章，请先签章后再试");
                            panelLoading.Visible = false;
                            btnSignature.Enabled = true;
                            btnSendReceipt.Enabled = true;
                            panelAddAtt.Visible = true;
                            foreach (Control control in flowLayoutPanel.Controls)
                            {
                                if (control.GetType() == typeof(UCAttFile))
                                {
                                    UCAttFile uFileTemp = (UCAttFile)control;
                                    uFileTemp.IsShowDelete = true;
                                }
                            }
                            foreach (Control control in panelControl.Controls)
                            {
                                control.Enabled = true;
                            }
                        }
                    }
                    else
                    {
                        // An empty baseline also counts as changed, and the upload stops without a
                        // message.
                        bChange = true;
                    }
                }));

                if (bChange)
                {
                    return;
                }
                #endregion
#region 压缩文件，开始上传文件

                // Before zipping, deleting attachments, adding files and editing inputs are all
                // blocked, so the zipped set cannot change during the transfer.
                this.Invoke(new MethodInvoker(() =>
                {
                    panelAddAtt.Visible = false;
                    btnSignature.Enabled = false;
                    btnSendReceipt.Enabled = false;
                    this.panelLoading.Top = (this.Height - this.panelLoading.Height) / 2;
                    this.panelLoading.Left = (this.Width - this.panelLoading.Width) / 2;
                    this.panelLoading.Visible = true;
                    this.lblLoading.Text = "正在压缩文件，请稍等...";
                    foreach (Control control in flowLayoutPanel.Controls)
                    {
                        if (control.GetType() == typeof(UCAttFile))
                        {
                            UCAttFile uFileTemp = (UCAttFile)control;
                            uFileTemp.IsShowDelete = false;
                        }
                    }
                    foreach (Control control in panelControl.Controls)
                    {
                        control.Enabled = false;
                    }
                })); 
#endregion
                // The archive is written into the round's edit folder, next to the files listed in
                // the index.
                string filePath = Path.Combine(GetEditPath(), "SecondBidPrice.zip");
                //压缩文件
                bool result = frmcontrol.ZipFileList(listFileItem, filePath, GetEditPath());
                // A failed zip hides the panel and reports the error. The UI is left locked.
                if (!result)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        panelLoading.Visible = false;
                        LogHelper.WriteLog(">>>多轮报价文件压缩失败");
                        FrmMessage.ShowModal("多轮报价压缩失败！");
                    }));
                    return;
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        LogHelper.WriteLog(">>>开始上传多轮报价文件...");
                        lblLoading.Text = "开始上传多轮报价文件，请稍等...";
                    }));
                    //上传
                    IUploadFile uploadFile = frmcontrol.GetUploadBidFileInf(filePath, secondBidPriceItem.TenderNo, secondBidPriceItem.TenderNoNumber,
                        secondBidPriceItem.PackCode, secondBidPriceItem.StageType, secondBidPriceItem.StageIds);
                    // Handlers are attached before UploadFile starts. The loading panel stays
                    // visible until FileTranOver or FileTransferException runs.
                    uploadFile.FileTransferException += new FileTransferException(uploadFile_FileTransferException);
                    uploadFile.ProgressChanged += new ProgressChangedEventHandler(uploadFile_ProgressChanged);
                    uploadFile.OnTimeChanged += new OnTimeChangedEventHandler(uploadFile_OnTimeChanged);
                    uploadFile.FileTranOver += new FileTranOver(uploadFile_FileTranOver);
                    uploadFile.UploadFile();
                }
            }
            catch (Exception ex)
            {
                // This catch covers the checks, the zip and the start of the transfer. It logs,
                // shows the message, then unlocks the UI and restores the delete buttons.
                LogHelper.WriteLog("上传多轮报价时出现异常", ex);
                FrmMessage.ShowModal("上传多轮报价时出现异常" + ex.Message);
                this.Invoke(new MethodInvoker(() =>
                {
                    btnSignature.Enabled = true;
                    btnSendReceipt.Enabled = true;
                    panelLoading.Visible = false;
                    panelAddAtt.Visible = true;
                    foreach (Control control in flowLayoutPanel.Controls)
                    {
                        if (control.GetType() == typeof(UCAttFile))
                        {
                            UCAttFile uFileTemp = (UCAttFile)control;
                            uFileTemp.IsShowDelete = true;
                        }
                    }
                    foreach (Control control in panelControl.Controls)
                    {
                        control.Enabled = true;
                    }
                }));
            }
        }

        /// <summary>
        /// Called after the transfer finishes. It asks the server, through
        /// ConfirmSecondBidPriceFiles, whether the round's files arrived, and on success switches
        /// the form to the read-only "已报价" state.
        /// </summary>
        private void uploadFile_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                #region 上传确认
                //上传成功
                #region 确认文件已经上传成功
                string msg = "";
                LogHelper.WriteLog(">>>确认多轮报价文件是否上传是否成功...");
                bool result = frmcontrol.ConfirmSecondBidPriceFiles(secondBidPriceItem.TenderNoNumber, secondBidPriceItem.TenderNo,
                    secondBidPriceItem.PackCode, secondBidPriceItem.StageType, secondBidPriceItem.StageIds, secondBidPriceItem.OfferTimes, ref msg);
                // On a confirmed upload the controls look the same as a form loaded with
                // OfferState "01": buttons hidden, inputs disabled, tiles without delete.
                if (result)
                {
                    LogHelper.WriteLog(">>>确认多轮报价文件是否上传成功...");
                    this.Invoke(new MethodInvoker(() =>
                    {
                        panelLoading.Visible = false;
                        labState.Text = "已报价";
                        panelAddAtt.Visible = false;
                        btnSendReceipt.Visible = false;
                        btnSignature.Visible = false;
                        foreach (Control control in flowLayoutPanel.Controls)
                        {
                            if (control.GetType() == typeof(UCAttFile))
                            {
                                UCAttFile uFileTemp = (UCAttFile)control;
                                uFileTemp.IsShowDelete = false;
                            }
                        }
                        foreach (Control control in panelControl.Controls)
                        {
                            control.Enabled = false;
                        }
                        FrmMessage.ShowModal("多轮报价成功！");
                    }));
                }
                else
                {
                    // If confirmation fails, the server message is logged and the form is made
                    // editable again so the user can retry.
                    LogHelper.WriteLog(">>>确认多轮报价文件是否上传失败..." + msg);
                    this.Invoke(new MethodInvoker(() =>
                    {
                        panelLoading.Visible = false;
                        panelAddAtt.Visible = true;
                        btnSendReceipt.Visible = true;
                        btnSignature.Visible = true;
                        btnSendReceipt.Enabled = true;
                        btnSignature.Enabled = true;
                        foreach (Control control in flowLayoutPanel.Controls)
                        {
                            if (control.GetType() == typeof(UCAttFile))
                            {
                                UCAttFile uFileTemp = (UCAttFile)control;
                                uFileTemp.IsShowDelete = true;
                            }
                        }
                        foreach (Control control in panelControl.Controls)
                        {
                            control.Enabled = true;
                        }
                        FrmMessage.ShowModal("确认多轮报价文件上传失败！");
                    }));
                }
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are only logged here. The finally block still hides the loading panel.
                LogHelper.WriteLog("报价上传完成后确认过程出现异常", ex);
            }
            finally
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    panelLoading.Visible = false;
                }));
            }
        }

        private void uploadFile_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
        }

        private void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
        }

        /// <summary>
        /// A transfer error is logged, and the editable state is restored the same way as a failed
        /// confirmation. The abort flag is left as received.
        /// </summary>
        private void uploadFile_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            LogHelper.WriteLog("上传报价文件异常", exception);
            this.Invoke(new MethodInvoker(() =>
            {
                panelLoading.Visible = false;
                panelAddAtt.Visible = true;
                btnSendReceipt.Visible = true;
                btnSignature.Visible = true;
                btnSendReceipt.Enabled = true;
                btnSignature.Enabled = true;
                foreach (Control control in flowLayoutPanel.Controls)
                {
                    if (control.GetType() == typeof(UCAttFile))
                    {
                        UCAttFile uFileTemp = (UCAttFile)control;
                        uFileTemp.IsShowDelete = true;
                    }
                }
                foreach (Control control in panelControl.Controls)
                {
                    control.Enabled = true;
                }
                FrmMessage.ShowModal("确认多轮报价文件上传失败！");
            }));
        }

        /// <summary>
        /// The back icon only acts when a listener is attached. It saves the quote if it passes
        /// validation, then raises EventEditPrice even if the save failed.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (EventEditPrice != null)
            {
                try
                {
                    bool result = GetControlValue();
                    if (result)
                    {
                        // The save result is not checked before the event is raised.
                        bool bif = frmcontrol.SaveSecondPriceXML(bidPriceItem, Path.Combine(GetEditPath(), "BidPrice.xml"));
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("关闭时保存报价数据异常", ex);
                }
                EventEditPrice();
            }
        }

        /// <summary>
        /// Example: form 585, panelAttMain 257, bdHeight 71 and panelControl 205 give
        /// 257-71+205=391, which is more than 180, so panelContent becomes 585-391=194. Otherwise
        /// it becomes the form height minus 180.
        /// </summary>
        private void FrmSecondBidPrice_Resize(object sender, EventArgs e)
        {
            int tempHeight = this.panelAttMain.Height - bdHeight + panelControl.Height;
            if (tempHeight > 180)
            {
                this.panelContent.Height = this.Height - tempHeight;
            }
            else
            {
                this.panelContent.Height = this.Height - 180;
            }
        }

        /// <summary>
        /// Builds the change fingerprint by joining Value and ContentValue for the price and then
        /// for each other item, skipping empty parts. Example: Value "1255000" and content
        /// "125.5万元" give "1255000125.5万元".
        /// </summary>
        public string GetValueStr()
        {
            string value = "";
            if (bidPriceItem != null)
            {
                if (bidPriceItem.Price != null)
                {
                    if (bidPriceItem.Price.Value != null)
                    {
                        if (!string.IsNullOrEmpty(bidPriceItem.Price.Value.Value))
                        {
                            value = value + bidPriceItem.Price.Value;
                        }
                    }
                    if (bidPriceItem.Price.ContentValue != null)
                    {
                        if (!string.IsNullOrEmpty(bidPriceItem.Price.ContentValue.Value))
                        {
                            value = value + bidPriceItem.Price.ContentValue;
                        }
                    }
                }
                if (bidPriceItem.ListOtherItem != null)
                {
                    if (bidPriceItem.ListOtherItem.Count > 0)
                    {
                        foreach (OtherItem other in bidPriceItem.ListOtherItem)
                        {
                            if (other.Value != null)
                            {
                                if (!string.IsNullOrEmpty(other.Value.Value))
                                {
                                    value = value + other.Value;
                                }
                            }
                            if (other.ContentValue != null)
                            {
                                if (!string.IsNullOrEmpty(other.ContentValue.Value))
                                {
                                    value = value + other.ContentValue;
                                }
                            }
                        }
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Closing tries to save valid input to BidPrice.xml. Validation prompts can appear during
        /// closing, and the close is never cancelled.
        /// </summary>
        private void FrmSecondBidPrice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                bool result = GetControlValue();
                if (result)
                {
                    bool bif = frmcontrol.SaveSecondPriceXML(bidPriceItem, Path.Combine(GetEditPath(), "BidPrice.xml"));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("关闭时保存报价数据异常", ex);
            }
        }
        
    }
}

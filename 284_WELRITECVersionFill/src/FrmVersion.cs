/*
 * Edits the version string stored in the Local element of the version.client XML file beside the
 * executable. On load the form reads and checks that value, fills seven number boxes from it, and
 * closes if the value is malformed or cannot be read. Every box change goes through
 * OnValueChanged, which keeps the day within the chosen month and rebuilds a preview whose
 * validity enables or disables the save button. Saving rechecks the year and the format, then
 * rewrites only the Local text in the existing file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace WELRITEC.VersionFill
{
    public class FrmVersion : Form
    {
        /// <summary>
        /// Both loading and saving use this one file, and saving never creates it.
        /// </summary>
        private string versionFilePath;
        private Label lblMajor;
        private Label lblMinor;
        private Label lblRevision;
        private Label lblYear;
        private Label lblMonth;
        private Label lblDay;
        private Label lblSequence;
        private NumericUpDown numMajor;
        private NumericUpDown numMinor;
        private NumericUpDown numRevision;
        private NumericUpDown numYear;
        private NumericUpDown numMonth;
        private NumericUpDown numDay;
        private NumericUpDown numSequence;
        private Label lblPreview;
        private TextBox txtPreview;
        private Button btnGenerate;
        private Label lblStatus;

        private bool isLoading = false; // 标记是否正在加载数据
        private System.ComponentModel.IContainer components = null;

        public FrmVersion()
        {
            InitializeComponent();
            // 获取程序目录下的版本号文件路径
            versionFilePath = Path.Combine(Application.StartupPath, "version.client");
        }

        private void FrmVersion_Load(object sender, EventArgs e)
        {
            // ParseVersion's assignments raise OnValueChanged. While this flag is set, a year
            // change there skips the current-year clamp and its warning, so a past year from the
            // file is shown as stored.
            isLoading = true; // 开始加载
            // 先读取并验证当前版本号
            if (!LoadCurrentVersion())
            {
                // 版本号不正确，关闭程序
                this.Close();
                isLoading = false;
                return;
            }
            
            // 设置年份的最小值为当前年份
            decimal currentNumYear = numYear.Value;
            // The floor is raised only when the loaded year already reaches the current year,
            // because raising Minimum above a NumericUpDown's Value also pushes the value up. A
            // file year one below the current year therefore stays visible, and the year-limited
            // preview shows it red with saving disabled until the user picks a later year.
            int currentYear = DateTime.Now.Year;
            if (currentNumYear >= currentYear)
            {
                numYear.Minimum = currentYear;
            }
            
            isLoading = false; // 加载完成
            UpdatePreview(); // 加载完成后更新预览
        }

        /// <summary>
        /// Returns false only when the stored value fails the format check or when reading, XML
        /// parsing or ParseVersion throws. A missing file, a missing Local element or empty text
        /// returns true and leaves the values set in InitializeComponent.
        /// </summary>
        private bool LoadCurrentVersion()
        {
            try
            {
                if (File.Exists(versionFilePath))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(versionFilePath);
                    // The XPath matches the first Local element at any depth, the same node
                    // SaveVersionToFile later rewrites.
                    XmlNode localNode = doc.SelectSingleNode("//Local");
                    if (localNode != null)
                    {
                        string currentVersion = localNode.InnerText;
                        // Passing false accepts any year from 2000 to 9999 here, because the
                        // current-year rule applies only to newly generated values.
                        if (!string.IsNullOrEmpty(currentVersion))
                        {
                            // 验证当前版本号格式是否正确
                            if (!ValidateVersion(currentVersion, false))
                            {
                                // 版本号格式不正确，显示错误并关闭程序
                                MessageBox.Show(
                                    $"错误：检测到版本号格式不正确！\n\n当前版本号：{currentVersion}\n\n版本号格式应为：主版本.次版本.修订版本.年月日+序号\n例如：8.0.0.2026010901\n\n程序将关闭，请检查并修正版本号。",
                                    "版本号格式错误",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                                return false;
                            }
                            
                            // 版本号格式正确，解析并显示
                            ParseVersion(currentVersion);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载当前版本号失败：" + ex.Message, "错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Values outside a control's Minimum/Maximum throw (for example major 0 or 10). The catch
        /// rethrows this, so the caller reports the error and the form closes instead of showing
        /// a partly default version.
        /// </summary>
        private void ParseVersion(string version)
        {
            try
            {
                string[] parts = version.Split('.');
                if (parts.Length == 4)
                {
                    // Each assignment raises OnValueChanged, so the day limit and preview are
                    // recomputed after every field.
                    numMajor.Value = decimal.Parse(parts[0]);
                    numMinor.Value = decimal.Parse(parts[1]);
                    numRevision.Value = decimal.Parse(parts[2]);
                    
                    string datePart = parts[3];
                    // In this flow the value has already passed validation, so the last part has
                    // ten digits: 2026010901 splits into 2026, 01, 09 and sequence 01. A part of
                    // exactly eight digits would give sequence 1, and a shorter one leaves the
                    // date boxes unchanged.
                    if (datePart.Length >= 8)
                    {
                        string year = datePart.Substring(0, 4);
                        string month = datePart.Substring(4, 2);
                        string day = datePart.Substring(6, 2);
                        string seq = datePart.Length > 8 ? datePart.Substring(8) : "1";
                        
                        numYear.Value = decimal.Parse(year);
                        numMonth.Value = decimal.Parse(month);
                        numDay.Value = decimal.Parse(day);
                        numSequence.Value = decimal.Parse(seq);
                    }
                }
            }
            catch
            {
                // 解析失败，交由调用方报告错误
                throw;
            }
        }

        /// <summary>
        /// This is the shared ValueChanged handler for all seven boxes. Outside loading, a year
        /// edit lifts the floor to the current year and snaps an earlier value up with a warning;
        /// month edits refresh the day limit. Every change ends by refreshing the preview.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            // 如果修改的是年份（且不在加载中），确保不能低于当前年份
            if (!isLoading && sender == numYear)
            {
                int currentYear = DateTime.Now.Year;
                
                // 更新年份的最小值为当前年份
                if (numYear.Minimum < currentYear)
                {
                    numYear.Minimum = currentYear;
                }
                
                if (numYear.Value < currentYear)
                {
                    // Assigning here re-enters this handler, but the value then meets the floor,
                    // so the nested call only refreshes the day limit and the preview.
                    numYear.Value = currentYear;
                    MessageBox.Show(
                        $"年份不能低于当前年份（{currentYear}年）！",
                        "输入错误",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                
                // 年份改变时，需要重新计算当月的天数
                UpdateDayMaxValue();
            }
            // 如果修改的是月份或年份，需要更新日期的最大值
            else if (sender == numMonth || sender == numYear)
            {
                UpdateDayMaxValue();
            }
            
            UpdatePreview();
        }

        /// <summary>
        /// Caps the day at the length of the selected month; for example, year 2000 and month 2
        /// give 29, so a day of 31 becomes 29. This stops the preview from failing the month-length
        /// check in ValidateVersion.
        /// </summary>
        private void UpdateDayMaxValue()
        {
            int year = (int)numYear.Value;
            int month = (int)numMonth.Value;
            int daysInMonth = DateTime.DaysInMonth(year, month);
            
            // 更新日期的最大值
            numDay.Maximum = daysInMonth;
            
            // 如果当前日期超过了该月的最大天数，调整为该月的最后一天
            if (numDay.Value > daysInMonth)
            {
                numDay.Value = daysInMonth;
            }
        }

        /// <summary>
        /// The day cap is applied first so the string built next never carries a day beyond the
        /// month. The year-limited check then sets the preview colour and the save button state.
        /// </summary>
        private void UpdatePreview()
        {
            // 先更新日期的最大值
            UpdateDayMaxValue();
            
            string version = GenerateVersionString();
            txtPreview.Text = version;
            
            // 验证版本号格式（不限制年份）
            bool isValid = ValidateVersion(version, true);
            
            if (isValid)
            {
                txtPreview.ForeColor = Color.Black;
                btnGenerate.Enabled = true;
            }
            else
            {
                txtPreview.ForeColor = Color.Red;
                btnGenerate.Enabled = false;
            }
        }

        private string GenerateVersionString()
        {
            int major = (int)numMajor.Value;
            int minor = (int)numMinor.Value;
            int revision = (int)numRevision.Value;
            int year = (int)numYear.Value;
            int month = (int)numMonth.Value;
            int day = (int)numDay.Value;
            int sequence = (int)numSequence.Value;

            // Padding produces the ten-digit last part that ValidateVersion requires. Major 8,
            // minor 0, revision 0, year 2026, month 1, day 9 and sequence 1 give 8.0.0.2026010901.
            string dateStr = $"{year:D4}{month:D2}{day:D2}{sequence:D2}";
            return $"{major}.{minor}.{revision}.{dateStr}";
        }

        /// <summary>
        /// Requires four dot-separated parts: three integers and a ten-digit date part whose month,
        /// day (checked against the real month length) and sequence 1 to 99 are all in range.
        /// checkYearLimit picks the year rule: current year through 9999, or 2000 through 9999. Any
        /// exception yields false.
        /// </summary>
        private bool ValidateVersion(string version, bool checkYearLimit = true)
        {
            try
            {
                string[] parts = version.Split('.');
                if (parts.Length != 4)
                    return false;

                if (!int.TryParse(parts[0], out int major) ||
                    !int.TryParse(parts[1], out int minor) ||
                    !int.TryParse(parts[2], out int revision))
                    return false;

                string datePart = parts[3];
                if (datePart.Length != 10)
                    return false;

                if (!long.TryParse(datePart, out long dateValue))
                    return false;

                string yearStr = datePart.Substring(0, 4);
                string monthStr = datePart.Substring(4, 2);
                string dayStr = datePart.Substring(6, 2);
                string seqStr = datePart.Substring(8, 2);

                int year = int.Parse(yearStr);
                int month = int.Parse(monthStr);
                int day = int.Parse(dayStr);
                int seq = int.Parse(seqStr);

                // 如果checkYearLimit为true，进行年份限制验证
                if (checkYearLimit)
                {
                    int currentYear = DateTime.Now.Year;
                    if (year < currentYear || year > 9999)
                        return false;
                }
                else
                {
                    // 文件验证时：只检查年份是否在合理范围内（2000-9999），不限制当前年份
                    if (year < 2000 || year > 9999)
                        return false;
                }

                if (month < 1 || month > 12)
                    return false;

                if (day < 1 || day > DateTime.DaysInMonth(year, month))
                    return false;

                if (seq < 1 || seq > 99)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Repeats the year and format checks at click time, and any failure stops before the file
        /// is touched. An exception from saving is shown in both the status label and a message
        /// box.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                // 验证年份必须大于等于当前年份（最终确认）
                int currentYear = DateTime.Now.Year;
                if (numYear.Value < currentYear)
                {
                    MessageBox.Show(
                        $"年份不能低于当前年份（{currentYear}年）！",
                        "输入错误",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    // Resetting the year fires OnValueChanged, which refreshes the preview; the
                    // user must click again to save.
                    numYear.Value = currentYear;
                    return;
                }

                string version = GenerateVersionString();
                
                // 验证生成的版本号（生成时需要年份限制）
                if (!ValidateVersion(version, true))
                {
                    MessageBox.Show("版本号格式不正确，请检查输入！", "错误", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // 写入文件（文件写入时不做年份限制）
                SaveVersionToFile(version);
                
                lblStatus.Text = "版本号已成功保存！";
                lblStatus.ForeColor = Color.Green;
                
                MessageBox.Show("版本号已成功保存到文件！\n版本号：" + version, "成功", 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                lblStatus.Text = "保存失败：" + ex.Message;
                lblStatus.ForeColor = Color.Red;
                MessageBox.Show("保存版本号失败：" + ex.Message, "错误", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces the text of the existing Local element in place and never creates the file or
        /// the element. PreserveWhitespace keeps the file's original layout when it is saved. Every
        /// failure, including the two thrown here, is rethrown wrapped with the original as its
        /// inner exception.
        /// </summary>
        private void SaveVersionToFile(string version)
        {
            try
            {
                // 检查文件是否存在，如果不存在则抛出异常
                if (!File.Exists(versionFilePath))
                {
                    throw new Exception("版本号文件不存在，无法保存。请先创建 version.client 文件。");
                }
                
                XmlDocument doc = new XmlDocument();
                doc.PreserveWhitespace = true; // 保留原始格式
                doc.Load(versionFilePath);

                XmlNode localNode = doc.SelectSingleNode("//Local");
                if (localNode == null)
                {
                    throw new Exception("版本号文件中不存在 Local 节点，无法保存。");
                }

                localNode.InnerText = version;
                doc.Save(versionFilePath);
            }
            catch (Exception ex)
            {
                throw new Exception("保存文件时出错：" + ex.Message, ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every box is wired to OnValueChanged. The limits set here (major 1 to 9, minor and
        /// revision 0 to 9, sequence 1 to 99) bound what GenerateVersionString can produce.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMajor = new Label();
            this.lblMinor = new Label();
            this.lblRevision = new Label();
            this.lblYear = new Label();
            this.lblMonth = new Label();
            this.lblDay = new Label();
            this.lblSequence = new Label();
            this.numMajor = new NumericUpDown();
            this.numMinor = new NumericUpDown();
            this.numRevision = new NumericUpDown();
            this.numYear = new NumericUpDown();
            this.numMonth = new NumericUpDown();
            this.numDay = new NumericUpDown();
            this.numSequence = new NumericUpDown();
            this.lblPreview = new Label();
            this.txtPreview = new TextBox();
            this.btnGenerate = new Button();
            this.lblStatus = new Label();

            ((System.ComponentModel.ISupportInitialize)(this.numMajor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRevision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSequence)).BeginInit();
            this.SuspendLayout();

            // lblMajor
            this.lblMajor.AutoSize = true;
            this.lblMajor.Location = new Point(30, 30);
            this.lblMajor.Name = "lblMajor";
            this.lblMajor.Size = new Size(53, 12);
            this.lblMajor.TabIndex = 0;
            this.lblMajor.Text = "主版本：";

            // lblMinor
            this.lblMinor.AutoSize = true;
            this.lblMinor.Location = new Point(30, 70);
            this.lblMinor.Name = "lblMinor";
            this.lblMinor.Size = new Size(53, 12);
            this.lblMinor.TabIndex = 1;
            this.lblMinor.Text = "次版本：";

            // lblRevision
            this.lblRevision.AutoSize = true;
            this.lblRevision.Location = new Point(30, 110);
            this.lblRevision.Name = "lblRevision";
            this.lblRevision.Size = new Size(65, 12);
            this.lblRevision.TabIndex = 2;
            this.lblRevision.Text = "修订版本：";

            // lblYear
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new Point(30, 150);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new Size(41, 12);
            this.lblYear.TabIndex = 3;
            this.lblYear.Text = "年份：";

            // lblMonth
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new Point(30, 190);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new Size(41, 12);
            this.lblMonth.TabIndex = 4;
            this.lblMonth.Text = "月份：";

            // lblDay
            this.lblDay.AutoSize = true;
            this.lblDay.Location = new Point(30, 230);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new Size(41, 12);
            this.lblDay.TabIndex = 5;
            this.lblDay.Text = "日期：";

            // lblSequence
            this.lblSequence.AutoSize = true;
            this.lblSequence.Location = new Point(30, 270);
            this.lblSequence.Name = "lblSequence";
            this.lblSequence.Size = new Size(65, 12);
            this.lblSequence.TabIndex = 6;
            this.lblSequence.Text = "序号(2位)：";

            // numMajor
            this.numMajor.Location = new Point(120, 28);
            this.numMajor.Minimum = 1;
            this.numMajor.Maximum = 9;
            this.numMajor.Name = "numMajor";
            this.numMajor.Size = new Size(120, 21);
            this.numMajor.TabIndex = 7;
            this.numMajor.Value = 8;
            this.numMajor.ValueChanged += OnValueChanged;

            // numMinor
            this.numMinor.Location = new Point(120, 68);
            this.numMinor.Minimum = 0;
            this.numMinor.Maximum = 9;
            this.numMinor.Name = "numMinor";
            this.numMinor.Size = new Size(120, 21);
            this.numMinor.TabIndex = 8;
            this.numMinor.ValueChanged += OnValueChanged;

            // numRevision
            this.numRevision.Location = new Point(120, 108);
            this.numRevision.Minimum = 0;
            this.numRevision.Maximum = 9;
            this.numRevision.Name = "numRevision";
            this.numRevision.Size = new Size(120, 21);
            this.numRevision.TabIndex = 9;
            this.numRevision.ValueChanged += OnValueChanged;

            // numYear
            this.numYear.Location = new Point(120, 148);
            this.numYear.Minimum = 2000;
            this.numYear.Maximum = 9999;
            this.numYear.Name = "numYear";
            this.numYear.Size = new Size(120, 21);
            this.numYear.TabIndex = 10;
            this.numYear.Value = 2026;
            this.numYear.ValueChanged += OnValueChanged;

            // numMonth
            this.numMonth.Location = new Point(120, 188);
            this.numMonth.Minimum = 1;
            this.numMonth.Maximum = 12;
            this.numMonth.Name = "numMonth";
            this.numMonth.Size = new Size(120, 21);
            this.numMonth.TabIndex = 11;
            this.numMonth.Value = 1;
            this.numMonth.ValueChanged += OnValueChanged;

            // numDay
            this.numDay.Location = new Point(120, 228);
            this.numDay.Minimum = 1;
            this.numDay.Maximum = 31;
            this.numDay.Name = "numDay";
            this.numDay.Size = new Size(120, 21);
            this.numDay.TabIndex = 12;
            this.numDay.Value = 9;
            this.numDay.ValueChanged += OnValueChanged;

            // numSequence
            this.numSequence.Location = new Point(120, 268);
            this.numSequence.Minimum = 1;
            this.numSequence.Maximum = 99;
            this.numSequence.Name = "numSequence";
            this.numSequence.Size = new Size(120, 21);
            this.numSequence.TabIndex = 13;
            this.numSequence.Value = 1;
            this.numSequence.ValueChanged += OnValueChanged;

            // lblPreview
            this.lblPreview.AutoSize = true;
            this.lblPreview.Location = new Point(30, 320);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new Size(65, 12);
            this.lblPreview.TabIndex = 14;
            this.lblPreview.Text = "版本预览：";

            // txtPreview
            this.txtPreview.Location = new Point(120, 317);
            this.txtPreview.Name = "txtPreview";
            this.txtPreview.ReadOnly = true;
            this.txtPreview.Size = new Size(200, 21);
            this.txtPreview.TabIndex = 15;

            // btnGenerate
            this.btnGenerate.Location = new Point(120, 360);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new Size(120, 35);
            this.btnGenerate.TabIndex = 16;
            this.btnGenerate.Text = "生成并保存";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += btnGenerate_Click;

            // lblStatus
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(30, 410);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(0, 12);
            this.lblStatus.TabIndex = 17;
            this.lblStatus.ForeColor = Color.Green;

            // FrmVersion
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 450);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.txtPreview);
            this.Controls.Add(this.lblPreview);
            this.Controls.Add(this.numSequence);
            this.Controls.Add(this.numDay);
            this.Controls.Add(this.numMonth);
            this.Controls.Add(this.numYear);
            this.Controls.Add(this.numRevision);
            this.Controls.Add(this.numMinor);
            this.Controls.Add(this.numMajor);
            this.Controls.Add(this.lblSequence);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.lblMonth);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.lblRevision);
            this.Controls.Add(this.lblMinor);
            this.Controls.Add(this.lblMajor);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVersion";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "版本号生成工具";
            this.Load += FrmVersion_Load;
            ((System.ComponentModel.ISupportInitialize)(this.numMajor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRevision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSequence)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

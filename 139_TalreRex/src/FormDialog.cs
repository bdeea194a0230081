using System;
using System.Windows.Forms;
using Pridevio.Utils;
using TalreRex.Entities;
using DaemonConvert = TalreRex.Utils.UTConvert;
using UtcConvert = Pridevio.Utils.UTConvert;

namespace TalreRex
{
    /// <summary>
    /// 网页要本地文件路径时（GetLocalFilePath）打开的选择文件对话框：显示时即弹出文件选择，选择结果
    /// （{"code":"0","result":路径}，取消为 0x06000004）留在 DialogVal 中，然后关闭
    /// </summary>
    public class FormDialog : Form
    {
        /// <summary>最近一次选择的结果（JSON）</summary>
        internal static string DialogVal = string.Empty;

        public FormDialog()
        {
            Text = "选择文件";
            ShowInTaskbar = false;
            TopMost = true;
            Opacity = 0;
            Shown += FormDialog_Shown;
        }

        private void FormDialog_Shown(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "所有文件|*.*" })
            {
                Result result;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    result = new Result { code = "0", result = dialog.FileName };
                }
                else
                {
                    result = DaemonConvert.ToFormattedJson(UtcConvert.ToErrRet(PRIDEVIOErrs.ErrCode.E0x06000004, ""));
                }
                DialogVal = UTCFn.SerializeToJson(result);
            }
            Close();
        }
    }
}

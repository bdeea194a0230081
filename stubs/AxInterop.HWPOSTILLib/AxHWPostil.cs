// Stand-in for the HWPostil ActiveX control (a document viewer with e-seal functions) and its
// wrapper AxHWPOSTILLib.AxHWPostil. There is no ActiveX here, and the seal key and its sign-in are
// not rebuilt: the control is a plain Control that opens a file, counts its pages, saves a copy
// and reports "no key" to Login, so sealing reports failure and no seal is ever counted.
using System;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxHWPOSTILLib
{
    /// <summary>NotifyAfterAction 的参数。</summary>
    public class _DHWPostilEvents_NotifyAfterActionEvent
    {
        public _DHWPostilEvents_NotifyAfterActionEvent(int lActionType, int lType, string strName, string strValue)
        {
            this.lActionType = lActionType;
            this.lType = lType;
            this.strName = strName;
            this.strValue = strValue;
        }

        public int lActionType;
        public int lType;
        public string strName;
        public string strValue;
    }

    public delegate void _DHWPostilEvents_NotifyAfterActionEventHandler(object sender, _DHWPostilEvents_NotifyAfterActionEvent e);

    /// <summary>HWPostil 控件的替身。</summary>
    public class AxHWPostil : Control, ISupportInitialize
    {
        private string _path;
        private int _saved = 1;

        public event _DHWPostilEvents_NotifyAfterActionEventHandler NotifyAfterAction;

        public AxHost.State OcxState { get; set; }
        public int ShowToolBar { get; set; } = 1;
        public int ShowDefMenu { get; set; } = 1;
        public bool ShowScrollBarButton { get; set; } = true;
        public int ShowView { get; set; }
        public int CurrAction { get; set; }
        public int CurrPage { get; set; }
        public int PageCount { get; private set; }
        public string PathName => _path ?? string.Empty;
        public string WaterMarkTextOrPath { get; set; }
        public int WaterMarkTextColor { get; set; }
        public int WaterMarkPosX { get; set; }
        public int WaterMarkPosY { get; set; }
        public short WaterMarkMode { get; set; }
        public int WaterMarkAngle { get; set; }
        public short WaterMarkAlpha { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>打开文件：1 成功，0 失败。PDF 的页数从其页面对象数得出。</summary>
        public int LoadFile(string bstrFileName)
        {
            if (string.IsNullOrEmpty(bstrFileName) || !File.Exists(bstrFileName)) return 0;
            _path = bstrFileName;
            var text = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(bstrFileName));
            PageCount = Math.Max(1, Regex.Matches(text, @"/Type\s*/Page(?![s\w])").Count);
            CurrPage = 0;
            _saved = 1;
            NotifyAfterAction?.Invoke(this, new _DHWPostilEvents_NotifyAfterActionEvent(1, 0, "", bstrFileName));
            return 1;
        }

        public int IsOpened() => _path != null ? 1 : 0;
        public int IsOpening() => 0;
        public int IsSaved() => _saved;
        public void SetSaved(short saved) { _saved = saved; }

        /// <summary>印章钥匙的登录：这里没有钥匙，总是返回失败（-1）。</summary>
        public int Login(string bstrUserName, int lUserType, int lUserRight, string bstrPassword, string bstrReserved) => -1;

        /// <summary>骑缝章：没有钥匙，不加盖，返回 0。</summary>
        public int AddQifengSeal(int lType, string bstrPos, string bstrReserved, string bstrSealName) => 0;

        /// <summary>已盖印章数：这里从不加盖，为 0。</summary>
        public int GetNoteNum(int lType) => 0;

        public int SetValue(string bstrName, string bstrValue) => 1;
        public int HideMenuItem(int lMenuItem) => 1;

        /// <summary>另存为：把打开的文件复制过去，1 成功，0 失败。</summary>
        public int SaveTo(string bstrFileName, string bstrFileType, int lParam)
        {
            if (_path == null) return 0;
            if (!string.Equals(Path.GetFullPath(_path), Path.GetFullPath(bstrFileName), StringComparison.Ordinal)) File.Copy(_path, bstrFileName, true);
            _saved = 1;
            return 1;
        }

        /// <summary>关闭文件：1 成功。</summary>
        public int CloseDoc(int lSaveFlag)
        {
            _path = null;
            PageCount = 0;
            return 1;
        }
    }
}

// Stand-in for the interop declarations of the NorvaRix PDF seal control that 067_NorvaRix lacks
// (a COM type library that can't be had here): the coclass interface its class names, the
// managed event interface, and the methods of the control that AxNorvaRix.AxMINETIAPdfSeal (001)
// forwards to but 067's _DBJCAPdfSeal does not declare (their DispIds are not known here). They are compiled into NorvaRix with 067. There is no COM class behind
// them here, so AxNorvaRix.AxMINETIAPdfSeal (001) never gets a control object.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorvaRix
{
    [ComImport]
    [Guid("8667822D-3641-4C91-9006-07FD0191BBEA")]
    [CoClass(typeof(MINETIAPdfSealClass))]
    public interface MINETIAPdfSeal : _DBJCAPdfSeal, _DBJCAPdfSealEvents_Event
    {
    }

    /// <summary>
    /// 签章控件的事件
    /// </summary>
    [ComVisible(false)]
    public interface _DBJCAPdfSealEvents_Event
    {
        event _DBJCAPdfSealEvents_GetHashSignEventHandler GetHashSign;
    }

    public partial interface _DBJCAPdfSeal
    {
        string Pdf_GetFilePath();
        int GetFileChange();
        int Pdf_Save_Path(string savePath);
        int Pdf_BatchSign();
        void Pdf_Show_Outline();
        string Pdf_GetFileBase64();
        string FileBatchSeal();
        string FileBatchVerify();
        int EnableTools(string toolNames, int state);
        string FileBatchSignByPath(string strPaths);
        string FileBatchVerifyByPath(string strPaths);
        int Pdf_GetSealCount();
    }

    public partial class MINETIAPdfSealClass
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern string Pdf_GetFilePath();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int GetFileChange();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Pdf_Save_Path(string savePath);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Pdf_BatchSign();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Pdf_Show_Outline();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern string Pdf_GetFileBase64();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern string FileBatchSeal();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern string FileBatchVerify();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int EnableTools(string toolNames, int state);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern string FileBatchSignByPath(string strPaths);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern string FileBatchVerifyByPath(string strPaths);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Pdf_GetSealCount();
    }
}

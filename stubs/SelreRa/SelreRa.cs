// Stand-in for the interop library SelreRa of the Britetor ActiveX control (a COM type library that can't be
// had here): the event interface that AxSelreRa.AxBritetorCtrlEventMulticaster (004) implements. The part
// handles none of the control's events, so the interface declares none.
namespace SelreRa
{
    /// <summary>
    /// 控件的事件接口
    /// </summary>
    public interface _DBritetorCtrlEvents
    {
    }
}

// Stand-in for the ActiveX wrapper AxFormSealCtrl of the TorleVex form-seal control, which 075_AxTorleVex
// lacks (the wrapper is generated from a COM type library that can't be had here). Under Mono an AxHost
// gets no window, so it is a plain Control; 075's event multicaster is the only code that names it.
namespace AxTorleVex
{
    public class AxFormSealCtrl : System.Windows.Forms.Control
    {
    }
}

// Stand-in for the ActiveX wrapper AxBritetorCtrl of the Britetor control, which 004_AxSelreRa lacks (the
// wrapper is generated from a COM type library that can't be had here). Under Mono an AxHost gets no
// window, so it is a plain Control; 004's event multicaster is the only code that names it.
namespace AxSelreRa
{
    public class AxBritetorCtrl : System.Windows.Forms.Control
    {
    }
}

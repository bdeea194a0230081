/*
 * Implements the control's event interface as a sink holding a reference to its owning wrapper
 * control.
 */
namespace AxSelreRa {

    /// <summary>
    /// No COM class interface is generated, so COM sees only the implemented interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxBritetorCtrlEventMulticaster : SelreRa._DBritetorCtrlEvents {

        private AxBritetorCtrl parent;

        public AxBritetorCtrlEventMulticaster(AxBritetorCtrl parent) {
            this.parent = parent;
        }
    }
}

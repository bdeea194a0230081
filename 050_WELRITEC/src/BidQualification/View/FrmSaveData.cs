/*
 * Borderless helper form with no taskbar entry. When it loads, it runs a supplied delegate on a
 * background thread. If auto-close is on, it then sets DialogResult to OK on the UI thread, which
 * ends a ShowDialog call.
 */
using WELRITEC.BaseModel.BidFile;
using System.Windows.Forms;

namespace WELRITEC.BidQualification.View
{
    public partial class FrmSaveData : Form
    {
        /// <summary>
        /// Each delegate constructor sets only one of these two fields.
        /// </summary>
        MethodInvoker methodEvent;
        System.EventHandler saveDataHandler;

        /// <summary>
        /// 调用关闭的控件
        /// </summary>
        private Control invokeControl;
        /// <summary>
        /// 方法执行后是否自动关闭 默认自动关闭
        /// </summary>
        private bool isAutoClose=true;

        public FrmSaveData()
        {
            InitializeComponent();
            // With no work to run, auto-close is turned off, so the form stays open.
            this.isAutoClose = false;
        }

        public FrmSaveData(Control invokeControl,System.EventHandler savaEventHandler)
        {
            InitializeComponent();
            this.saveDataHandler = savaEventHandler;
            this.invokeControl = invokeControl;
        }
        public FrmSaveData(Control invokeControl,MethodInvoker methodHandler)
        {
            InitializeComponent();
            this.methodEvent = methodHandler;
            this.invokeControl = invokeControl;
        }

        private void FrmSaveData_Load(object sender, System.EventArgs e)
        {
            // The work runs off the UI thread. The method delegate runs first, then the event
            // handler, which gets this form and the Load EventArgs.
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                if(methodEvent!=null)
                    methodEvent();
                if(saveDataHandler!=null)
                    saveDataHandler(this, e);
                if (isAutoClose)
                {
                   
                    // Marshals through invokeControl, or through this form when none was given.
                    BaseCommonHelper.ControlInvoke((invokeControl == null ? this : invokeControl), new MethodInvoker(() => this.DialogResult = DialogResult.OK), false);
                  
                }
               
            }));
            thread.Start();
            // Runs right after Start, likely before the work ends, and shrinks the form to a
            // pixel.
            this.Size = new System.Drawing.Size(1, 1);
            
        }
    }
}

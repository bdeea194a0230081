/*
 * Runs a supplied save delegate on a worker thread while this borderless, taskbar-hidden form is
 * open, then sets DialogResult to OK. The Load handler starts the thread and shrinks the window to
 * 1x1 pixel.
 */
using WELRITEC.BaseModel.BidFile;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BidAttachedTable.View
{
	public class FrmSaveData : Form
	{
		private EventHandler saveDataHandler;
		private MethodInvoker methodEvent;
		private Control invokeControl;
		private bool isAutoClose = true;
		private System.ComponentModel.IContainer components = null;

		public FrmSaveData()
		{
			InitializeComponent();
			// No delegate is set here, so the form is never auto-closed.
			isAutoClose = false;
		}
		public FrmSaveData(Control invokeControl, EventHandler savaEventHandler)
		{
			InitializeComponent();
			saveDataHandler = savaEventHandler;
			this.invokeControl = invokeControl;
		}
		public FrmSaveData(Control invokeControl, MethodInvoker methodHandler)
		{
			InitializeComponent();
			methodEvent = methodHandler;
			this.invokeControl = invokeControl;
		}
		private void FrmSaveData_Load(object sender, EventArgs e)
		{
			new System.Threading.Thread(new System.Threading.ThreadStart(() =>
			{
				// Either delegate may be null; the invoker runs before the event handler.
				methodEvent?.Invoke();
				saveDataHandler?.Invoke(this, e);
				if (isAutoClose)
				{
					// Marshalled through invokeControl, or this form when null, because the worker
					// thread must not set form properties directly.
					BaseCommonHelper.ControlInvoke(invokeControl ?? this, new MethodInvoker(() => this.DialogResult = DialogResult.OK), false);
				}
			})).Start();
			this.Size = new Size(1, 1);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(7F, 17F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(367, 96);
			this.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Margin = new Padding(3, 4, 3, 4);
			this.Name = "FrmSaveData";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "FrmSaveData";
			this.Load += new EventHandler(this.FrmSaveData_Load);
			this.ResumeLayout(false);
		}
	}
}

/*
 * Holds the navigation labels, panels and frame of the bid editor and drives moves between its
 * four steps. GetStateByName maps a label's Name to a state object that is built once. Request
 * performs a move by asking the current state to leave and, only if it agrees, asking the target
 * state to enter. hitLbl, _currentLbl, CurrentState and TargetState must all be set before Request
 * does anything.
 */
using WELRITEC.BaseLibrary;
using System;
using System.Collections;
using System.Windows.Forms;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// 工程招标编辑器
    /// </summary>
    public class IProjectControl
    {
        private IState currentState;
        private IState targetState;
        internal System.Windows.Forms.PictureBox picFileEdit;
        internal System.Windows.Forms.PictureBox picCheckData;
        internal System.Windows.Forms.PictureBox picSignature;
        internal System.Windows.Forms.PictureBox picUpload;
        public Views.Shared.FrmFrame _frmFrame;
        public Label lblFileEdit;
        public Label lblCheckData;
        public Label lblSignature;
        public Label lblUpload;
        public Panel pnlFileEdit;
        public Panel pnlCheckData;
        public Panel pnlSignature;
        public Panel pnlUpload;

        public IState CurrentState
        {
            get { return currentState; }
            set { currentState = value; }
        }

        public IState TargetState
        {
            get { return targetState; }
            set { targetState = value; }
        }

        private Hashtable _states = new Hashtable();
        public Label hitLbl = null;
        public Label _currentLbl = null;

        public IProjectControl()
        {
        }

        public IState GetStateByName(string p)
        {
            // The table is filled on the first call, so all four labels must be assigned by then.
            // Later calls reuse the same state objects, which is what lets FinishState keep its
            // saved PDF path. A name that is not a key returns null, and two labels with the same
            // Name make Add throw.
            if (_states.Count <= 0)
            {
                _states.Add(this.lblFileEdit.Name, new FileEditState(this));
                _states.Add(this.lblCheckData.Name, new CheckDataState(this));
                _states.Add(this.lblSignature.Name, new FinishState(this)); //在状态机中用了相同变量(FinishState)
                _states.Add(this.lblUpload.Name, new UploadFileState(this));
            }
            return (IState)_states[p];
        }

        /// <summary>
        /// 请求处理
        /// </summary>
        public virtual void Request()
        {
            // Missing labels are logged and missing states return silently; in every early return
            // no state handler runs.
            if (_currentLbl == null)
            {
                Comm.Library.LogHelper.WriteLog(string.Format("当前状态：{0}未初始化实例。", "_currentLbl"));
                return;
            }
            else if (this.hitLbl == null)
            {
                Comm.Library.LogHelper.WriteLog(string.Format("目标状态：{0}未初始化实例。", "hitLbl"));
                return;
            }

            //当前状态切换至目标状态

            if (CurrentState == null)
            {
                return;
            }

            if (TargetState == null)
            {
                return;
            }

            bool blnSuccess = CurrentState.MenuNavigationBeforeHandle();
            if (blnSuccess)
            {
                TargetState.MenuNavigationHandle();
            }
        }

        private void DisableState(Label lbl)
        {
            lbl.BackColor = System.Drawing.Color.Transparent;
            lbl.ForeColor = System.Drawing.Color.White;
            lbl.Enabled = false;
        }
    }
}

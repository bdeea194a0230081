/*
 * Carries an error message, code and optional exception to ExceptionEvent subscribers; the list
 * view reuses one instance per control.
 */
using System;

namespace WELRITEC.ObjectListViewExColumnLoad.Model
{

    public class ExceptionEventArgs : EventArgs
    {
        public string ErrMsg { get; set; }
        public string ErrCode { get; set; }
        public Exception Exception { get; set; }
        public ExceptionEventArgs() { }
        public ExceptionEventArgs(string errMsg)
        {
            this.ErrMsg = errMsg;
        }
    }
}

/*
 * Extension helpers for WinForms controls, objects and strings: running a delegate on a control's
 * UI thread, testing whether a value holds data, and reading a string as a boolean.
 */
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace WELRITEC.BaseModel.BidFile
{
    public static class BaseCommonHelper
    {
        public static void ControlInvoke(this Control ctl, MethodInvoker method, bool isForced = false)
        {
            // A disposed control skips the delegate silently.
            if (ctl.IsDisposed) return;
            if (ctl.InvokeRequired) { //在ThreadB线程上调用
                // From another thread with no handle yet, the delegate is dropped instead of
                // invoked.
                if (!ctl.IsHandleCreated) return;
                ctl.Invoke(method); //通过Invoke方法，在ThreadA线程上执行
            }
            else {
                if (isForced && ctl.IsHandleCreated)//强制同步
                    ctl.Invoke(method);
                else  //在ThreadA线程上调用
                    method.Invoke();
            }
        }

        /// <summary>
        /// 判断是否有数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsHasData<T>(this T obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (obj.GetType().IsValueType)
            {
                return true;
            }
            // Value types such as 0 count as data, and only collections are checked by Count, so
            // an empty string returns true.
            ICollection collection = obj as ICollection;
            if (collection != null)
            {
                return collection.Count > 0;
            }
            return true;
        }

        public static bool IsTrue(this string str)
        {
            if (str == null)
            {
                return false;
            }
            // bool.Parse accepts only true or false in any case; text such as "1" throws
            // FormatException.
            return !string.IsNullOrEmpty(str) && bool.Parse(str);
        }
    }
}

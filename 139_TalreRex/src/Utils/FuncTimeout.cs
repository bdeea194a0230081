using System;
using System.Threading;

namespace TalreRex
{
    /// <summary>
    /// 限时执行：doAction 在另一线程上运行委托，timeout 毫秒内完成时返回其结果，超时（或委托抛出异常）时返回 null
    /// </summary>
    public class FuncTimeout
    {
        private readonly Func<object[], object> func;
        private readonly int timeout;

        public FuncTimeout(Func<object[], object> func, int timeout)
        {
            this.func = func;
            this.timeout = timeout;
        }

        public object doAction(object[] param)
        {
            object result = null;
            Thread worker = new Thread(() =>
            {
                try
                {
                    result = func(param);
                }
                catch (Exception ex)
                {
                    Globals.logger.Error(ex);
                }
            });
            worker.IsBackground = true;
            worker.Start();
            return worker.Join(timeout) ? result : null;
        }
    }
}

/*
 * Acts as a static message hub that signals when each loading stage finishes. Producers call one
 * of the raise methods, which invokes the matching static event on the caller's thread, calling
 * handlers in the order they subscribed. When no handler is attached, a call does nothing. An
 * exception thrown by a handler reaches the caller and skips the handlers after it. Because the
 * events are static, subscribers stay referenced until they unsubscribe.
 */
using System;
using WELRITEC.BaseLibrary;

namespace WELRITEC.InvalidClause.Common
{
    public class DataLoadFinish
    {
        /// <summary>
        /// Its signature matches EventHandler, so handlers written for EventHandler can subscribe.
        /// </summary>
        public delegate void SendDataLoadFinishMsg(Object sender,EventArgs e);//声明个委托

        /// <summary>
        /// SendMsg raises this event; the loading-finished events each have a raise method named
        /// after them.
        /// </summary>
        public static event SendDataLoadFinishMsg FileWatchEvent; //文件监控线程

        public static event SendDataLoadFinishMsg PrjInfoLoadingFinish; //项目信息
        public static event SendDataLoadFinishMsg StructuralIndicatorsNaviLoadingFinish; //项目架构,指标信息
        public static event SendDataLoadFinishMsg BidPriceManagerLoadingFinish; //投标报价
        public static event SendDataLoadFinishMsg BillLoadingFinish; //工程量清单
        public static event SendDataLoadFinishMsg TenderStructLoadingFinish; //招标文件结构
        public static event SendDataLoadFinishMsg EditLoadingFinish; //编辑
        public static event SendDataLoadFinishMsg FinishLoadingFinish; //完成

        /// <summary>
        /// Despite its general name, SendMsg raises only FileWatchEvent.
        /// </summary>
        public static void SendMsg(Object sender, EventArgs e)
        {
            if (FileWatchEvent != null)
            {
                FileWatchEvent(sender, e);
            }
        }

        /// <summary>
        /// Each raise method passes sender and e through unchanged, so handlers see exactly what
        /// the producer supplied.
        /// </summary>
        public static void PrjInfoLoadingFinishSendMsg(Object sender, EventArgs e)
        {
            if (PrjInfoLoadingFinish != null)
            {
                PrjInfoLoadingFinish(sender, e);
            }
        }

        public static void StructuralIndicatorsNaviSendMsg(Object sender, EventArgs e)
        {
            if (StructuralIndicatorsNaviLoadingFinish != null)
            {
                StructuralIndicatorsNaviLoadingFinish(sender, e);
            }
        }

        public static void BidPriceManagerLoadingFinishSendMsg(Object sender, EventArgs e)
        {
            if (BidPriceManagerLoadingFinish != null)
            {
                BidPriceManagerLoadingFinish(sender, e);
            }
        }

        public static void BillLoadingFinishSendMsg(Object sender, EventArgs e)
        {
            if (BillLoadingFinish != null)
            {
                BillLoadingFinish(sender, e);
            }
        }

        public static void TenderStructLoadingFinishSendMsg(Object sender, EventArgs e)
        {
            if (TenderStructLoadingFinish != null)
            {
                TenderStructLoadingFinish(sender, e);
            }
        }

        public static void EditLoadingFinishSendMsg(Object sender, EventArgs e)
        {
            if (EditLoadingFinish != null)
            {
                EditLoadingFinish(sender, e);
            }
        }

        public static void FinishLoadingFinishSendMsg(Object sender, EventArgs e)
        {
            if (FinishLoadingFinish != null)
            {
                FinishLoadingFinish(sender, e);
            }
        }
    }
}

/*
 * Static helpers for the message list view: one sets the row height and white and light grey
 * alternating row colours on an ObjectListView, the other maps a row's message to a read or unread
 * image name by its viewState. Errors in either are logged instead of thrown.
 */
using System;
using System.Drawing;
using Comm.Library.Log;
using WELRITEC.MessageCenterService.Common;
using WELRITEC.MessageCenterService.Models;
using System.Windows.Forms;
using ObjectListViewEx;

namespace WELRITEC.MessageCenterService.Controller
{
    public class OlvController
    {
        /// <summary>
        /// 初始化olv
        /// </summary>
        /// <param name="objectListView1"></param>
        /// <param name="olvColumn1"></param>
        public static void InialOlv(ObjectListView objectListView1, OLVColumn olvColumn1)
        {
            try
            {
                // A null list is skipped without error.
                if (objectListView1 != null)
                {
                    objectListView1.RowHeight = Convert.ToInt32(30);
                    objectListView1.UseAlternatingBackColors = true;
                    objectListView1.BackColor = Color.FromArgb(255, 255, 255);
                    objectListView1.AlternateRowBackColor = Color.FromArgb(246, 246, 246);
                    objectListView1.Scrollable = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("消息中心-初始化olv错误,", ex);
            }
        }

        /// <summary>
        /// 加载已读状态图片
        /// </summary>
        /// <param name="rowObject"></param>
        /// <returns></returns>
        public static object ShowReadImage(object rowObject)
        {
            try
            {
                // A row object of another type makes the cast throw, which is logged and yields
                // null.
                var messageInfo = (OlvShowMessageInfo)rowObject;
                if (messageInfo == null)
                {
                    return null;
                }
                // Only the exact code 01 counts as read; any other value, null included, gives the
                // unread image.
                if (messageInfo.viewState == "01")
                {
                    return "hasread.png";
                }
                else
                {
                    return "hasnotread.png";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("消息中心-加载图片错误,", ex);
                return null;
            }
        }
    }
}

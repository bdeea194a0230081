/*
 * Watches USB device arrival and removal through WMI and turns them into the UkeyInsertEvent,
 * UkeyPlugEvent and UkeyChangedEvent notifications. startmonitor attaches one handler to two
 * watchers that poll within one second. The handler acts on only every other event, and on
 * insertion it confirms a key through GetKeyCount before setting UC_KeyInfo.IsInsertKey. When a
 * key marked as inserted is removed and the USB device count no longer matches kcou.KeyCount, a
 * background thread closes the open form and shows a tray notice. The events are raised without a
 * null check, so each needs a subscriber before monitoring starts.
 */
namespace TalreRex.Utils
{
    using System;
    using System.IO;
    using System.Management;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using PriveDor;
    using TalreRex;
    using static TalreRex.Controls.UC_CHKeyInfos;
    using Pridevio.Utils;

    public class USBEvent
    {
        public event UkeyHandler UkeyInsertEvent;

        public event UkeyHandler UkeyPlugEvent;

        public event UkeyHandler UkeyChangedEvent;

        // kernel32's profile reader in managed code (TorbeRio.IniFile), as Mono has none
        private static int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName)
        {
            return TorbeRio.IniFile.GetPrivateProfileString(lpAppName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);
        }
        /// <summary>
        /// Reads an INI value of up to 255 characters, strips spaces and splits it on {" and "}
        /// tokens, so {"A"} {"B"} becomes ["A","B"]. An empty path, a missing file or an empty
        /// value gives null.
        /// </summary>
        private static string[] readProfile(string configstr, string keyStr, string path)
        {
            if (path.Length == 0) return null;
            StringBuilder stringBuilder = new StringBuilder(256);
            string[] splitvalue = null;

            bool fileexist = File.Exists(path);
            if (fileexist)
            {
                GetPrivateProfileString(configstr, keyStr, "", stringBuilder, 0xff, path);
                if (stringBuilder.Length > 0)
                {
                    splitvalue = stringBuilder.ToString().Replace(" ", "").Split(new string[] { "{\"", "\"}" }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
            return splitvalue;
        }



        /// <summary>
        /// Passes USBEventHandler for both insertion and removal with a one-second WITHIN interval,
        /// so WMI finds changes by polling and reports them up to a second late.
        /// </summary>
        public void startmonitor()
        {
            AddUSBEventWatcher(new EventArrivedEventHandler(USBEventHandler),
                new EventArrivedEventHandler(USBEventHandler),
                new TimeSpan(0, 0, 1));

        }

        // Event handling
        private void USBEventHandler(object sender, EventArrivedEventArgs e)
        {
            try
            {
                lock (this.lockobj)
                {
                // Drops every second event: the first arrival finds 0, is handled and sets the
                // count to 1; the next finds 1, resets it to 0 and is dropped; the third is
                // handled again.
                if (this.eventRunCnt > 0)
                {
                    this.eventRunCnt = 0;
                }
                else
                {
                    // Monitor lets the same thread re-enter lockobj, so this inner lock never
                    // waits.
                    lock (this.lockobj)
                    {
                        this.eventRunCnt++;
                        if (e.NewEvent.ClassPath.ClassName.Equals("__InstanceCreationEvent"))
                        {
                            UkeyInsertEvent();
                            try
                            {
                                string ret = new privedor.Service().GetKeyCount();
                                Result result = UTCFn.DeserializeJson<Result>(ret);
                                // The insertion counts as a key when GetKeyCount reports code "0"
                                // or fails with the library-load message; FrmSingleton is then
                                // closed through disopose and IsInsertKey is set.
                                if ("0".Equals(result.code) || ret.Contains("Unable to load library"))
                                {
                                    if (UTCService.FrmSingleton != null)
                                    { UTCService.FrmSingleton.disopose(); }
                                    UC_KeyInfo.IsInsertKey = true;
                                }

                            }
                            catch (System.Exception ex) { Globals.logger.Error(ex); };
                            
                        }
                        else if (e.NewEvent.ClassPath.ClassName.Equals("__InstanceDeletionEvent"))
                        {
                            UkeyPlugEvent();
                            // Only a removal after a confirmed insertion is checked. If the
                            // current USB device count differs from kcou.KeyCount, PopKeyPlug
                            // starts on a background thread so the WMI callback is not held up.
                            if (UC_KeyInfo.IsInsertKey)
                            {
                                try
                                {
                                    UTCDriver u = new UTCDriver();

                                    if (u.GetUsbDevices().Count != kcou.KeyCount)
                                    {
                                        Thread t2 = new Thread(new ThreadStart(PopKeyPlug));
                                        t2.IsBackground = true;
                                        t2.Start();
                                    }

                                }
                                catch(System.Exception ex) { Globals.logger.Error(ex); }
                                    
                                
                                
                            }
                                // Cleared on every removal, so the next removal is checked only
                                // after another confirmed insertion.
                                UC_KeyInfo.IsInsertKey = false;

                        }
                        else
                        {
                            UkeyChangedEvent();
                        }

                    }
                }
                }
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
            }
        }

        /// <summary>
        /// Clears IsInsertKey, disposes the open FrmSingleton and shows a warning balloon with a
        /// 500 ms timeout on the tray icon; any error is logged.
        /// </summary>
        internal void PopKeyPlug()
        {
            try
            {
                UC_KeyInfo.IsInsertKey = false;

                if (UTCService.FrmSingleton != null)
                {
                    
                    UTCService.FrmSingleton.Dispose();
                }
                UTC_MainForm.mini_noti.ShowBalloonTip(500, "提醒", "电子签章已拔出", ToolTipIcon.Warning);
            }
            catch(Exception ex)
            {
                Globals.logger.Error("弹出对话框的时候报错：" + ex.ToString());
            }


        }

        private void AddUSBEventWatcher(EventArrivedEventHandler usbInsertHandler, EventArrivedEventHandler usbRemoveHandler, TimeSpan withinInterval)
        {
            try
            {
                // EnablePrivileges turns on the caller's privileges for the WMI connection to
                // root\CIMV2.
                ManagementScope scope = new ManagementScope(@"root\CIMV2")
                {
                    Options =
                {
                    EnablePrivileges = true
                }
                };
                if (usbInsertHandler != null)
                {
                    // Win32_USBControllerDevice associations are created and deleted as USB
                    // devices attach and detach, so these queries fire for any USB device, not
                    // only keys.
                    WqlEventQuery insertQuery = new WqlEventQuery("__InstanceCreationEvent", withinInterval, "TargetInstance isa 'Win32_USBControllerDevice'");
                    insertWatcher = new ManagementEventWatcher(scope, insertQuery);
                    insertWatcher.EventArrived += usbInsertHandler;
                    insertWatcher.Start();
                }
                if (usbRemoveHandler != null)
                {
                    WqlEventQuery removeQuery = new WqlEventQuery("__InstanceDeletionEvent", withinInterval, "TargetInstance isa 'Win32_USBControllerDevice'");

                    removeWatcher = new ManagementEventWatcher(scope, removeQuery);
                    removeWatcher.EventArrived += usbRemoveHandler;
                    removeWatcher.Start();
                }
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
            }

        }

        // Nested Types
        public delegate void UkeyHandler();

        // Fields
        private ManualResetEvent mut = new ManualResetEvent(true);
        /// <summary>
        /// Guards eventRunCnt, because WMI raises events on its own threads.
        /// </summary>
        private object lockobj = new object();
        private byte eventRunCnt = 0;
        /// <summary>
        /// Kept in fields so the started watchers stay referenced after AddUSBEventWatcher returns.
        /// </summary>
        private ManagementEventWatcher insertWatcher;
        private ManagementEventWatcher removeWatcher;
    }
}

/*
 * Keeps an in-memory log of operations keyed by timestamp. Each new entry raises
 * AddOprationInfoEvent and causes the whole log to be rewritten to oprateLogFile.txt under
 * Common.Consts.TenderPath. ReadOpratLogFile loads that file back into the same dictionary and
 * adds one CtrlOpration per entry to a given control. Calling it before AddOprationLog means
 * restored entries are kept in later rewrites. One shared instance is reached through Instance().
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace WELRITEC.BatchPacksBidOpening.Controllers
{
     public delegate void AddOpration(string key ,string value);

     public class OprateLogController
    {
        public event AddOpration AddOprationInfoEvent;

        private static OprateLogController _instance;

        /// <summary>
        /// The path is fixed when the instance is created, using TenderPath as it is at that
        /// moment.
        /// </summary>
        private string oprateLogFile = Common.Consts.TenderPath + "\\oprateLogFile.txt";
        private Dictionary<string, string> _dicOprationLog = null;

        private OprateLogController()
        { 
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same instance afterwards.
        /// </summary>
        public static OprateLogController Instance()
        {
            if (_instance == null)
                _instance = new OprateLogController();
            return _instance;
        }

        public void AddOprationLog(string log)
        {
            // Millisecond timestamp is the key; a second entry in the same millisecond takes the
            // next free timestamp.
            string key = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            if (_dicOprationLog == null)
                _dicOprationLog = new Dictionary<string, string>();
            while (_dicOprationLog.ContainsKey(key))
                key = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            if (!_dicOprationLog.ContainsKey(key))
            {
                _dicOprationLog.Add(key, log);

                if (AddOprationInfoEvent != null)
                {
                    AddOprationInfoEvent(key, log);
                }

                try
                {
                    // The file is deleted and rewritten in full each time, one key|value line per
                    // entry in UTF-8. An IO error is swallowed, and the entry stays in memory.
                    if (System.IO.File.Exists(oprateLogFile))
                        System.IO.File.Delete(oprateLogFile);
                    using (FileStream fs = new FileStream(oprateLogFile, FileMode.Create))
                    {
                    StringBuilder sb = new StringBuilder();
                    foreach (string str in _dicOprationLog.Keys)
                    {
                        sb.AppendLine(str + "|" + _dicOprationLog[str]);
                    }
                    byte[] buff = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
                    fs.Write(buff, 0, buff.Length);
                    fs.Flush();
                    fs.Close();
                    }
                }
                catch
                { }
            }
        }


        public void ReadOpratLogFile(System.Windows.Forms.Control c)
        {
            if (!System.IO.File.Exists(oprateLogFile))
                return;
            if (_dicOprationLog == null)
                _dicOprationLog = new Dictionary<string, string>();

            using (StreamReader sr = new StreamReader(oprateLogFile, Encoding.UTF8))
            {
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                if (String.IsNullOrEmpty(line.ToString()))
                {
                    continue;
                }
                // Expects "key|value"; a line without '|' is skipped, and the value may itself
                // contain '|'.
                string[] keyvalue = line.Split(new char[] { '|' }, 2);
                if (keyvalue.Length < 2)
                {
                    continue;
                }
                // Keys already in memory are skipped, so reading the file twice adds no duplicate
                // entries or controls.
                if (_dicOprationLog.ContainsKey(keyvalue[0]))
                {
                    continue;
                }
                _dicOprationLog.Add(keyvalue[0], keyvalue[1]);


                View.CtrlOpration co = new View.CtrlOpration(keyvalue[0], keyvalue[1]);
                co.Dock = System.Windows.Forms.DockStyle.Top;
                c.Controls.Add(co);
            }
            sr.Close();
            }

        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using WELRITEC.BatchPacksBidOpeningV4.View;
using System.Text;

namespace WELRITEC.BatchPacksBidOpeningV4.Controllers
{
    /// <summary>
    /// Singleton that keeps the operation log in memory, keyed by timestamp, and mirrors it to
    /// oprateLogFile.txt in the tender folder.
    /// </summary>
    public class OprateLogController
    {
        private static OprateLogController _instance = null;
        public event AddOpration AddOprationInfoEvent;
        private string oprateLogFile = Consts.TenderPath + "\\oprateLogFile.txt";
        private OprateLogController()
        {
        }
        private Dictionary<string,string> _dicOprationLog=null;
        public static OprateLogController Instance()
        {
            if(_instance == null)
                _instance = new OprateLogController();
            return _instance;
        }

        public void AddOprationLog(string log)
        {
            // The millisecond timestamp is the key. A second entry in the same millisecond takes
            // the next free timestamp.
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            if(_dicOprationLog==null)
                _dicOprationLog = new Dictionary<string, string>();
            while(_dicOprationLog.ContainsKey(now))
                now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            if(!_dicOprationLog.ContainsKey(now))
            {
                _dicOprationLog.Add(now,log);
                if(AddOprationInfoEvent!=null)
                {
                    AddOprationInfoEvent(now,log);
                }
                try
                {
                    // The whole file is rewritten from the dictionary on every new entry, not
                    // appended to.
                    if(File.Exists(oprateLogFile)) 
                        File.Delete(oprateLogFile);
                    using (FileStream fs = new FileStream(oprateLogFile, FileMode.Create))
                    {
                    StringBuilder sb = new StringBuilder();		
                    foreach (string key in _dicOprationLog.Keys)
                    {
                        sb.AppendLine(key+"|" + _dicOprationLog[key]);		
                    }
					
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
                    fs.Write(bytes, 0, bytes.Length);
                    fs.Flush();
                    fs.Close();
                    }
                }
                catch{}
            }
        }
        /// <summary>
        /// Loads saved entries and adds one CtrlOpration per line to c. Each line splits at '|'
        /// into time and text. Times already in the dictionary are skipped, so calling this again
        /// adds no duplicate controls.
        /// </summary>
        public void ReadOpratLogFile(System.Windows.Forms.Control c)
        {
            if (!File.Exists(oprateLogFile)) return;

            if(_dicOprationLog==null)
                _dicOprationLog = new Dictionary<string, string>();
            using (StreamReader sr = new StreamReader(oprateLogFile, Encoding.UTF8))
            {
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                if (string.IsNullOrEmpty(line))
                {
                    continue;
                }
                string[] strs = line.Split(new char[] { '|' }, 2);
                if(strs.Length < 2 || _dicOprationLog.ContainsKey(strs[0]))
                {
                    continue;
                }
                _dicOprationLog.Add(strs[0], strs[1]);
                CtrlOpration ctr = new CtrlOpration(strs[0],strs[1]);
                ctr.Dock = System.Windows.Forms.DockStyle.Top;
                c.Controls.Add(ctr);
            }
            sr.Close();
            }
        }
    }
}

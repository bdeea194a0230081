/*
 * Copies a panel from one int-keyed panel dictionary into another under the given key. The copy
 * runs under the same lock object that guards creation of the shared instance, and it replaces any
 * panel already stored under that key.
 */
using System.Collections.Generic;
using WELRITEC.BidResponseV2.View.Controls;
using Comm.Controls.VCL;
using System.Windows.Forms;

namespace WELRITEC.BidResponseV2.Controller
{
    class DictionaryController
    {
        private static readonly object _obj = new object();
        private static DictionaryController instance = null;

        public static DictionaryController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new DictionaryController();
                    }
                }
                return instance;
            }
        }

        private DictionaryController()
        {
        }

        //测试并发使用 lock
        internal void AddItem(Dictionary<int, PanelEx> hasBidList, Dictionary<int, PanelEx> dicPackPanel, int i)
        {
            lock (_obj)
            {
                if (dicPackPanel != null && dicPackPanel.Count > 0 && dicPackPanel.ContainsKey(i))
                {
                    //判断是否字典中主键重复 重复的话先清除原来的再重写入
                    if (hasBidList != null && hasBidList.Count > 0 && hasBidList.ContainsKey(i))
                    {
                        hasBidList.Remove(i);
                    }
                    // This line is reached only when dicPackPanel holds key i. The Remove above
                    // clears an existing entry so that Add does not throw on a duplicate key. For
                    // example, if i = 3 is already in hasBidList, its panel is replaced by
                    // dicPackPanel[3].
                    hasBidList.Add(i, dicPackPanel[i]);
                }
            }
        }
    }
}

/*
 * Hands out bookmark names from a list in round-robin order: each GetCurrentBookmarkName call
 * returns the next name and restarts at the first after the last.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WELRITEC.ShowDoc
{
    class CurrentBookmark
    {
        public string _bookmarkName="";
        int _currentIndex = 0;
        public List<string> _bookmarkList = new List<string>();
        public CurrentBookmark(string bookmarkName,List<string> bookmarkList)
        {
            _bookmarkName = bookmarkName;
            _bookmarkList = bookmarkList;
        }
        public string GetCurrentBookmarkName() {
            if (_bookmarkList.Count==0)
            {
                return "";
            }
            else
            {
                // The wrap runs before reading, which also covers a list its holder has shortened;
                // with names A, B, C, four calls give A, B, C, A.
                if (_currentIndex >= _bookmarkList.Count)
                {
                    _currentIndex = 0;
                }
                string current = _bookmarkList[_currentIndex];
                _currentIndex++;
                return current;
            }
        }
    }
}

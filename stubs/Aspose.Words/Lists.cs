// Stand-in for Aspose.Words (a paid library that is not used here): lists (numbering).
// Only the members that the parts call. Numbers are kept as settings; they are written into .docx
// numbering and drawn as labels in PDF output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Aspose.Words.Lists
{
    public enum ListTemplate { NumberDefault, BulletDefault, NumberArabicDot, NumberArabicParenthesis, OutlineNumbers, OutlineLegal }
    public enum ListLevelAlignment { Left, Center, Right }
    public enum ListTrailingCharacter { Tab, Space, Nothing }

    /// <summary>一个列表（编号定义）。</summary>
    public class List
    {
        internal List(Document doc, int id, ListTemplate template)
        {
            Document = doc;
            ListId = id;
            ListLevels = new ListLevelCollection();
            for (int i = 0; i < 9; i++)
            {
                bool outline = template == ListTemplate.OutlineLegal || template == ListTemplate.OutlineNumbers;
                var l = new ListLevel
                {
                    NumberStyle = template == ListTemplate.BulletDefault ? NumberStyle.Bullet : NumberStyle.Arabic,
                    NumberFormat = template == ListTemplate.BulletDefault ? "\u2022"
                        : outline ? string.Concat(Enumerable.Range(0, i + 1).Select(k => (char)k + ".")) : (char)i + ".",
                    NumberPosition = 18 * i,
                    TextPosition = 18 * (i + 1),
                    TabPosition = 18 * (i + 1),
                    RestartAfterLevel = i - 1
                };
                ListLevels.Add(l);
            }
        }

        public Document Document { get; }
        public int ListId { get; }
        public ListLevelCollection ListLevels { get; }
        public bool IsMultiLevel => true;
        public bool IsRestartAtEachSection { get; set; }
        public Style Style => null;
    }

    /// <summary>列表的一级。</summary>
    public class ListLevel
    {
        public ListLevelAlignment Alignment { get; set; }
        public ListTrailingCharacter TrailingCharacter { get; set; }
        public NumberStyle NumberStyle { get; set; }
        /// <summary>编号格式；字符 \x0000..\x0008 代表各级的编号。</summary>
        public string NumberFormat { get; set; }
        public double NumberPosition { get; set; }
        public double TextPosition { get; set; }
        public double TabPosition { get; set; }
        public int StartAt { get; set; } = 1;
        public bool IsLegal { get; set; }
        public int RestartAfterLevel { get; set; }
        public Style LinkedStyle { get; set; }
        public Font Font { get; } = new Font();
    }

    public class ListLevelCollection : IEnumerable<ListLevel>
    {
        private readonly List<ListLevel> _levels = new List<ListLevel>();
        internal void Add(ListLevel l) { _levels.Add(l); }
        public int Count => _levels.Count;
        public ListLevel this[int index] { get => _levels[index]; set => _levels[index] = value; }
        public IEnumerator<ListLevel> GetEnumerator() => _levels.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>文档的全部列表。</summary>
    public class ListCollection : IEnumerable<List>
    {
        private readonly Document _doc;
        private readonly List<List> _lists = new List<List>();
        internal ListCollection(Document doc) { _doc = doc; }
        public int Count => _lists.Count;
        public List this[int index] => _lists[index];
        public Document Document => _doc;
        public List Add(ListTemplate listTemplate)
        {
            var l = new List(_doc, _lists.Count + 1, listTemplate);
            _lists.Add(l);
            return l;
        }
        public List GetListByListId(int listId) => _lists.FirstOrDefault(l => l.ListId == listId);
        public IEnumerator<List> GetEnumerator() => _lists.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

// Stand-in for the Office core interop assembly (office, namespace Microsoft.Office.Core): there is no
// Office or COM here. Only the types the Word callers name: the shape type and property type
// enumerations (Office's own values), the encoding type, command bars (toolbars kept as names with a visibility, as there
// is no Office window), and the custom document properties that Word hands out late-bound.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public enum MsoShapeType { msoAutoShape = 1, msoOLEControlObject = 12, msoPicture = 13, msoTextBox = 17 }

    public enum MsoDocProperties { msoPropertyTypeString = 4 }

    /// <summary>文档编码（ExOffice.ReloadAs 的参数；调用者没有指定的值）。</summary>
    public enum MsoEncoding { }

    /// <summary>工具栏。</summary>
    public class CommandBar
    {
        internal CommandBar(string name) { Name = name; }

        internal string Name { get; }
        public bool Visible { get; set; }
    }

    /// <summary>工具栏集合：按名称或序号（从 1 起）取，没有的按需建立。</summary>
    public class CommandBars
    {
        private readonly List<CommandBar> _bars = new List<CommandBar>();

        public CommandBar this[object Index]
        {
            get
            {
                if (Index is string name)
                {
                    CommandBar bar = _bars.Find(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase));
                    if (bar == null)
                        _bars.Add(bar = new CommandBar(name));
                    return bar;
                }
                int i = Convert.ToInt32(Index);
                while (_bars.Count < i)
                    _bars.Add(new CommandBar("CommandBar" + (_bars.Count + 1)));
                return _bars[i - 1];
            }
        }
    }

    /// <summary>一个自定义文档属性（调用者以后期绑定调用 Delete）。</summary>
    public class DocumentProperty
    {
        private readonly DocumentProperties _owner;
        private readonly string _name;

        internal DocumentProperty(DocumentProperties owner, string name)
        {
            _owner = owner;
            _name = name;
        }

        public void Delete() => _owner.Remove(_name);
    }

    /// <summary>
    /// 文档的自定义属性，经调用方给出的读写函数存取（Word 文档把它们存进 .docx）。调用者以后期绑定
    /// 使用 Item 与 Add；名称不存在时 Item 抛出异常，与 Office 相同。
    /// </summary>
    public class DocumentProperties
    {
        private readonly Func<IEnumerable<string>> _names;
        private readonly Action<string, object> _set;
        private readonly Action<string> _remove;

        public DocumentProperties(Func<IEnumerable<string>> names, Action<string, object> set, Action<string> remove)
        {
            _names = names;
            _set = set;
            _remove = remove;
        }

        public DocumentProperty this[object Index]
        {
            get
            {
                string name = Convert.ToString(Index);
                foreach (string n in _names())
                    if (string.Equals(n, name, StringComparison.OrdinalIgnoreCase))
                        return new DocumentProperty(this, n);
                throw new ArgumentException("Invalid procedure call or argument: no document property " + name + ".");
            }
        }

        public DocumentProperty Add(string Name, bool LinkToContent, object Type, object Value)
        {
            _set(Name, Value);
            return new DocumentProperty(this, Name);
        }

        internal void Remove(string name) => _remove(name);
    }
}

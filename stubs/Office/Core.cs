// Stand-in for the Office core interop assembly (office, namespace Microsoft.Office.Core): there is no
// Office or COM here. Only the types the Word callers name: the shape type and property type
// enumerations (Office's own values), command bars (toolbars kept as names with a visibility, as there
// is no Office window), and the custom document properties that Word hands out late-bound.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public enum MsoShapeType { msoShapeTypeMixed = -2, msoAutoShape = 1, msoEmbeddedOLEObject = 7, msoOLEControlObject = 12, msoPicture = 13, msoTextBox = 17 }

    public enum MsoDocProperties { msoPropertyTypeNumber = 1, msoPropertyTypeBoolean = 2, msoPropertyTypeDate = 3, msoPropertyTypeString = 4, msoPropertyTypeFloat = 5 }

    /// <summary>工具栏。</summary>
    public class CommandBar
    {
        internal CommandBar(string name) { Name = name; }

        public string Name { get; }
        public bool Visible { get; set; }
    }

    /// <summary>工具栏集合：按名称或序号（从 1 起）取，没有的名称按需建立。</summary>
    public class CommandBars : IEnumerable
    {
        private readonly List<CommandBar> _bars = new List<CommandBar>();

        public int Count => _bars.Count;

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

        public IEnumerator GetEnumerator() => _bars.GetEnumerator();
    }

    /// <summary>
    /// 一个自定义文档属性。Word 的调用者以后期绑定（反射）取 Value、调用 Delete。
    /// </summary>
    public class DocumentProperty
    {
        private readonly DocumentProperties _owner;

        internal DocumentProperty(DocumentProperties owner, string name, MsoDocProperties type)
        {
            _owner = owner;
            Name = name;
            Type = type;
        }

        public string Name { get; }
        public MsoDocProperties Type { get; }
        public object Value { get => _owner.GetValue(Name); set => _owner.SetValue(Name, value); }
        public void Delete() => _owner.Remove(Name);
    }

    /// <summary>
    /// 文档的自定义属性，存放在调用方给出的读写函数之后（Word 文档把它们存进 .docx）。
    /// 名称不存在时 Item 抛出异常，与 Office 相同。
    /// </summary>
    public class DocumentProperties : IEnumerable
    {
        private readonly Func<IEnumerable<string>> _names;
        private readonly Func<string, object> _get;
        private readonly Action<string, object> _set;
        private readonly Action<string> _remove;

        public DocumentProperties(Func<IEnumerable<string>> names, Func<string, object> get, Action<string, object> set, Action<string> remove)
        {
            _names = names;
            _get = get;
            _set = set;
            _remove = remove;
        }

        public int Count => new List<string>(_names()).Count;

        public DocumentProperty this[object Index]
        {
            get
            {
                List<string> names = new List<string>(_names());
                string name = Index is string s ? names.Find(n => string.Equals(n, s, StringComparison.OrdinalIgnoreCase))
                    : (Convert.ToInt32(Index) >= 1 && Convert.ToInt32(Index) <= names.Count ? names[Convert.ToInt32(Index) - 1] : null);
                if (name == null)
                    throw new ArgumentException("Invalid procedure call or argument: no document property " + Index + ".");
                return new DocumentProperty(this, name, TypeOf(_get(name)));
            }
        }

        public DocumentProperty Add(string Name, bool LinkToContent, object Type, object Value)
        {
            _set(Name, Value);
            return new DocumentProperty(this, Name, TypeOf(Value));
        }

        internal object GetValue(string name) => _get(name);
        internal void SetValue(string name, object value) => _set(name, value);
        internal void Remove(string name) => _remove(name);

        private static MsoDocProperties TypeOf(object value)
        {
            if (value is bool) return MsoDocProperties.msoPropertyTypeBoolean;
            if (value is DateTime) return MsoDocProperties.msoPropertyTypeDate;
            if (value is int) return MsoDocProperties.msoPropertyTypeNumber;
            if (value is double || value is float) return MsoDocProperties.msoPropertyTypeFloat;
            return MsoDocProperties.msoPropertyTypeString;
        }

        public IEnumerator GetEnumerator()
        {
            List<DocumentProperty> list = new List<DocumentProperty>();
            foreach (string n in _names())
                list.Add(new DocumentProperty(this, n, TypeOf(_get(n))));
            return list.GetEnumerator();
        }
    }
}

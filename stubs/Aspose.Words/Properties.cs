// Stand-in for Aspose.Words (a paid library that is not used here): document properties.
// Only the members that the parts call; they are kept in the .docx core and custom property parts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Aspose.Words.Properties
{
    /// <summary>一个文档属性。</summary>
    public class DocumentProperty
    {
        internal DocumentProperty(string name, object value) { Name = name; Value = value; }
        public string Name { get; }
        public object Value { get; set; }
        public override string ToString() => Value?.ToString() ?? string.Empty;
        public int ToInt() => Convert.ToInt32(Value);
        public bool ToBool() => Convert.ToBoolean(Value);
        public DateTime ToDateTime() => Convert.ToDateTime(Value);
    }

    /// <summary>文档属性集合的基类。</summary>
    public abstract class DocumentPropertyCollection : IEnumerable<DocumentProperty>
    {
        internal readonly List<DocumentProperty> items = new List<DocumentProperty>();
        public int Count => items.Count;
        public DocumentProperty this[int index] => items[index];
        public virtual DocumentProperty this[string name] => items.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        public bool Contains(string name) => this[name] != null;
        public int IndexOf(string name) => items.FindIndex(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        public void Remove(string name) { items.RemoveAll(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)); }
        public void RemoveAt(int index) { items.RemoveAt(index); }
        public void Clear() { items.Clear(); }

        internal void SetValue(string name, object value)
        {
            var p = this[name];
            if (p == null) items.Add(new DocumentProperty(name, value));
            else p.Value = value;
        }

        internal void CopyFrom(DocumentPropertyCollection other)
        {
            items.Clear();
            foreach (var p in other.items) items.Add(new DocumentProperty(p.Name, p.Value));
        }

        public IEnumerator<DocumentProperty> GetEnumerator() => items.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>内置属性（作者、标题……）。</summary>
    public class BuiltInDocumentProperties : DocumentPropertyCollection
    {
        private string Str(string name) => this[name]?.Value?.ToString() ?? string.Empty;
        public string Author { get => Str("Author"); set => SetValue("Author", value); }
        public string LastSavedBy { get => Str("LastSavedBy"); set => SetValue("LastSavedBy", value); }
        public string Title { get => Str("Title"); set => SetValue("Title", value); }
        public string Subject { get => Str("Subject"); set => SetValue("Subject", value); }
        public string Keywords { get => Str("Keywords"); set => SetValue("Keywords", value); }
        public string Comments { get => Str("Comments"); set => SetValue("Comments", value); }
        public string Category { get => Str("Category"); set => SetValue("Category", value); }
        public string Company { get => Str("Company"); set => SetValue("Company", value); }
    }

    /// <summary>自定义属性。</summary>
    public class CustomDocumentProperties : DocumentPropertyCollection
    {
        public DocumentProperty Add(string name, string value) { SetValue(name, value); return this[name]; }
        public DocumentProperty Add(string name, int value) { SetValue(name, value); return this[name]; }
        public DocumentProperty Add(string name, bool value) { SetValue(name, value); return this[name]; }
        public DocumentProperty Add(string name, DateTime value) { SetValue(name, value); return this[name]; }
        public DocumentProperty Add(string name, double value) { SetValue(name, value); return this[name]; }
    }
}

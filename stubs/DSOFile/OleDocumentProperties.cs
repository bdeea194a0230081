// Stand-in for the DSOFile COM component (there is no COM here): it reads and writes the custom
// document properties of OLE compound files (.doc, .dot, .xls) through NPOI's HPSF, as the parts
// use it. Only the members that the parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;

namespace DSOFile
{
    [Flags]
    public enum dsoFileOpenOptions { dsoOptionDefault = 0, dsoOptionDontAutoCreate = 1, dsoOptionUseMBCStringsForNewSets = 2, dsoOptionOpenReadOnlyIfNoWriteAccess = 4, dsoOptionOnlyOpenOLEFiles = 8 }

    /// <summary>属性值的类型（两种写法的名称都有调用方用到）。</summary>
    public enum dsoFilePropertyType
    {
        dsoPropertyTypeUnknown = 0, dsoPropertyTypeString = 1, dsoPropertyTypeLong = 2, dsoPropertyTypeDouble = 3, dsoPropertyTypeBool = 4, dsoPropertyTypeDate = 5,
        dsoPropTypeUnknown = 0
    }

    /// <summary>OLE 文件的文档属性。</summary>
    public interface OleDocumentProperties
    {
        void Open(string sfilename, bool ReadOnly, dsoFileOpenOptions Options);
        void Close(bool SaveBeforeClose);
        void Save();
        bool IsDirty { get; }
        bool IsReadOnly { get; }
        CustomProperties CustomProperties { get; }
    }

    /// <summary>可直接创建的 OleDocumentProperties。</summary>
    public class OleDocumentPropertiesClass : OleDocumentProperties
    {
        private string _path;
        private POIFSFileSystem _fs;
        private DocumentSummaryInformation _dsi;
        internal bool dirty;

        public bool IsDirty => dirty;
        public bool IsReadOnly { get; private set; }
        public CustomProperties CustomProperties { get; private set; }

        /// <summary>打开 OLE 文件；不是 OLE 文件时抛出异常（与原组件一样）。</summary>
        public void Open(string sfilename, bool ReadOnly, dsoFileOpenOptions Options)
        {
            _path = sfilename;
            IsReadOnly = ReadOnly || (File.GetAttributes(sfilename) & FileAttributes.ReadOnly) != 0;
            using (var s = File.OpenRead(sfilename)) _fs = new POIFSFileSystem(s);
            _dsi = null;
            try
            {
                var entry = (DocumentEntry)_fs.Root.GetEntry(DocumentSummaryInformation.DEFAULT_STREAM_NAME);
                using (var dis = new DocumentInputStream(entry)) _dsi = (DocumentSummaryInformation)PropertySetFactory.Create(dis);
            }
            catch (FileNotFoundException) { }
            if (_dsi == null) _dsi = PropertySetFactory.CreateDocumentSummaryInformation();
            CustomProperties = new CustomProperties(this, _dsi.CustomProperties ?? new NPOI.HPSF.CustomProperties());
            dirty = false;
        }

        public void Save()
        {
            if (IsReadOnly) throw new InvalidOperationException("The document was opened read-only.");
            _dsi.CustomProperties = CustomProperties.Store;
            _dsi.Write(_fs.Root, DocumentSummaryInformation.DEFAULT_STREAM_NAME);
            var ms = new MemoryStream();
            _fs.WriteFileSystem(ms);
            File.WriteAllBytes(_path, ms.ToArray());
            dirty = false;
        }

        public void Close(bool SaveBeforeClose)
        {
            if (SaveBeforeClose && dirty && !IsReadOnly) Save();
            _fs?.Close();
            _fs = null;
        }
    }

    /// <summary>自定义属性集合（下标从 0 起）。</summary>
    public class CustomProperties : IEnumerable
    {
        private readonly OleDocumentPropertiesClass _owner;
        internal readonly NPOI.HPSF.CustomProperties Store;

        internal CustomProperties(OleDocumentPropertiesClass owner, NPOI.HPSF.CustomProperties store) { _owner = owner; Store = store; }

        private List<string> Names => Store.Values.OfType<NPOI.HPSF.CustomProperty>().Select(p => p.Name).Where(n => n != null).ToList();
        public int Count => Names.Count;
        public CustomProperty this[object index] => index is string s ? new CustomProperty(this, s) : new CustomProperty(this, Names[Convert.ToInt32(index)]);

        public CustomProperty Add(string sPropName, ref object Value)
        {
            Set(sPropName, Value);
            return new CustomProperty(this, sPropName);
        }

        internal object Get(string name) => Store[name];

        internal void Set(string name, object value)
        {
            switch (value)
            {
                case int i: Store.Put(name, i); break;
                case long l: Store.Put(name, l); break;
                case double d: Store.Put(name, d); break;
                case bool b: Store.Put(name, b); break;
                case DateTime t: Store.Put(name, t); break;
                default: Store.Put(name, Convert.ToString(value) ?? string.Empty); break;
            }
            _owner.dirty = true;
        }
        internal void Remove(string name) { Store.Remove(name); _owner.dirty = true; }

        public IEnumerator GetEnumerator() => Names.Select(n => new CustomProperty(this, n)).ToList().GetEnumerator();
    }

    /// <summary>一个自定义属性。</summary>
    public class CustomProperty
    {
        private readonly CustomProperties _owner;
        internal CustomProperty(CustomProperties owner, string name) { _owner = owner; Name = name; }
        public string Name { get; }
        public object Value { get => _owner.Get(Name); set => _owner.Set(Name, value); }
        public dsoFilePropertyType Type
        {
            get
            {
                switch (Value)
                {
                    case string _: return dsoFilePropertyType.dsoPropertyTypeString;
                    case int _:
                    case long _: return dsoFilePropertyType.dsoPropertyTypeLong;
                    case double _: return dsoFilePropertyType.dsoPropertyTypeDouble;
                    case bool _: return dsoFilePropertyType.dsoPropertyTypeBool;
                    case DateTime _: return dsoFilePropertyType.dsoPropertyTypeDate;
                    default: return dsoFilePropertyType.dsoPropertyTypeUnknown;
                }
            }
        }
        public void Remove() => _owner.Remove(Name);
    }
}

/*
 * Represents one node of a dictionary tree as returned by GetDictionaryTreeListByType. It holds
 * id, code, name, the parent link, tree and grouping fields, and a nested list of child nodes of
 * the same type. The JsonProperty attributes tie each scalar property to a camelCase JSON key.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WELRITEC.BaseService.Model
{
    public class Dictionary
    {
        private string _id;
        private string _code;
        private string _name;
        private string _parentId;
        /// <summary>
        /// IsLeaf, Sort, Level and ChildCount are all held as strings, so numeric comparison or
        /// ordering needs an explicit conversion by the caller.
        /// </summary>
        private string _isLeaf;
        private string _sort;
        private string _level;
        private string _childCount;
        private string _groupTypeName;
        private List<Dictionary> _child;

        [JsonProperty("id")]
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [JsonProperty("code")]
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        [JsonProperty("name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [JsonProperty("parentId")]
        public string ParentId
        {
            get { return _parentId; }
            set { _parentId = value; }
        }

        [JsonProperty("isLeaf")]
        public string IsLeaf
        {
            get { return _isLeaf; }
            set { _isLeaf = value; }
        }

        [JsonProperty("sort")]
        public string Sort
        {
            get { return _sort; }
            set { _sort = value; }
        }

        [JsonProperty("level")]
        public string Level
        {
            get { return _level; }
            set { _level = value; }
        }

        [JsonProperty("childCount")]
        public string ChildCount
        {
            get { return _childCount; }
            set { _childCount = value; }
        }

        [JsonProperty("groupTypeName")]
        public string GroupTypeName
        {
            get { return _groupTypeName; }
            set { _groupTypeName = value; }
        }

        /// <summary>
        /// Childs has no JsonProperty attribute, so Newtonsoft maps it by its own member name,
        /// matching case-insensitively on read. A JSON key named "child" would not fill it.
        /// </summary>
        public List<Dictionary> Childs { get => _child; set => _child = value; }
    }





}

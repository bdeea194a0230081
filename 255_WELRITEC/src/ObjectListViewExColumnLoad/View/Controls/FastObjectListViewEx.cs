/*
 * Builds the columns of a fast object list view from column descriptions, given as a list, a
 * deserialized table or an XML file path. The file overload deserializes a CustomTable, which
 * hands its list to the list overload. The list overload rebuilds both the control's columns and
 * the name lookup used by the string indexer. Every failure goes through ErrMsgSend: if
 * ExceptionEvent has a subscriber, the error is reported and the call returns; otherwise an
 * exception is thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Comm.Library.XML;
using WELRITEC.ObjectListViewExColumnLoad.Model;
using ObjectListViewEx;

namespace ObjectListViewExColumnLoad.View.Controls
{
    public sealed class FastObjectListViewEx : FastObjectListView
    {
        /// <summary>
        /// 用于按名称（或简称）访问OLVColumn对象的字典
        /// </summary>
        private Dictionary<string, OLVColumn> allColumns;
        #region 异常处理事件
        public delegate void ExceptionEventHandler(object sender, ExceptionEventArgs e);
        public event ExceptionEventHandler ExceptionEvent;
        /// <summary>
        /// One instance is reused for every reported error, so a handler that keeps it will see its
        /// fields overwritten by the next error.
        /// </summary>
        private ExceptionEventArgs exceptionEventArgs;
        #endregion

        #region 构造函数
        public FastObjectListViewEx()
        {
            allColumns = new Dictionary<string, OLVColumn>();
            exceptionEventArgs = new ExceptionEventArgs();
        }


        public FastObjectListViewEx(List<ColumnItem> columns) : this()
        {
            AutoCreateColumns(columns);
        }
        #endregion

        /// <summary>
        /// With a subscriber, null or empty input is reported with code 003 and leaves the existing
        /// columns untouched; otherwise the columns are replaced by the visible items in list
        /// order.
        /// </summary>
        public void AutoCreateColumns(List<ColumnItem> columns)
        {
            if (columns == null || columns.Count == 0)
            {
                if (!ErrMsgSend("初始化失败：columns对象为null，或者Columns为0", "003"))
                {
                    throw new Exception("初始化失败：columns对象为null，或者Columns为0");
                }
            }
            else
            {
                //创建OLVColumn列
                List<OLVColumn> colArry = new List<OLVColumn>();
                // Both the lookup and the control are cleared before building, so a later failure
                // leaves the view with no columns.
                this.allColumns.Clear();
                this.Columns.Clear();
                foreach (ColumnItem column in columns)
                {
                    // Hidden items get no column and no lookup entry, so the indexer returns null
                    // for their names.
                    if (column.IsVisible)
                    {
                        OLVColumn col = new OLVColumn()
                        {
                            Name = $"olv{column.AspectName}",
                            Text = column.Title,
                            AspectName = column.AspectName,
                            Width = column.Width,
                            FillsFreeSpace = column.FillsFreeSpace,
                            IsVisible = column.IsVisible
                        };
                        // Each column is stored under two keys, "olv"+AspectName and AspectName;
                        // a later item with the same key replaces the earlier one, and a missing
                        // AspectName is stored only under its "olv" name.
                        this.allColumns[col.Name] = col;
                        if (col.AspectName != null)
                        {
                            this.allColumns[col.AspectName] = col;
                        }
                        colArry.Add(col);
                    }
                }
                // Reached when every item is hidden; with a subscriber the error is reported and
                // the empty array is still added, leaving no columns.
                if (colArry.Count == 0)
                {
                    if (!ErrMsgSend("初始化失败：Columns为0", "003"))
                    {
                        throw new Exception("初始化失败：Columns为0");
                    }
                }
                this.Columns.AddRange(colArry.ToArray());
            }
        }

        public void AutoCreateColumns(CustomTable CustomTable)
        {
            // If Columns itself is null, the null-conditional makes the comparison false, so the
            // else branch passes null on and the list overload reports it instead.
            if (CustomTable == null || CustomTable.Columns?.Count == 0)
            {
                if (!ErrMsgSend("初始化失败：CustomTable对象为null，或者Columns为0", "003"))
                {
                    throw new Exception("初始化失败：CustomTable对象为null，或者Columns为0");
                }
            }
            else
            {
                AutoCreateColumns(CustomTable?.Columns);
            }
        }

        
        /// <summary>
        /// A missing file is reported with code 002; any exception from deserializing or from the
        /// other overloads is reported as 001 with the exception attached.
        /// </summary>
        public void AutoCreateColumns(string filePath)
        {
            CustomTable CustomTable = new CustomTable();
            try
            {
                if (!File.Exists(filePath))
                {
                    // Without a subscriber, the exception thrown here is caught below and passed
                    // to ErrMsgSend again, which still finds no subscriber, so it is rethrown.
                    if (!ErrMsgSend($"xml文件不存在：{filePath}", "002"))
                    {
                        throw new Exception($"xml文件不存在：{filePath}");
                    }
                    return;
                }
                CustomTable = XmlSerializerHelper.DeserializerFromFile<CustomTable>(filePath);
                this.AutoCreateColumns(CustomTable);
            }
            catch (Exception ex)
            {
                if (!ErrMsgSend(ex.Message, "001", ex))
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Returns true only when a subscriber received the error; every caller throws when it
        /// returns false.
        /// </summary>
        private bool ErrMsgSend(string errMsg, string errCode, Exception ex = null)
        {
            if (this.exceptionEventArgs == null)
            {
                this.exceptionEventArgs = new ExceptionEventArgs();
            }
            this.exceptionEventArgs.ErrMsg = errMsg;
            this.exceptionEventArgs.Exception = ex;
            this.exceptionEventArgs.ErrCode = errCode;
            if (this.ExceptionEvent == null)
            {
                return false;
            }
            else
            {
                this.ExceptionEvent?.Invoke(this, this.exceptionEventArgs);
                return true;
            }
        }

        /// <summary>
        /// Finds a column by its AspectName or "olv" name; an unknown key gives null, while a null
        /// key makes ContainsKey throw.
        /// </summary>
        public OLVColumn this[string key]
        {
            get
            {
                if (allColumns.ContainsKey(key))
                {
                    return allColumns[key];
                }
                return null;
            }
        }
    }
}

/*
 * Defines the abstract file-type contract. Each concrete type must supply data-item filling,
 * upload apply and completion confirmation, while the initialization, notice, table-insertion and
 * supplier-price hooks default to doing nothing. Shared helpers fetch pack codes, stage ids and
 * pack info through FrmMainControl.Manager, using values held in Consts. ToDataTable turns a typed
 * list into a DataTable by reflection.
 */
namespace WELRITEC.GeneralFileMaker.BusinessLogic.FileType
{
    using Comm.Library;
    using WELRITEC.BaseModel.DataItems;
    using WELRITEC.GeneralFileMaker.Common;
    using WELRITEC.GeneralFileService.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Reflection;

    public abstract class FileTypeSuper
    {
        public abstract void AddNewDataItems(DataItemList dataItemList);
        public abstract bool GetUploadApply(out string fileRelationId, out string lInfo);
        public abstract bool GetConfirmBulletinComplete(string sourceFileName, out string lInfo);

        public virtual void InitialDataByFileType()
        {
        }

        public virtual void InitialDataByFileType(FrmMain _context)
        {
        }

        public virtual void CreateNoticeAndAttachment()
        {
        }

        public virtual void InsertTableToFile(string currentFileFullName)
        {
        }

        public virtual void CreateSupplierPrice(string currentFileFullName, string bookMarkName)
        {
        }

        /// <summary>
        /// Does nothing unless Consts.RelationID is set. The second log line reads Consts.PackCodes
        /// after the manager call returns.
        /// </summary>
        public virtual void GetPackCodesAndStageIds()
        {
            if (!string.IsNullOrEmpty(Consts.RelationID))
            {
                LogHelper.WriteLog(">>>当前进度：利用RelationID获取PackCodes和StageIds");
                FrmMainControl.Manager.GetPackCodesAndStageIds();
                LogHelper.WriteLog(">>>当前进度：利用时间戳获取PackCodes[" + Consts.PackCodes + "]完成");
            }
        }

        public virtual void GetPackInfoListByStageId()
        {
            // Overwrites Manager.PackList with the result; the credentials, tender numbers, pack
            // codes and stage ids all come from Consts and must already be set.
            FrmMainControl.Manager.PackList = FrmMainControl.Manager.GetPackInfoListByStageId(Consts.UserName, Consts.AccessToken, Consts.Password, Consts.TenderNo,
                Consts.TenderNoNumber, Consts.PackCodes, Consts.StageIds);
        }

        public virtual Dictionary<string, string> QueryAllBulletinInfo(out QueryAllBulletinInfoVo bulletinInfo, ref string lInfo)
        {
            return FrmMainControl.Manager.QueryAllBulletinInfo(out bulletinInfo, ref lInfo);
        }

        /// <summary>
        /// Names the table after T and creates one column per public instance property, then one
        /// row per item, with values read in that same property order. Nullable value-type
        /// properties become columns of their underlying type, because DataColumn does not accept
        /// Nullable&lt;T&gt;; for example, an int? property gives an Int32 column. An empty list
        /// yields the columns and no rows.
        /// </summary>
        public virtual DataTable ToDataTable<T>(List<T> items)
        {
            var tb = new DataTable(typeof(T).Name);

            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (var prop in props)
            {
                Type t = GetCoreType(prop.PropertyType);
                tb.Columns.Add(prop.Name, t);
            }

            foreach (var item in items)
            {
                var values = new object[props.Length];

                for (var i = 0; i < props.Length; i++)
                {
                    values[i] = props[i].GetValue(item, null);
                }

                tb.Rows.Add(values);
            }

            return tb;
        }

        public bool IsNullable(Type t)
        {
            // True for reference types and for Nullable<T>; false for plain value types such as
            // int.
            return !t.IsValueType || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>));
        }

        public Type GetCoreType(Type t)
        {
            // Unwraps Nullable<T> to T and returns every other type unchanged, including null.
            if (t != null && IsNullable(t))
            {
                if (!t.IsValueType)
                {
                    return t;
                }
                else
                {
                    return Nullable.GetUnderlyingType(t);
                }
            }
            else
            {
                return t;
            }
        }
    }
}

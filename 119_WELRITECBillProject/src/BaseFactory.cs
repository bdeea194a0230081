/*
 * Resolves one helper per bill type code and caches it. The helper is picked from a
 * caller-supplied list on the first request and reused after that.
 */
using System;
using System.Collections.Generic;

namespace WELRITEC.BillProject
{
    public class BaseFactory<T> where T : Model.IBase
    {
        /// <summary>
        /// This is a static field of a generic class, so each T gets its own cache. Entries are
        /// never removed.
        /// </summary>
        private static Dictionary<string, T> DictionaryT { get; set; } = new Dictionary<string, T>();

        public static T CreateHelper(string billType, List<T> tList)
        {
            if (!DictionaryT.ContainsKey(billType))
            {
                // The list is searched only on the first call for a code. Later calls return the
                // cached helper and ignore tList.
                T helper = tList.Find(c => c.BillType == billType);

                if (helper != null)
                {
                    DictionaryT.Add(billType, helper);
                }
                else
                {
                    throw new Exception("不存在类型" + billType);
                }
            }

            return DictionaryT[billType];
        }
    }
}

/*
 * Builds the list of bid-price currencies from the comma-separated bidPriceCurrency application
 * setting, where each entry carries a code, a name and a unit separated by '|'. CurrencyData holds
 * those three strings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace WELRITEC.ProjectManager.Model
{
    public class CurrencyType
    {
        public static List<CurrencyData> getCurrencyTypeList()
        {
            string[] typeList = ConfigurationManager.AppSettings["bidPriceCurrency"].Split(',');
            Array.Reverse(typeList);
            List<CurrencyData> lstCurrencyList = new List<CurrencyData>();
            if(typeList.Length!=0)
            {
                // Reversing the array and then looping backwards keeps the setting's order:
                // "A|B|C,D|E|F" becomes [D|E|F, A|B|C], and the loop adds A first, then D. An
                // entry with fewer than three parts throws.
                for(int i=typeList.Length-1;i>=0;i--)
                {
                    CurrencyData cd = new CurrencyData();
                    cd.CurrencyCode=typeList[i].Split('|')[0];
                    cd.CurrencyName = typeList[i].Split('|')[1];
                    cd.CurrencyUnit = typeList[i].Split('|')[2];
                    lstCurrencyList.Add(cd);
                }
                return lstCurrencyList;
            }
            else
            {
                return null;
            }
        }
    }

    public class CurrencyData
    {
        public string CurrencyName { get; set; }
        public string CurrencyCode { get; set; }
        public string CurrencyUnit { get; set; }
    }
}

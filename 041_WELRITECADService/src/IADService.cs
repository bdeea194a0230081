/*
 * Declares the advertisement lookup that ADService implements and the factory returns.
 */
using WELRITEC.ADService.Model;
using System.Collections.Generic;
namespace WELRITEC.ADService
{
   public partial interface IADservice
    {
        List<ServiceADInfo> GetAdvertisementList(string locationId, string toolsCode, string platformCode, string keyWords, ref string lInfo);
    }
}

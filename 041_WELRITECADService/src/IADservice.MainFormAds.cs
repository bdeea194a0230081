/*
 * Declares the contract member that returns the main-form ads, with lInfo passed by reference.
 */
using System.Collections.Generic;
using WELRITEC.ADService.Model;

namespace WELRITEC.ADService
{
    public partial interface IADservice
    {
        List<WELRITEC.ADService.Model.AD> GetadMainForm(string username, string accessToken, string password, ref string lInfo);
    }
}

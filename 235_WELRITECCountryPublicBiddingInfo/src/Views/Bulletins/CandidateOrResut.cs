/*
 * Chooses between winning-candidate (0) and winning-result (1) bulletins.
 */
namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    public enum CandidateOrResut
    { 
        Candidate = 0,//中标候选
        Result =1//中标结果
    }
}

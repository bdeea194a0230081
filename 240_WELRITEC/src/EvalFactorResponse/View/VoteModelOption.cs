/*
 * Supplies a fixed list of vote mode options, each pairing display text with a two-digit value
 * code. It is rebuilt on every call.
 */
using System.Collections.Generic;

namespace WELRITEC.EvalFactorResponse.View
{
    public class VoteModelOption
    {
        /// <summary>
        /// 选项DisplayName
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// 选项Value
        /// </summary>
        public string ValueText { get; set; }

        /// <summary>
        /// 返回固定的表决模式
        /// </summary>
        /// <returns></returns>
        public static List<VoteModelOption> GetVoteModelOptions()
        {
            List<VoteModelOption> voteModels = new List<VoteModelOption>();
            // The entry with empty display text comes first, so the list opens with a blank
            // choice.
            VoteModelOption vote0 = new VoteModelOption();
            vote0.DisplayName = "";
            vote0.ValueText = "00";
            voteModels.Add(vote0);
            VoteModelOption vote1 = new VoteModelOption();
            // 是 maps to code 01.
            vote1.DisplayName = "是";
            vote1.ValueText = "01";
            voteModels.Add(vote1);

            VoteModelOption vote2 = new VoteModelOption();
            vote2.DisplayName = "否";
            vote2.ValueText = "00";
            voteModels.Add(vote2);

            // Each call returns a new three-entry list, so a caller's changes never reach later
            // callers.
            return voteModels;
        }
    }
}

/*
 * Holds one message as six public strings and an untyped object, with no constructor or checks, so
 * every field starts null.
 */
using System;

namespace WELRITEC.BidFileMakerV2Models
{
    //------------------------------------------------------------------------
    public class BroadcastMsg
    {
        public string SenderName;
        public string AccepterName;
        public string Action;
        public string Data;
        public string Extras;
        public string Flags;
        /// <summary>
        /// Readers must cast this back to the type the sender stored.
        /// </summary>
        public object ObjectData;
    }
    //------------------------------------------------------------------------
}

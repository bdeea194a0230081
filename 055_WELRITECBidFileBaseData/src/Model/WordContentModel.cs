/*
 * Models a table row as a list of main strings plus a list of detail entries, each detail holding
 * its own strings and one text.
 */
using System.Collections.Generic;

namespace WELRITEC.BidFileBaseData.Model
{
   public class TableWithDetailData
    {
        /// <summary>
        /// Lists start empty rather than null, so callers can add at once, though a setter may
        /// still assign null.
        /// </summary>
        private List<string> mainRowData = new List<string>();

        public List<string> MainRowData
        {
            get { return mainRowData; }
            set { mainRowData = value; }
        }

        private List<DetailDataModel> listDetails = new List<DetailDataModel>();

        public List<DetailDataModel> ListDetails
        {
            get { return listDetails; }
            set { listDetails = value; }
        }
    }

   public class DetailDataModel
   {
       private List<string> detailData = new List<string>();

       public List<string> DetailData
       {
           get { return detailData; }
           set { detailData = value; }
       }
       public string DetailText { get; set; }
   }
}

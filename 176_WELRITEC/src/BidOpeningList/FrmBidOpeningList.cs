/*
 * Declares the FinishBidOpeningList callback, which takes a pack id and a price file type string,
 * and the MulPriceEditType enum with five values: Title, Name, Unit, GridCol and Instruction.
 */
using Comm.Library.XML;
using Comm.Library;

using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BidOpeningList.Controls;

using WELRITEC.BidOpeningList.FileHelper;
using WELRITEC.BidOpeningList.Common;
using WELRITEC.BidPriceLibrary.Model;

namespace WELRITEC.BidOpeningList
{
    public delegate void FinishBidOpeningList(string packId,string priceFileType);

    public enum MulPriceEditType{
        Title,
        Name,
        Unit,
        GridCol,
        Instruction

    }
}

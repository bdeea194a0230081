/*
 * Loads the bid file index, a list of BidFileIndexItem entries read from XML under the bid edit
 * folder, from either the main index or its Temp copy.
 */
using System.Collections.Generic;
using System.IO;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;

namespace WELRITEC.BillForm
{
    public class BidIndexFileControl
    {
        private string tempPath;
        public BidIndexFileControl()
        {
            // Errors are swallowed so construction never fails; if the path lookup throws,
            // tempPath stays null.
            try
            {
                tempPath =Application.GetApplicationProjectDataPath() + "\\Temp";
                if (!Directory.Exists(tempPath))
                    Directory.CreateDirectory(tempPath);
            }
            catch
            {
            }
        }

        public List<BidFileIndexItem> ReadBidIndexFile(bool b)
        {
            List<BidFileIndexItem> list = new List<BidFileIndexItem>();
            string xmlPath = Consts.BidEditPath;
            if (!System.IO.Directory.Exists(xmlPath))
            {
                System.IO.Directory.CreateDirectory(xmlPath);
            }

            // False reads BidFileIndex.xml directly in the bid edit folder; true reads the copy in
            // its Temp subfolder.
            if (!b)
            {
                xmlPath = xmlPath + Path.DirectorySeparatorChar + "BidFileIndex.xml";
            }
            else
            {
                xmlPath = xmlPath + Path.DirectorySeparatorChar + "Temp\\BidFileIndex.xml";
            }

            // A missing index file gives an empty list, not an error.
            if (!File.Exists(xmlPath))
                return list;

            // The XML root is expected to be named bidFileItemList.
            list = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(xmlPath, "bidFileItemList");
            return list;
        }
    }
}

/*
 * A bookmark tree node holding a title, a page number and a child list that the constructor starts
 * empty.
 */
using iTextSharp.text.pdf;
using System.Collections.Generic;

namespace Comm.Library.AsposeHelper
{
    public class BookMarks
    {
        public int pageNum { get; set; }

        public string Title { get; set; }
        public List<BookMarks> bookMarksList { get; set; }

        public BookMarks()
        {
            bookMarksList = new List<BookMarks>();
        }
    }
}

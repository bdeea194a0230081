using System.Windows.Forms;
using WELRITEC.BillForm.DataModel;
using WELRITEC.BillForm;
using System.Data.OleDb;
using Comm.Library;
using Comm.Controls;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BillForm.Controls
{
    //查询操作
    enum operation
    {
       //成功1
       match=1,
       //失败2
       nomatch=2 
    }
}

using System.Collections.Generic;
using Comm.Library.XML;
using LinQManage.Models;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.StructBaseModel;

namespace WELRITEC.BidLibrary.View
{
    /// <summary>
    /// 编辑财务报告: a finance report of the library (the list FrmFinance opens it by id); 确定 stores it in its place
    /// and hands the whole list back. IsLook shows it read-only.
    /// </summary>
    public class FrmEditorF : FrmAddF
    {
        public delegate void delFinancelist(List<Finance> financeList);
        public event delFinancelist EventGetFinancelist;

        private readonly List<Finance> _list;
        private readonly int _index;

        /// <param name="frmControllist">the list form's fields (FinanceFrm.xml); the dialog shows its own</param>
        public FrmEditorF(List<FrmControl> frmControllist, string id, string upLoadFileType) : base(upLoadFileType)
        {
            Text = "编辑财务报告";
            _list = OperationData.GetFinancelist(LibraryXmlPath);
            _index = _list.FindIndex(o => o.Id == id);
            if (_index >= 0)
                ShowRecord(_list[_index]);
        }

        protected override void ReturnRecord(List<TEQAttachment> scans)
        {
            Finance finance = ReadRecord(CopyScansToLibrary(scans));
            if (_index >= 0)
            {
                finance.Id = _list[_index].Id;
                _list[_index] = finance;
                XmlSerializerHelper.SerializerToFile(_list, "Finances", LibraryXmlPath);
            }
            if (EventGetFinancelist != null)
                EventGetFinancelist(_list);
        }
    }
}

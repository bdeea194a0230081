using System.Collections.Generic;
using Comm.Library.XML;
using LinQManage.Models;
using WELRITEC.QualificationModels.StructBaseModel;

namespace WELRITEC.BidLibrary.View
{
    /// <summary>
    /// 编辑营业执照: a licence of the library (the list FrmBusinessLicense opens it by id); 确定 stores it in its place
    /// and hands the whole list back. IsLook shows it read-only.
    /// </summary>
    public class FrmEditorBusinessLicense : FrmAddBusinessLicense
    {
        public delegate void delBusinessLicenselist(List<BusinessLicense> businessLicenseList);
        public event delBusinessLicenselist EventGetBusinessLicenselist;

        private readonly List<BusinessLicense> _list;
        private readonly int _index;

        public FrmEditorBusinessLicense(string id, string upLoadFileType) : base(upLoadFileType)
        {
            Text = "编辑营业执照";
            _list = OperationData.GetBusinessLicenselist(LibraryXmlPath);
            _index = _list.FindIndex(o => o.Id == id);
            if (_index >= 0)
                ShowRecord(_list[_index]);
        }

        protected override void ReturnRecord(List<TEQAttachment> scans)
        {
            BusinessLicense license = ReadRecord(CopyScansToLibrary(scans));
            if (_index >= 0)
            {
                license.Id = _list[_index].Id;
                _list[_index] = license;
                XmlSerializerHelper.SerializerToFile(_list, "BusinessLicenses", LibraryXmlPath);
            }
            if (EventGetBusinessLicenselist != null)
                EventGetBusinessLicenselist(_list);
        }
    }
}

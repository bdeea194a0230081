/*
 * Request body for saving tender document price settings. It covers most of the same settings as
 * QueryTenderDocumentPriceInfoVoModel and adds tenderId, requestSource and invitationType. Members
 * are unattributed public fields or properties, so their own names are the JSON keys. Per-pack
 * prices travel in tenderDocumentPriceInfoDto as TenderDocumentPriceInfoVo items.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    public class SaveTenderDocumentPriceInfoParamater
    {
        public string tenderId;
        public string bizId;
        public string requestSource;
        public string tenderDocumentReceiveStartTime;
        public string tenderDocumentReceiveEndTime;
        public string tenderDocumentReceiveMethod;
        public string isReceiveTenderDocumentPrice;
        public string tenderDocumentSaleMethod;
        public string tenderDocumentReceiveAddressCode;
        public string tenderDocumentReceiveAddress;
        public string tenderDocumentReceiveDetailAddress;
        public string documentPrice;
        public string invitationType;
        public List<TenderDocumentPriceInfoVo> tenderDocumentPriceInfoDto;
        public string payModeCode { get; set; }
        public string payModeId { get; set; }
    }
}

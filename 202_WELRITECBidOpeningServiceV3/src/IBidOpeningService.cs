using WELRITEC.BidOpeningServiceV3.Model;
using System.Collections.Generic;

namespace WELRITEC.BidOpeningServiceV3
{
    /// <summary>
    /// 开标服务接口
    /// </summary>
    public interface IBidOpeningService
    {
        /// <summary>
        /// 获取开启解密文件的时间
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        string GetBidOpeningDecryptTime(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId,
            string tenderNoNumber,string openStageType, ref string lInfo);

        /// <summary>
        /// 批量提交现代签到信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCodes"></param>
        /// <param name="stageType"></param>
        /// <param name="stageIds"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="organizationName"></param>
        /// <param name="legalAgent"></param>
        /// <param name="telephoneNumber"></param>
        /// <param name="post"></param>
        /// <param name="remark"></param>
        /// <param name="caType"></param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool BatchBidOpeningSign(string userName, string password, string accessToken,
            string tenderNo, string packCodes, string stageType, string stageIds,
            string tenderNoNumber, string organizationName, string legalAgent, string telephoneNumber,
            string post, string remark,  string caType, string openStageType, string email, 
            ref string lInfo);

        /// <summary>
        /// 批量申请企业签名文件
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        string ApplyBidOpeningBatchPacksSignFile(string userName,  string accessToken,
             string tenderNoNumber,string stageType,string stageIds, string openStageType, ref string lInfo);

        /// <summary>
        /// 批量提交现代签到信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCodes"></param>
        /// <param name="stageType"></param>
        /// <param name="stageIds"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="organizationName"></param>
        /// <param name="legalAgent"></param>
        /// <param name="telephoneNumber"></param>
        /// <param name="post"></param>
        /// <param name="fileRelationId"></param>
        /// <param name="caType"></param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool BatchBidOpeningSign(string userName, string password, string accessToken,
             string tenderNo, string packCodes, string stageType, string stageIds,
             string tenderNoNumber, string organizationName, string legalAgent, string telephoneNumber,
             string post, string remark, string projectLeader, string projectLeaderTel, string emailAddress, 
             string workCompanyname,string fileRelationId,  
             string caType, string openStageType, string email,string fileName,
            ref string lInfo);

        /// <summary>
        /// 获取批次的现场开标会议状态
        /// </summary>
        /// <param name="userName">账号</param>
        /// <param name="password">投标人Session标识</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="packCodes"></param>
        /// <param name="stageType">包件对应的标段名称 （为空则为非标段）</param>
        /// <param name="tenderNoNumber">项目本级编号</param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="stageIds"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        List<BidOpeningStatusInfo> GetBidOpeningStatusInfoList(string userName, string password,string accessToken,
            string tenderNo, string packCodes, string stageType, string tenderNoNumber, string stageIds,
            string openStageType, ref string lInfo);


        /// <summary>
        /// 进入开标室
        /// </summary>
        /// <param name="userName">账号</param>
        /// <param name="password">投标人Session标识</param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">项目招标编号</param>
        /// <param name="stageType">包件对应的标段名称 （为空则为非标段）</param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber">交易中心项目编号</param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        List<PackBidOpeningRoomInfo> EnterBidOpening(string userName, string password, string accessToken,
            string tenderNo, string stageType, string stageId, string tenderNoNumber, string openStageType,
            ref string lInfo);

        /// <summary>
        /// 开标申请
        /// </summary>
        /// <param name="userName">账号</param>
        /// <param name="password">投标人Session标识</param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="packCode">包件清单编号</param>
        /// <param name="stageType">包件对应的标段名称 （为空则为非标段）</param>
        /// <param name="tenderNoNumber">项目本级编号</param>
        /// <param name="stageId">阶段ID，主要区分标段下的标包</param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="lInfo"></param>
        /// <param name="allowBidOpening">是否允许开标</param>
        /// <returns></returns>
        bool BidOpeningApply(string userName, string password, string accessToken, string tenderNo, string packCode,
            string stageType, string stageId, string tenderNoNumber, string openStageType, ref string lInfo, out bool allowBidOpening);

        /// <summary>
        /// 获取开标状态
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="packCode">包件清单编号</param>
        /// <param name="stageType">包件对应的标段名称 （为空则为非标段）</param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber">项目本级编号</param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        Dictionary<string, string> GetBidOpeningStatus(string userName, string password, string accessToken, string tenderNo,
            string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType,
            ref string lInfo);

        /// <summary>
        /// 签到
        /// </summary>
        /// <param name="userName">账号</param>
        /// <param name="password">投标人Session标识</param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="packCode">包件清单编号</param>
        /// <param name="stageType">包件对应的标段名称 （为空则为非标段）</param>
        /// <param name="stageId">阶段ID。主要区分标段下的标包</param>
        /// <param name="tenderNoNumber">项目本级编号</param>
        /// <param name="organizationName">企业名称</param>
        /// <param name="legalAgent">法定代表人</param>
        /// <param name="telephoneNumber">联系方式</param>
        /// <param name="post">职务</param>
        /// <param name="lInfo"></param>
        /// <param name="caType">CA类型</param>
        /// <returns></returns>
        bool BidOpeningSign(string userName, string password, string accessToken, string tenderNo, string packCode,
            string stageType, string stageId, string tenderNoNumber, string organizationName, string legalAgent,
            string telephoneNumber, string post, string remark, string caType, string openStageType, string email, ref string lInfo);

        /// <summary>
        /// 获取签到信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="lInfo"></param>
        BidOpeningSignInfo GetBidOpeningSignInfo(string userName, string password, string accessToken, string tenderNo,
            string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType, ref string lInfo);

        /// <summary>
        /// 获取信封列表
        /// </summary>
        /// <param name="userName">账号</param>
        /// <param name="password">投标人Session标识</param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="packCode">包件编码</param>
        /// <param name="stageType">包件对应的标段名称 （为空则为非标段）</param>
        /// <param name="stageId">标段ID，主要区分项目下的标包项目</param>
        /// <param name="tenderNoNumber">项目本级编号</param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="bidType">01：商务标02：技术标03：价格标</param>
        /// <param name="lInfo"></param>
        List<BidEnvelope> GetBidEnvelope(string userName, string password, string accessToken, string tenderNo,
            string packCode, string stageType,string stageId, string tenderNoNumber, string openStageType, string bidType, ref string lInfo);

        /// <summary>
        /// 提交信封
        /// </summary>
        /// <param name="userName">账号</param>
        /// <param name="password">投标人Session标识</param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="packCode">包件清单编号</param>
        /// <param name="stageType">包件对应的标段名称 （为空则为非标段）</param>
        /// <param name="stageId">标段ID，用于区分一个项目下的标包项目</param>
        /// <param name="tenderNoNumber">项目本级编号</param>
        /// <param name="bidOpeningEnvelope">投标文件信封 信息描</param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="bidType">01：商务标  02：技术标  03：价格标</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool SubmmitBidOpeningEnvelope(string userName, string password, string accessToken, string tenderNo,
            string packCode, string stageType, string stageId, string tenderNoNumber, string bidOpeningEnvelope ,
            string openStageType, string bidType, ref string lInfo);

        /// <summary>
        /// 获取开标通知列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="lastTime"></param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="lInfo"></param>
        List<BidOpeningNoticeInfo> GetBidOpeningNoticeList(string userName, string password, string accessToken, string tenderNo,
            string packCode, string stageType, string stageId, string tenderNoNumber, string lastTime,string openStageType, ref string lInfo);

        /// <summary>
        /// 投标人解密文件失败提交原因
        /// </summary>
        /// <param name="userName">账号</param>
        /// <param name="password">投标人Session标识</param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="packCode">包件清单编号</param>
        /// <param name="stageType">包件对应的标段名称 （为空则为非标段）</param>
        /// <param name="stageId">阶段ID，主要区分标段下的标包</param>
        /// <param name="tenderNoNumber">项目本级编号</param>
        /// <param name="failureCause">解密失败原因</param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
       bool DecryptEnvelopeFailure(string userName, string password, string accessToken, string tenderNo,
           string packCode, string stageType, string stageId, string tenderNoNumber, string failureCause,string openStageType, ref string lInfo);

        /// <summary>
        /// 退出开标室
        /// </summary>
        /// <param name="userName">账号</param>
        /// <param name="password">投标人Session标识</param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="packCode">包件清单编号</param>
        /// <param name="stageType">包件对应的标段名称 （为空则为非标段）</param>
        /// <param name="stageId">阶段ID，主要区分标段下的标包</param>
        /// <param name="tenderNoNumber">项目本级编号</param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool ExitOpenRoom(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType,
            ref string lInfo);

        /// <summary>
        /// 获取投标人标包下的投标文件信息节点
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        BidOpeningFileBaseInfoList GetBidOpeningFileInfo(string userName, string password,
            string accessToken, string tenderNo, string packCode, string stageType, string stageId,
            string tenderNoNumber, string openStageType, ref string lInfo);

        /// <summary>
        /// 获取投标人最终报价信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        string GetSupplierBidPrice(string userName, string password, string accessToken, string tenderNo,
            string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType, ref string lInfo);

        /// <summary>
        /// 获取供应商最终报价一览表的JSON字符串
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="lInfo"></param>
        string GetAllSupplierBidPriceList(string userName, string password, string accessToken, string tenderNo,
            string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType, ref string lInfo);

        /// <summary>
        /// 提交解密结果
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="resultType"></param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="lInfo"></param>
        bool SubmitBidOpeningResult(string userName, string password, string accessToken, string tenderNo,
            string packCode, string stageType, string stageId, string tenderNoNumber,string resultType,string openStageType, ref string lInfo);

        /// <summary>
        /// 调用文件转换服务装换二进制流文件
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="fileFrom">0读取开标前资料，1读取开标答疑记录，2读取开标过程资料,3读取开标开场白</param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        string GetSupplierBidOpeningFileUrl(string userName, string password, string accessToken, string tenderNo,
            string packCode, string stageType, string stageId, string tenderNoNumber,string fileFrom, string openStageType, ref string lInfo);

        /// <summary>
        /// 开标辞标函模板
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        string GetBidOpeningConfirmPdfTemplate(string userName, string password, string accessToken, string tenderNo,
            string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType, ref string lInfo);

        /// <summary>
        /// 提交退保申请
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        bool ApplyBidOpenGuarantee(string userName, string password, string accessToken, string tenderNo, string packCode,
            string stageType, string stageId, string tenderNoNumber, string openStageType, ref string lInfo);

        
        /// <summary>
        /// 提交CA签到状态
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageId"></param>
        /// <param name="caStatus"></param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="lInfo"></param>
        bool SubmitCAInOutStatus(string userName, string password, string accessToken, string tenderNo, 
            string packCode,  string stageType, string stageId, string tenderNoNumber,  string openStageType,string caStatus, ref string lInfo);

        /// <summary>
        /// 从SWIM2获取该投标人的推送的开标状态
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="stageType"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        List<BidderPackBidOpeningStatus> GetBidderBidOpeningInfo(string userName, string password, string accessToken,
               string tenderNo, string stageType, string stageId, string tenderNoNumber, ref string lInfo);

        /// <summary>
        /// 提交投标人二次确认结果文件
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageId"></param>
        /// <param name="version"></param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="lInfo"></param>
        bool ApplySubmitConfirmResultFile(string userName, string password, string accessToken,
            string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, 
            string openStageType,string version,ref string lInfo);

        /// <summary>
        ///获取投标人二次确认结果文件
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        /// <param name="fileFrom">文件来源，0是resultBook(定标高保确认书),1是confirmResultBook(开标结果书)</param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="confirmTime">确认时间|成交单位扫码二次确认截止时间|项目经理扫码二次确认截止时间</param>
        /// <param name="version">版本号</param>
        string GetConfirmBidOpeningResultInfo(string userName, string password, string accessToken, string tenderNo,
            string packCode, string stageType, string stageId, string tenderNoNumber, string fileFrom, string openStageType, out string confirmTime, out string version, ref string lInfo);

        /// <summary>
        /// 获取限价
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="lInfo"></param>
        string GetMaxLimitPrice(string userName, string password, string accessToken, string tenderNo,
             string packCode, string stageType, string stageId, string tenderNoNumber,ref string lInfo);

        /// <summary>
        /// 获取投标人开标结果书和投标人开标记录文件信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageId"></param>
        /// <param name="stageType"></param>
        /// <param name="openStageType">开标阶段0正常开标阶段1第二次开标</param>
        /// <param name="fileFrom">文件来源，0是resultBook(定标高保确认书),1是confirmResultBook(开标结果书)</param>
        /// <param name="confirmEndTime"></param>
        /// <param name="downUrl"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        bool GetBidOpenResultInfo(string userName, string accessToken, string tenderNoNumber, string stageId, string stageType,
            string openStageType, string fileFrom, ref string confirmEndTime, ref string downUrl, ref string lInfo);
        /// <summary>
        /// 申请文件上传ID
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageId"></param>
        /// <param name="stageType"></param>
        /// <param name="fileRelationId"></param>
        /// <param name="lInfo"></param>
        bool ApplyBidOpenResult(string userName, string accessToken, string tenderNoNumber, string stageId,string stageType,ref string fileRelationId,ref string lInfo);
        /// <summary>
        /// 提交开标结果签名文件
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageId"></param>
        /// <param name="stageType"></param>
        /// <param name="fileRelationId"></param>
        /// <param name="lInfo"></param>
        bool SubmitBidOpenResult(string userName, string accessToken, string tenderNoNumber, string stageId, string stageType,
            string fileRelationId, ref string lInfo);
    }
}

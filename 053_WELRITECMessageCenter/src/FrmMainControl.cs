/*
 * Wraps a message-center service and forwards each query or update to it with the login account
 * and password taken from Consts.MembershipApp. Every data method first checks that MembershipApp
 * and its account info are non-null; if either is missing the service is not called and the method
 * returns its starting value: an empty list, a new empty object, or false. The msgReturn text the
 * service fills through ref is kept in a local and then dropped. The two count properties read and
 * write straight through to the service.
 */
using System;
using System.Collections.Generic;
using WELRITEC.MessageCenter.Common;
using WELRITEC.MessageCenterService;
using WELRITEC.MessageCenterService.Model;

namespace WELRITEC.MessageCenter
{
    public  class FrmMainControl
    {
        private IMessageCenterService _messageCenterService;

        public int MessageTotalCount
        {
            get { return _messageCenterService.MessageTotalCount; }
            set { _messageCenterService.MessageTotalCount = value; }
        }

        public int UnreadeMessageTotalCount
        {
            get { return _messageCenterService.UnreadeMessageTotalCount; }
            set { _messageCenterService.UnreadeMessageTotalCount = value; }
        }

        public FrmMainControl()
        {
            // One service instance is created per FrmMainControl and shared by all of its methods.
            _messageCenterService = MessageCenterServiceFactory.MessageCenterProviderDAL();
        }

        public List<MessageType> GetMessageTypeList()
        {
            List<MessageType> messageTypes = new List<MessageType>();
            string msgReturn = "";

            if (Consts.MembershipApp != null && Consts.MembershipApp.MembershipAccountInfo != null)
            {
                messageTypes = _messageCenterService.GetMessageType(Consts.MembershipApp.MembershipAccountInfo.LoginAccount,
                    Consts.MembershipApp.MembershipAccountInfo.LoginAccountPassword, ref msgReturn);
            }
            return messageTypes;
        }

        /// <summary>
        /// The enum arguments are turned into service ids by MessageTypeOperating and
        /// ReadStatusOperating, and unlike the other calls this one also sends the account's
        /// AccessToken; pageNumber and pageSize are passed through unchanged.
        /// </summary>
        public List<MessageInfo> GetMessageInfoList(EnumMessageType messageType, EnumReadStatus readStatus, int pageNumber, int pageSize)
        {
            List<MessageInfo> messageInfos = new List<MessageInfo>();
            string msgReturn = "";

            if (Consts.MembershipApp != null && Consts.MembershipApp.MembershipAccountInfo != null)
            {
                messageInfos = _messageCenterService.GetLatestMsgList(Consts.MembershipApp.MembershipAccountInfo.LoginAccount,
                    Consts.MembershipApp.MembershipAccountInfo.LoginAccountPassword,
                    Consts.MembershipApp.MembershipAccountInfo.AccessToken,
                    MessageTypeOperating.GetMessageTypeId(messageType),
                    ReadStatusOperating.GetReadStatusId(readStatus), pageNumber, pageSize, ref msgReturn);
            }
            return messageInfos;
        }

        public MessageInfo GetMessageInfo(string msgCode)
        {
            // Without a logged-in account the caller receives an empty MessageInfo rather than
            // null.
            MessageInfo msgInfo = new MessageInfo();
            string msgReturn = "";

            if (Consts.MembershipApp != null && Consts.MembershipApp.MembershipAccountInfo != null)
            {
                msgInfo = new MessageInfo();

                msgInfo = _messageCenterService.GetMsgInfo(Consts.MembershipApp.MembershipAccountInfo.LoginAccount,
                    Consts.MembershipApp.MembershipAccountInfo.LoginAccountPassword, msgCode, ref msgReturn);
            }
            return msgInfo;
        }

        public MessagePop GetMsgTip(DateTime lastRequestDate)
        {
            string msgReturn = "";
            // Starts as an empty MessagePop so callers get a non-null value when no account is
            // logged in.
            MessagePop messagePop=new MessagePop();
            if (Consts.MembershipApp != null && Consts.MembershipApp.MembershipAccountInfo != null)
            {
                messagePop = _messageCenterService.GetMsgTip(Consts.MembershipApp.MembershipAccountInfo.LoginAccount, Consts.MembershipApp.MembershipAccountInfo.LoginAccountPassword, lastRequestDate, ref msgReturn);

            }
            return messagePop;
        }

        public bool SetMsgReadStatus(List<string> msgCodes)
        {
            bool isSuccess=false;
            string msgReturn = "";

            string messageCodes = "";

            // The codes are joined into one string before the login check; with codes A and B the
            // loop builds A, separator, B, separator, and TrimEnd then removes the trailing
            // separator to give A, separator, B. An empty list yields an empty string.
            foreach (string msgCode in msgCodes)
            {
                messageCodes = messageCodes + msgCode + Consts.MessageCodeSeparator;
            }

            // TrimEnd strips every trailing separator character, not just one, so empty codes at
            // the end of the list leave nothing behind.
            messageCodes = messageCodes.TrimEnd(Consts.MessageCodeSeparator);

            if (Consts.MembershipApp != null && Consts.MembershipApp.MembershipAccountInfo != null)
            {
                isSuccess = _messageCenterService.SetMsgReadStatus(Consts.MembershipApp.MembershipAccountInfo.LoginAccount, 
                    Consts.MembershipApp.MembershipAccountInfo.LoginAccountPassword, 
                    messageCodes, ref msgReturn);
            }

            return isSuccess;
        }

        /// <summary>
        /// Joins the codes exactly as SetMsgReadStatus does, then asks the service to remove those
        /// messages; false is returned when no account is logged in.
        /// </summary>
        public bool RemoveMessage(List<string> msgCodes)
        {
            bool isSuccess = false;
            string msgReturn = "";

            string messageCodes = "";

            foreach (string msgCode in msgCodes)
            {
                messageCodes = messageCodes + msgCode + Consts.MessageCodeSeparator;
            }

            messageCodes = messageCodes.TrimEnd(Consts.MessageCodeSeparator);

            if (Consts.MembershipApp != null && Consts.MembershipApp.MembershipAccountInfo != null)
            {
                isSuccess = _messageCenterService.RemoveMessage(Consts.MembershipApp.MembershipAccountInfo.LoginAccount,
                    Consts.MembershipApp.MembershipAccountInfo.LoginAccountPassword,
                    messageCodes, ref msgReturn);
            }

            return isSuccess;
        }
    }
}

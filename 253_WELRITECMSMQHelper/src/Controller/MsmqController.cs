/*
 * Wraps a local private message queue behind a lazily created singleton that writes and peeks
 * XML-serialized Membership objects. Callers go through Instance, and SendMessageToQueue and
 * ReceiveMessageFromQueue each check that the queue exists. They then create the shared
 * MessageQueue field on first use and set its formatter before handing off to private helpers that
 * rely on that field. Reading only peeks, so the first message is left on the queue. When the
 * queue is missing, sends do nothing and reads return null.
 */
using System;
using System.Messaging;
using WELRITEC.MSMQHelper.Common;
using WELRITEC.Membership;

namespace WELRITEC.MSMQHelper.Controller
{
    /// <summary>
    /// Single shared controller that sends and reads membership records on one local private queue;
    /// the queue object is created on first use and reused by every later call and by the private
    /// helpers.
    /// </summary>
    public class MsmqController
    {
        //声明缓存类的实例
        private static readonly object _obj = new object();
        static MsmqController instance = null;        

        /// <summary>
        /// Stays null until a public send or receive finds the queue, so the private helpers work
        /// only after one of those has run.
        /// </summary>
        MessageQueue queue;

        private string QueuePath = @".\Private$\myQueue";

        /// <summary>
        /// Type the XML formatters expect; it is set to Membership by the constructor and read
        /// again on every call.
        /// </summary>
        public Type type = null;

        public static MsmqController Instance
        {
            get
            {
                // The unlocked check skips the lock once the instance exists; the second check
                // inside the lock stops two threads that both saw null from each creating one.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new MsmqController();
                        }
                    }
                }

                return instance;
            }
        }
        private MsmqController()
        {
            type = typeof(WELRITEC.Membership.Membership);
        }

        public void SendMessageToQueue(object obj, QueueType loginSuccess)
        {
            // If the queue does not exist, the object is dropped with no error.
            if (QueueExist())
            {
                queue = queue ?? new MessageQueue(QueuePath);
                // The formatter is reassigned on every call, so a change to type takes effect on
                // the next send.
                queue.Formatter = new XmlMessageFormatter(new Type[]
                    {
                        type
                    });
                SendMessageQueue(obj, "loginSuccess");
            }
        }

        public object ReceiveMessageFromQueue(QueueType queueType)
        {
            if (!QueueExist())
                return null;

            queue = queue ?? new MessageQueue(QueuePath);
            queue.Formatter = new XmlMessageFormatter(new Type[] { type });

            switch (queueType)
            {
                // LoginSuccess is the only case handled; any other value falls through to null.
                case QueueType.LoginSuccess:
                   return PeekBinaryMessageQueue();
            }

            return null;
        }


        public bool QueueExist()
        {
            bool isExist = false;
            // Any exception from Exists is swallowed, so a failed check reads the same as a
            // missing queue.
            try
            {
                isExist = MessageQueue.Exists(QueuePath);
            }
            catch 
            {
            }

            return isExist;
        }
        private void SendMessageQueue(object obj,string id="")
        {
            Message mess = new Message();

            mess.Formatter = new XmlMessageFormatter(new Type[] { this.type });
            mess.Body = obj;
            // A label is only set when id is non-empty.
            if (!string.IsNullOrEmpty(id))
            {
                mess.Label = id;
            }

            queue.Send(mess);
        }
        private void SendMessageQueue<T>(T t)
        {
             Message mess = new Message();
        }

        private void SendMessageQueue(string message)
        {
            Message mess = new Message();

            mess.Body = message;
            mess.Formatter =
                new XmlMessageFormatter(new Type[] { typeof(String) });

            queue.Send(mess);
        }

        private string ReceiveMessageQueue()
        {
            // Receive removes the message and waits until one arrives.
            Message mess = queue.Receive();
            mess.Formatter =
                new XmlMessageFormatter(new Type[] { typeof(String) });
            string peekedMess = mess.Body.ToString();

            return peekedMess;
        }

        private object ReceiveBinaryMessageQueue()
        {
            // The body is read with the queue's formatter, which the public methods set to the
            // Membership type.
            Message mess = queue.Receive();
            return mess.Body;
        }
         /// <summary>
        /// 获取第一条消息，且不删除消息
        /// </summary>
        /// <returns></returns>
        private object PeekBinaryMessageQueue()
        {
            // Peek returns the first message without removing it and waits while the queue is
            // empty.
            Message mess = queue.Peek();
            mess.Formatter = new XmlMessageFormatter(new Type[] { type });

            string peekedMess = mess.Body.ToString();

            return mess.Body;
        }


        private int GetMessageQueueCount()
        {
            // Counts by reading every current message into an array, without removing any.
            int count = queue.GetAllMessages().Length;
            return count;
        }
    }
}

/*
 * Lets subclasses receive decoded messages. SafeFireGotMessage counts each message and logs any
 * exception GotMessage raises instead of rethrowing it, so one failing handler call does not break
 * receiving.
 */
using System;

namespace PlayerIOClient.Internal
{
    internal abstract class MessageHandler : SocketServerBase
    {

        public abstract void GotMessage(Message message);

        internal void SafeFireGotMessage(Message message)
        {
            PerfCounters.Received(0, 1);
            try
            {
                GotMessage(message);
            }
            catch (Exception ex)
            {
                LogWarn("Unhandled exception in GotMessage()", ex);
            }
        }



    }
}

using PlayerIOClient;
using PlayerIOClient.Internal;
using System;

namespace PlayerIOClient.Internal
{
    public abstract partial class identifier76
    {
        public enum identifier246
        {
            NoLock = 0,
            LockIndividual = 1,
            LockAll = 2
        }

        private sealed partial class ListSuccessHandler
        {
            public void OnReturn(identifier722 returnValue)
            {
                // Passes only identifier723 on to onSuccess.
                this.onSuccess(returnValue.identifier723);
            }
        }
    }
}

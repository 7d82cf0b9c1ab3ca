/*
 * Adds two enums with explicitly numbered members to Channel, plus a profile-load success handler
 * that unwraps its result.
 */
using PlayerIOClient;
using PlayerIOClient.Internal;
using System;

namespace PlayerIOClient.Internal
{
    public abstract partial class Channel
    {
        /// <summary>
        /// Each member has an explicit number, so reordering or inserting members leaves the
        /// existing values unchanged.
        /// </summary>
        public enum ValueObjectType
        {
            String = 0,
            Int = 1,
            UInt = 2,
            Long = 3,
            Bool = 4,
            Float = 5,
            Double = 6,
            ByteArray = 7,
            DateTime = 8,
            Array = 9,
            Obj = 10
        }

        public enum LockType
        {
            NoLock = 0,
            LockIndividual = 1,
            LockAll = 2
        }

        private sealed partial class ListSuccessHandler
        {
            public void OnReturn(SocialLoadProfilesSuccess returnValue)
            {
                // Passes only Profiles on to onSuccess.
                this.onSuccess(returnValue.Profiles);
            }
        }
    }
}

/*
 * Stores play codes through native iOS functions linked into the app, passing the whole list as
 * one string joined with '|' and splitting that string back into a list on read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PlayerIOClient.Internal
{
	internal class IOSPlayCodeStorage
	{
		[DllImport ("__Internal", EntryPoint = "__PlayerIO_PlayCodeStorage_IOS_SetPlayCodes")]
		private static extern void __PlayerIO_PlayCodeStorage_IOS_SetPlayCodes(string playCode);

		[DllImport ("__Internal", EntryPoint = "__PlayerIO_PlayCodeStorage_IOS_GetPlayCodes")]
		private static extern string __PlayerIO_PlayCodeStorage_IOS_GetPlayCodes();

		
		public static List<string> GetPlayCodes()
		{
			string playCodes = __PlayerIO_PlayCodeStorage_IOS_GetPlayCodes();
			// RemoveEmptyEntries drops blank segments, so "a||b" reads back as [a, b] and an empty
			// stored string gives an empty list.
			return new List<string>(playCodes.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
		}

		public static void SetPlayCodes(List<string> playCodes)
		{
			__PlayerIO_PlayCodeStorage_IOS_SetPlayCodes(string.Join("|", playCodes.ToArray()));
		}
	}
}

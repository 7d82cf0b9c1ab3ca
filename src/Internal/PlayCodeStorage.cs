/*
 * Picks a play-code storage backend from the running Unity platform. On Android it calls a Java
 * class through a wrapper, and on iPhone it delegates to the native iOS bridge. On any other
 * platform, reads return an empty list and writes do nothing. Both native paths use the same
 * '|'-joined string format.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// A helper lib for storing play codes on the iPhone and Android without the use of the device identifier.
	/// 
	/// To use, simply call:
	/// 
	/// List<string> playCodes = PlayCodeStorage.GetPlayCodes();
	/// 
	/// or
	/// 
	/// PlayCodeStorage.SetPlayCodes(playCodes);
	/// 
	/// </summary>
	internal class PlayCodeStorage
	{
	    public static List<string> GetPlayCodes()
	    {
		    RuntimePlatform platform = Application.platform;
		    if (platform == RuntimePlatform.Android)
		    {
			    var playCodeStorage = new AndroidJavaClassWrapper();
			    // A fresh wrapper is set up on every call, and no instance is kept between reads
			    // and writes.
			    playCodeStorage.Setup("com.playerio.PlayCodeStorage", new object[0]);
			
			    string playCodes = playCodeStorage.Call<string>("getPlayCodes", new object[0]);
			    return new List<string>(playCodes.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
		    }
		    if (platform == RuntimePlatform.IPhonePlayer)
		    {
			    return IOSPlayCodeStorage.GetPlayCodes();
		    }
		    return new List<string>();
	    }

		public static void SetPlayCodes(List<string> playCodes)
		{
			// A null list becomes an empty one, so the join below sends an empty string, which
			// reads back as an empty list.
			if (playCodes == null || playCodes.Count == 0) playCodes = new List<string>();

			switch (Application.platform)
			{
				case RuntimePlatform.Android:
					var playCodeStorage = new AndroidJavaClassWrapper();
					playCodeStorage.Setup("com.playerio.PlayCodeStorage", new object[0]);
					playCodeStorage.Call("setPlayCodes", new object[] { string.Join("|", playCodes.ToArray()) });
					return;
				case RuntimePlatform.IPhonePlayer:
					IOSPlayCodeStorage.SetPlayCodes(playCodes);
					return;
			}
		}
	}
}

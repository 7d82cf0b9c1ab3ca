using System;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// Date helper for the timestamps the messages carry as milliseconds since 1970-01-01 UTC.
	/// </summary>
	internal static class UnixTimeConverter
	{
		private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		/// <summary>
		/// The result is a UTC time; 0 gives the epoch itself.
		/// </summary>
		public static DateTime FromMilliUnixTime(long milliseconds)
		{
			return epoch.AddMilliseconds(milliseconds);
		}
	}
}

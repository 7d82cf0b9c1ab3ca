using PlayerIOClient.Internal;

namespace PlayerIOClient {
	/// <summary>
	/// GameFS gives access to the files uploaded for your game.
	/// 
	/// The url got from GetUrl(path) is the address of the uploaded content.
	/// </summary>
	public abstract class GameFS {
		/// <summary>
		/// Get the url to the file with the specified path.
		/// </summary>
		/// <param name="path">The path to the file in your game settings. Example) "/myfile.txt"</param>
		/// <param name="secure">
		/// If true, the secure GameFS (https) cdn is used.
		/// </param>
		/// <returns>The url to the file</returns>
		public abstract string GetUrl(string path, bool secure);
		/// <summary>
		/// Get the url to the file with the specified path.
		/// </summary>
		/// <param name="path">The path to the file in your game settings. Example) "/myfile.txt"</param>
		/// <returns>The url to the file</returns>
		public string GetUrl(string path) {
			// secure defaults to false. Call GetUrl(path, true) when an https address is needed.
			return GetUrl(path, false);
		}
	}
}

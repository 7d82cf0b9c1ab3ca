using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using UnityEngine;

using PlayerIOClient;
using PlayerIOClient.Internal;

/// <summary>
/// Checks once per run whether the game was installed from a play link. On iOS the native side is
/// asked through the receiver path and answers by calling PlayLinkInstallCheckComplete by name
/// (hence the global class and method names) with an StringDictionaryEncoding-encoded dictionary; a
/// "playCode" entry is added to the stored play codes, so the next authentication sends it. The
/// check counts as done without a play code if no answer comes within TimeoutSeconds. Elsewhere
/// there are no play links and the check is done at once.
/// </summary>
public class __PlayerIO_PlayLinkInstallCheck : MonoBehaviour {
	[DllImport ("__Internal")]
	static extern void __PlayerIO_PlayLinkInstallCheck_IOS_Start(string gameObject);

	internal static float TimeoutSeconds = 10f;

	private static readonly object gate = new object();
	private static bool checkDone;
	/// <summary>
	/// Null while no check is running.
	/// </summary>
	private static List<Callback> waiting;

	private float deadline;

	/// <summary>
	/// Calls back at once (on the calling thread) when the check is already done; otherwise when
	/// it completes. Callbacks given while a check runs wait for that same check.
	/// </summary>
	internal static void StartCheck(Callback callback) {
		bool done;
		bool start = false;
		lock (gate) {
			done = checkDone;
			if (!done) {
				if (waiting == null) {
					waiting = new List<Callback>();
					start = true;
				}
				waiting.Add(callback);
			}
		}
		if (done) {
			if (callback != null) {
				callback();
			}
			return;
		}
		if (!start) {
			return;
		}

		if (Application.platform != RuntimePlatform.IPhonePlayer) {
			complete(null);
			return;
		}

		GameObject receiver = new GameObject("PlayLinkInstallCheck-" + Guid.NewGuid().ToString().Replace("-", ""));
		receiver.transform.parent = DialogHost.Get().transform;
		receiver.AddComponent<__PlayerIO_PlayLinkInstallCheck>();

		// The same full scene path form as the web view receivers, e.g. "/PlayerIO/PlayLinkInstallCheck-…".
		GameObject obj = receiver;
		string path = "/" + obj.name;
		while (obj.transform.parent != null) {
			obj = obj.transform.parent.gameObject;
			path = "/" + obj.name + path;
		}
		__PlayerIO_PlayLinkInstallCheck_IOS_Start(path);
	}

	public void Start() {
		deadline = Time.time + TimeoutSeconds;
	}

	public void Update() {
		if (Time.time >= deadline) {
			finish(null);
		}
	}

	/// <summary>
	/// The native answer; an empty or missing playCode means the game was not installed from a
	/// play link.
	/// </summary>
	public void PlayLinkInstallCheckComplete(string message) {
		finish(StringDictionaryEncoding.DecodeStringDictionary(message));
	}

	private void finish(Dictionary<string, string> result) {
		UnityEngine.Object.Destroy(gameObject);
		complete(result);
	}

	private static void complete(Dictionary<string, string> result) {
		List<Callback> callbacks;
		lock (gate) {
			// A late second answer (after a timeout) finds the check done and changes nothing.
			if (checkDone) {
				return;
			}
			if (result != null && result.ContainsKey("playCode") && !string.IsNullOrEmpty(result["playCode"])) {
				List<string> playCodes = PlayCodeStorage.GetPlayCodes();
				if (!playCodes.Contains(result["playCode"])) {
					playCodes.Add(result["playCode"]);
					PlayCodeStorage.SetPlayCodes(playCodes);
				}
			}
			checkDone = true;
			callbacks = waiting;
			waiting = null;
		}
		foreach (Callback callback in callbacks) {
			if (callback != null) {
				callback();
			}
		}
	}
}

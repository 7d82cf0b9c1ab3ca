/*
 * Unity component on each web view's receiver object that turns named string messages into page
 * events and passes every Update and OnGUI to its owning view.
 */
using UnityEngine;

using PlayerIOClient.Internal;

public class __PlayerIO_UWebView_CallbackReceiver : MonoBehaviour {
	internal UWebView Owner;
	
	public void UWebViewLoaded(string message) {
		Owner.TriggerEvent(UWebView.WebViewEventType.PageLoaded, message);
	}
	
	public void UWebViewMessage(string message) {
		Owner.TriggerEvent(UWebView.WebViewEventType.MessageFromPage, message);
	}

	public void Update() {
		Owner.OnUpdate();
	}
	
	public void OnGUI() {
		Owner.OnGUI();
	}
}

/*
 * Abstract web view wrapper shared by the platform implementations. Create picks the iOS or
 * Android implementation from the running platform and throws on any other platform. The
 * constructor makes a uniquely named receiver GameObject whose component routes page events to
 * TriggerEvent and per-frame calls to OnUpdate and OnGUI. Dispose destroys that object and then
 * asks the subclass to release its native view.
 */
using System;
using System.Collections.Generic;
using System.Runtime;

using UnityEngine;

namespace PlayerIOClient.Internal {
    internal abstract class UWebView : IDisposable {
        public enum WebViewEventType {
            PageLoaded,
            MessageFromPage
        };

        public delegate void WebViewCallback(WebViewEventType type, string arguments);
        
        public abstract string CommunicationMethod { get; }
        public static bool IsSupported {
            get {
                switch (Application.platform) {
                    case RuntimePlatform.IPhonePlayer:
                    case RuntimePlatform.Android: {
                        return true;
                    }
                    default: {
                        return false;
                    }
                }
            }
        }
        
        protected readonly string CallbackReceiverPath;
        protected readonly GameObject CallbackReceiver;
        public WebViewCallback Callback;

        public static UWebView Create(GameObject parent = null) {
            UWebView wv = null;

            switch (Application.platform) {
                #region iOS
                case RuntimePlatform.IPhonePlayer: {
                    wv = new IOSWebView(parent);
                    break;
                }
                #endregion    
                #region Android with jsbridge
                case RuntimePlatform.Android: {
                    wv = new AndroidWebView(parent);
                    break;
                }
                #endregion    
            }
        
            if (wv != null) {
                return wv;
            }

            // Reached only when no case above matched. The IsSupported check separates a platform
            // list that has fallen out of step from a plain unsupported platform.
            if (IsSupported) {
                throw new ApplicationException("UWebView is marked as supported, but shouldn't be in " + Application.platform);
            }
            else {
                throw new ApplicationException("UWebView is not supported in the current environment. Only supported in iOS and Android");
            }
        }
        
		public abstract void Navigate(string url);
		public abstract void UpdateDisplay(int top, int left, int width, int height, bool webViewVisible, bool loadingVisible);
		
		public abstract Dictionary<string, string> GetCookies(string domain);
		public abstract void RemoveAllCookies();
		
		protected UWebView(GameObject parent) {
			CallbackReceiver = new GameObject("UWebView-" + Guid.NewGuid().ToString().Replace("-", ""));
			if (parent != null) {
				CallbackReceiver.transform.parent = parent.transform;
			}
			
			// The component needs its owner to forward messages, and the owner is set right after
			// adding it, before any frame runs.
			__PlayerIO_UWebView_CallbackReceiver cb = CallbackReceiver.AddComponent<__PlayerIO_UWebView_CallbackReceiver>();
			cb.Owner = this;
			
			// Builds the slash-separated path from the scene root, such as "/Host/UWebView-" plus
			// 32 hex digits. This runs in the base constructor, so subclasses can use the path in
			// their own constructors.
			GameObject obj = CallbackReceiver;
			CallbackReceiverPath = "/" + obj.name;
			while (obj.transform.parent != null) {
				obj = obj.transform.parent.gameObject;
				CallbackReceiverPath = "/" + obj.name + CallbackReceiverPath;
			}
		}
		internal void TriggerEvent(WebViewEventType type, string data) {
			// Callback is invoked with no null check, so it must be set before any event arrives.
			Callback(type, data);
		}

		internal virtual void OnUpdate() {}
		internal virtual void OnGUI() {}
		
		public void Dispose() {
			// Destroying the receiver stops event, Update and OnGUI forwarding to this view once
			// the frame ends.
			if (CallbackReceiver != null) {
				UnityEngine.Object.Destroy(CallbackReceiver);
				Cleanup();
			}
		}
        protected abstract void Cleanup();
    }
}

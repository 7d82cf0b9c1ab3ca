/*
 * Platform implementations of the web view contract. iOS goes through native functions linked into
 * the app, Android through the Java class com.playerio.UWebView, the mock does nothing, and the
 * fake paints placeholder boxes and plays back a scripted sequence of page messages. The iOS and
 * Android views give the native side the callback receiver's path, so page events come back
 * through that object. Cleanup releases the native object and clears the handle, after which
 * Navigate and UpdateDisplay do nothing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using UnityEngine;

namespace PlayerIOClient.Internal {
    #region iOS
    internal class IOSWebView : UWebView {
        [DllImport ("__Internal")]
        static extern IntPtr __PlayerIO_UWebView_IOS_Init(string gameObject);

        [DllImport ("__Internal")]
        static extern void __PlayerIO_UWebView_IOS_Navigate(IntPtr instance, string url);

        [DllImport ("__Internal")]
        static extern int __PlayerIO_UWebView_IOS_UpdateDisplay(IntPtr instance, int top, int left, int width, int height, bool webViewVisible, bool loadingVisible);
	
        [DllImport ("__Internal")]
        static extern string __PlayerIO_UWebView_IOS_GetCookies(string domain);
        
        [DllImport ("__Internal")]
        static extern void __PlayerIO_UWebView_IOS_RemoveAllCookies();
        
        [DllImport ("__Internal")]
        static extern void __PlayerIO_UWebView_IOS_Cleanup(IntPtr instance);
        
        
        public override string CommunicationMethod { get { return "uwebviewios"; } }
        
        /// <summary>
        /// An opaque native handle; IntPtr.Zero means it was never created or has been cleaned up.
        /// </summary>
        private IntPtr webview;
        
        public IOSWebView(GameObject parent = null) : base(parent) {
            // The base constructor has already built CallbackReceiverPath, so it is ready here.
            webview = __PlayerIO_UWebView_IOS_Init(CallbackReceiverPath);
        }
        
        public override void Navigate(string url) {
            if (webview != IntPtr.Zero) {
                __PlayerIO_UWebView_IOS_Navigate(webview, url);
            }
        }
        
        public override void UpdateDisplay(int top, int left, int width, int height, bool webViewVisible, bool loadingVisible) {
            if (webview != IntPtr.Zero) {
                __PlayerIO_UWebView_IOS_UpdateDisplay(webview, top, left, width, height, webViewVisible, loadingVisible);
            }
        }
        
        protected override void Cleanup() {
            __PlayerIO_UWebView_IOS_Cleanup(webview);
            webview = IntPtr.Zero;
        }
        
        public override Dictionary<string, string> GetCookies(string domain) {
            if (!domain.StartsWith("http")) {
                domain = "https://" + domain;
                if (!domain.EndsWith("/")) {
                    domain += "/";
                }
            }
            // The result is decoded with the string-dictionary encoding, so the native side must
            // return that format.
            string cookies = __PlayerIO_UWebView_IOS_GetCookies(domain);
            return StringDictionaryEncoding.DecodeStringDictionary(cookies);
        }
        
        public override void RemoveAllCookies() {
            __PlayerIO_UWebView_IOS_RemoveAllCookies();
        }
    }
    #endregion
    #region Android JSBridge
    internal class AndroidWebView : UWebView {
        private AndroidJavaClassWrapper webView;
        
        public override string CommunicationMethod { get { return "uwebviewandroidjsbridge"; } }
        
        public AndroidWebView(GameObject parent = null) : base(parent) {
            webView = new AndroidJavaClassWrapper();
            // The Java-side object is given the receiver path, as on iOS.
            webView.Setup("com.playerio.UWebView", new object[] {CallbackReceiverPath});
        }

        public override void Navigate(string url) {
            // This is null after Cleanup, which makes later calls no-ops.
            if (webView != null) {
                webView.Call("Navigate", url);
            }
        }
        
        public override void UpdateDisplay(int top, int left, int width, int height, bool webViewVisible, bool loadingVisible) {
            if (webView != null) {
                webView.Call("UpdateDisplay", top, left, width, height, webViewVisible, loadingVisible);
            }
        }

		protected override void Cleanup() {
            webView.Call("Cleanup");
            webView = null;
        }
        
        public override Dictionary<string, string> GetCookies(string domain) {
            // Cookie lookup and removal are static Java calls and need no view instance.
            string cookies = AndroidJavaClassWrapper.CallStatic<string>("com.playerio.UWebView", "GetCookies", domain);
            return StringDictionaryEncoding.DecodeStringDictionary(cookies);
        }
        
        public override void RemoveAllCookies() {
            AndroidJavaClassWrapper.CallStatic("com.playerio.UWebView", "RemoveAllCookies");
        }
    }
    #endregion
    #region Mock
    /// <summary>
    /// Ignores navigation and display, and each cookie lookup returns a new empty dictionary.
    /// </summary>
    internal class MockWebView : UWebView {
        public override string CommunicationMethod { get { return "none"; } }

        public MockWebView(GameObject parent) : base(parent) {}
        
        public override void Navigate(string url) {
        }
        
        public override void UpdateDisplay(int top, int left, int width, int height, bool webViewVisible, bool loadingVisible) {
        }

        protected override void Cleanup() {}
        
        public override Dictionary<string, string> GetCookies(string domain) {
            return new Dictionary<string, string>();
        }
        
        public override void RemoveAllCookies() {}
    }
    #endregion
    #region Fake
    /// <summary>
    /// Draws a green box where the page would be and a gray square for the loading indicator, and
    /// fakes page traffic on a timer.
    /// </summary>
    internal class FakeWebView : UWebView {
        public override string CommunicationMethod { get { return "none"; } }

        private GameObject root;
        private Rect rect;
        private bool webViewVisible;
        private bool loadingVisible;
        private Texture2D viewTexture, loadingTexture;

        public FakeWebView(GameObject parent) : base(parent) {
            root = new GameObject();
        }
        
        public override void Navigate(string url) {
            // The coroutine runs on the dialog host, since this class is not a component.
            DialogHost.Get().StartCoroutine(fakeSteps());
        }
        
        /// <summary>
        /// Sends loaded (300×200), resize (500×800), loading and complete, one second apart, in the
        /// encoding the dialog decodes. Callback is called directly, so it must be set before
        /// Navigate.
        /// </summary>
        private System.Collections.IEnumerator fakeSteps() {
            yield return new UnityEngine.WaitForSeconds(1);
            
            Callback(WebViewEventType.MessageFromPage, StringDictionaryEncoding.EncodeStringDictionary(new Dictionary<string,string> {
                { "type", "loaded" },
                { "arguments", StringDictionaryEncoding.EncodeStringDictionary(new Dictionary<string, string> {
                    { "width", "300" },
                    { "height", "200" },
                    { "devicePixelRatio", "1" }
                })}
            }));

            yield return new UnityEngine.WaitForSeconds(1);
            
            Callback(WebViewEventType.MessageFromPage, StringDictionaryEncoding.EncodeStringDictionary(new Dictionary<string,string> {
                { "type", "resize" },
                { "arguments", StringDictionaryEncoding.EncodeStringDictionary(new Dictionary<string, string> {
                    { "width", "500" },
                    { "height", "800" },
                    { "devicePixelRatio", "1" }
                })}
            }));

            yield return new UnityEngine.WaitForSeconds(1);

            Callback(WebViewEventType.MessageFromPage, StringDictionaryEncoding.EncodeStringDictionary(new Dictionary<string,string> {
                { "type", "loading" },
                { "arguments", StringDictionaryEncoding.EncodeStringDictionary(new Dictionary<string, string>()) }
            }));

            yield return new UnityEngine.WaitForSeconds(1);

            Callback(WebViewEventType.MessageFromPage, StringDictionaryEncoding.EncodeStringDictionary(new Dictionary<string,string> {
                { "type", "complete" },
                { "arguments", StringDictionaryEncoding.EncodeStringDictionary(new Dictionary<string, string>()) }
            }));
        }

        /// <summary>
        /// Only stores the values; OnGUI, which the callback receiver drives, draws them.
        /// </summary>
        public override void UpdateDisplay(int top, int left, int width, int height, bool webViewVisible, bool loadingVisible) {
            rect = new Rect(left, top, width, height);
            this.webViewVisible = webViewVisible;
            this.loadingVisible = loadingVisible;
        }

        internal override void OnGUI()
        {
            // This depth is lower than the dialog frame's, so the fake page draws above it.
            GUI.depth = -999999999;

            if (webViewVisible) {
                // Each texture is made on first use and drawn again on every later GUI call.
                GUI.DrawTexture(rect, viewTexture ?? (viewTexture = createTexture("bob", Color.green)));
            }
            
            if (loadingVisible) {
                // A 20×20 square centered in the rect; for example, rect (100, 50, 300, 200) puts
                // it at (240, 140).
                GUI.DrawTexture(new Rect(rect.x + rect.width / 2 - 10, rect.y + rect.height / 2 - 10, 20, 20), loadingTexture ?? (loadingTexture = createTexture("bob", Color.gray)));
            }
        }

        private Texture2D createTexture(string name, Color color) {
            var texture = new Texture2D(10, 10);
            for (int x = 0; x != texture.width; x++) {
                for (int y = 0; y != texture.height; y++) {
                    texture.SetPixel(x, y, color);
                }
            }
            texture.Apply();
            
            return texture;
        }

		protected override void Cleanup() {
            UnityEngine.Object.Destroy(root);
        }
        
        public override Dictionary<string, string> GetCookies(string domain) {
            return new Dictionary<string, string>();
        }
        
        public override void RemoveAllCookies() {}
    }
    #endregion
}

/*
 * Shows one web-hosted dialog at a time. It builds the dialog URL with query parameters describing
 * the device and a fresh channel id, creates a platform web view and the frame animation
 * component, and drives the frame from messages the page sends. The frame starts off-screen at the
 * top, slides to the center, and resizes as the page reports its height. A "complete" message
 * shrinks the frame, slides it away, tears everything down and hands the page's result to the
 * caller. The static current dialog blocks a second Show until that teardown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace PlayerIOClient.Internal {
    internal class DialogBox {
        /// <summary>
        /// A second call while a dialog is open is not queued; its callback, if any, gets an error
        /// dictionary instead.
        /// </summary>
        public static void Show(string dialog, Dictionary<string, string> options, string apiToken, Action<Dictionary<string, string>> callback) {
            if (currentDialog != null) {
                if (callback != null) {
                    callback(new Dictionary<string, string> { { "error", "There is already a dialog active" } });
                }
            } else {
                currentDialog = new DialogBox(dialog, options, apiToken, callback);
            }
        }

        private int margin;
        private int barHeight;

        private __PlayerIO_DialogBox_Animations animations;
        private UWebView webview;

        private static DialogBox currentDialog = null;
        /// <summary>
        /// Scales against 72 dpi, and a screen reporting 0 dpi counts as 72, giving 1. At 326 dpi
        /// the ratio is about 4.53, so margin becomes 22 and bar height becomes 4.
        /// </summary>
        private static float dpiRatio = (Screen.dpi == 0 ? 72f : Screen.dpi) / 72f;

        private DialogBox(string dialog, Dictionary<string, string> options,
                              string apiToken, Action<Dictionary<string, string>> callback) {
            margin = (int) (5 * dpiRatio);
            barHeight = (int) (1 * dpiRatio);
            // This equals the widest box GetScreenRect allows, so the width never animates.
            int dialogWidth = Screen.width - margin * 2;
            webview = UWebView.Create(DialogHost.Get().gameObject);

            string url = "https://dialogs.example/dialog/" + dialog;
            // Width and height tell the page the largest area the frame can give it, and ncache
            // makes each URL unique.
            Dictionary<string, string> pivars = new Dictionary<string, string> {
                {"communicationMethod", webview.CommunicationMethod},
                {"communicationChannel", Guid.NewGuid().ToString().Replace("-", "")},
                {"apiToken", apiToken},
                {"host", "unity." + Application.platform.ToString().ToLower()},
                {"layout", "mobile"},
                {"width", (Screen.width - margin * 2).ToString()},
                {"height", (Screen.height - margin * 2 - barHeight * 2).ToString()},
                {"dpi", ((int) Screen.dpi).ToString()},
                {"arguments", StringDictionaryEncoding.EncodeStringDictionary(options)},
                {"supports", "playerio.extension.supports"},
                {"ncache", DateTime.UtcNow.Ticks.ToString()}
            };
            // The base URL has no query, so the first pair gets "?" and the rest get "&". Values
            // are URL-escaped.
            foreach (var pair in pivars) {
                url += (url.Contains("?")) ? "&" : "?";
                url += pair.Key + "=" + WWW.EscapeURL(pair.Value);
            }

            GameObject root = new GameObject("Dialog-" + Guid.NewGuid().ToString().Replace("-", ""));
            root.transform.parent = DialogHost.Get().transform;
            
            animations = root.AddComponent<__PlayerIO_DialogBox_Animations>();
            // These are static, so they are set here before the component's first OnGUI, and the
            // latest dialog's values apply to all instances.
            __PlayerIO_DialogBox_Animations.BarHeight = barHeight;
            __PlayerIO_DialogBox_Animations.Margin = margin;
            animations.WebView = webview;
            
            webview.Callback = (type, arguments) => {
                switch (type) {
                    case UWebView.WebViewEventType.PageLoaded: {
                        // Page messages are encoded dictionaries holding a "type" and nested
                        // encoded "arguments". A missing key throws from the indexer, and unknown
                        // types are ignored.
                        Dictionary<string, string> dic = StringDictionaryEncoding.DecodeStringDictionary(arguments);
                        Dictionary<string, string> inner = StringDictionaryEncoding.DecodeStringDictionary(dic["arguments"]);
                        
                        switch (dic["type"]) {
                            case "loaded": {
                                // Page height times the device ratio gives screen pixels, for
                                // example 200 × 2.0 = 400. The invariant culture makes "1.5" parse
                                // the same in every locale. A duration of 0 resizes at once or
                                // retargets a running slide.
                                animations.Animate(__PlayerIO_DialogBox_Animations.Anchor.Center, contentWidth: dialogWidth,
                                                   contentHeight: (int) (int.Parse(inner["height"]) * float.Parse(inner["devicePixelRatio"], CultureInfo.InvariantCulture)));
                                // From here on, OnGUI shows the page whenever the frame is not
                                // moving.
                                animations.WebViewLoaded = true;
                                break;
                            }
                            case "resize": {
                                animations.Animate(__PlayerIO_DialogBox_Animations.Anchor.Center, contentWidth: dialogWidth,
                                                   contentHeight: (int) (int.Parse(inner["height"]) * float.Parse(inner["devicePixelRatio"], CultureInfo.InvariantCulture)));
                                break;
                            }
                            case "loading": {
                                // Hides the page and shows the loading indicator until a later
                                // "loaded" message.
                                animations.WebViewLoaded = false;
                                break;
                            }
                            case "complete": {
                                // Two chained 0.25 s steps: the frame shrinks to 50 px centered,
                                // then slides off the top at zero height, and the second step's
                                // callback does the teardown.
                                animations.Animate(__PlayerIO_DialogBox_Animations.Anchor.Center, contentWidth: dialogWidth, contentHeight: 50,
                                                   duration: 0.25f, animationCallback: delegate {
                                    animations.Animate(__PlayerIO_DialogBox_Animations.Anchor.Top, contentWidth: dialogWidth,
                                                       contentHeight: 0, duration: 0.25f, animationCallback: delegate {
                                        UnityEngine.Object.Destroy(animations.gameObject);
                                        // Cleared before the caller's callback runs, so that
                                        // callback may open another dialog. It receives the page's
                                        // inner arguments.
                                        currentDialog = null;
                                        webview.Dispose();
                                        if (callback != null) {
                                            callback(inner);
                                        }
                                    });
                                });
                                break;
                            }
                        }
                        break;
                    }
                    case UWebView.WebViewEventType.MessageFromPage: {
                        break;
                    }
                }
            };

            // A zero-duration call sets the resting layout off-screen above the top, which the
            // first OnGUI needs.
            animations.Animate(__PlayerIO_DialogBox_Animations.Anchor.Top, contentWidth: dialogWidth, contentHeight: 0);
            webview.Navigate(url);
            
            // Slides down to the center at zero height. If the page has not loaded by then, the
            // frame grows to 50 scaled pixels so the loading indicator has room.
            animations.Animate(__PlayerIO_DialogBox_Animations.Anchor.Center, contentWidth: dialogWidth, contentHeight: 0, duration: 0.25f, animationCallback: delegate {
                if (!animations.WebViewLoaded) {
                    animations.Animate(__PlayerIO_DialogBox_Animations.Anchor.Center, contentWidth: dialogWidth,
                                       contentHeight: (int) (50 * dpiRatio), duration: 0.25f);
                }
            });
        }
    }
}

using System;
using System.Collections.Generic;
using UnityEngine;

namespace PlayerIOClient.Internal {
    /// <summary>
    /// The library's one scene object (a GameObject named "PlayerIO"), parent of the dialogs and
    /// web views and host of their coroutines. Get creates it on first use and again if it has been
    /// destroyed.
    /// </summary>
    internal class DialogHost : MonoBehaviour {
        private static readonly object gate = new object();
        private static DialogHost instance;

        private readonly Queue<Action> pending = new Queue<Action>();

        public static DialogHost Get() {
            lock (gate) {
                // Unity's == treats a destroyed component as null, so a destroyed singleton is
                // replaced.
                if (instance == null) {
                    GameObject root = new GameObject("PlayerIO");
                    instance = root.AddComponent<DialogHost>();
                }
                return instance;
            }
        }

        /// <summary>
        /// Service replies arrive on other threads, so the dialog is opened by the next frame's
        /// Update on the engine's thread. If it cannot be opened (for instance, no web view on this
        /// platform), the callback gets a result with an "error" key, as for a dialog that
        /// reports an error.
        /// </summary>
        public static void ShowDialog(string dialog, Dictionary<string, string> arguments, string apiToken, Action<Dictionary<string, string>> callback) {
            Get().post(delegate {
                try {
                    DialogBox.Show(dialog, arguments, apiToken, callback);
                } catch (Exception e) {
                    if (callback != null) {
                        callback(new Dictionary<string, string> { { "error", e.Message } });
                    }
                }
            });
        }

        private void post(Action action) {
            lock (pending) {
                pending.Enqueue(action);
            }
        }

        /// <summary>
        /// Runs what was queued before this frame, oldest first; work queued by these actions
        /// waits for the next frame. If one throws, the ones after it stay queued.
        /// </summary>
        private void Update() {
            int count;
            lock (pending) {
                count = pending.Count;
            }
            for (int i = 0; i != count; i++) {
                Action action;
                lock (pending) {
                    action = pending.Dequeue();
                }
                action();
            }
        }
    }
}

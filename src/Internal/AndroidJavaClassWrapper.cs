using UnityEngine;

namespace PlayerIOClient.Internal {
    /// <summary>
    /// Thin wrapper over the engine's Java bridge, so that the Android-only classes are touched
    /// only when one of these methods runs (on Android). Setup creates the Java instance; calling
    /// an instance method before Setup throws InvalidOperationException.
    /// </summary>
    internal class AndroidJavaClassWrapper {
        private AndroidJavaObject instance;

        /// <summary>
        /// Creates a new instance of the Java class with the given constructor arguments,
        /// replacing any instance from an earlier Setup.
        /// </summary>
        public void Setup(string className, object[] args) {
            instance = new AndroidJavaObject(className, args ?? new object[0]);
        }

        public void Call(string method, params object[] args) {
            getInstance().Call(method, args ?? new object[0]);
        }

        public T Call<T>(string method, params object[] args) {
            return getInstance().Call<T>(method, args ?? new object[0]);
        }

        public static void CallStatic(string className, string method, params object[] args) {
            using (AndroidJavaClass cls = new AndroidJavaClass(className)) {
                cls.CallStatic(method, args ?? new object[0]);
            }
        }

        public static T CallStatic<T>(string className, string method, params object[] args) {
            using (AndroidJavaClass cls = new AndroidJavaClass(className)) {
                return cls.CallStatic<T>(method, args ?? new object[0]);
            }
        }

        private AndroidJavaObject getInstance() {
            if (instance == null) {
                throw new System.InvalidOperationException("Setup must be called before calling methods on the Java object");
            }
            return instance;
        }
    }
}

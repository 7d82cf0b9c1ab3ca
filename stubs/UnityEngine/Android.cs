// Stand-in for the Unity engine: Java objects on Android, played by an in-memory device that records calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Stand-in only: every call made; constructors appear as method "&lt;init&gt;".</summary>
        public static readonly List<(string Class, string Method, object[] Args, bool Static)> Calls = new List<(string, string, object[], bool)>();
        /// <summary>Stand-in only: "class.Name" -> value kept by a set/store/put… call, returned by get/load/read….</summary>
        public static readonly Dictionary<string, object> Store = new Dictionary<string, object>();
        static readonly string[] prefixes = { "set", "store", "put", "get", "load", "read" };

        readonly string cls;
        /// <summary>
        /// Nothing is created on a Java VM in this stub: the constructor is only recorded as a
        /// call, whereas Unity builds the Java object.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args) { cls = className; Invoke("<init>", args, false); }

        public void Call(string methodName, params object[] args) => Invoke(methodName, args, false);
        public T Call<T>(string methodName, params object[] args) => (T)Invoke(methodName, args, false, typeof(T));
        public void CallStatic(string methodName, params object[] args) => Invoke(methodName, args, true);
        public T CallStatic<T>(string methodName, params object[] args) => (T)Invoke(methodName, args, true, typeof(T));
        public void Dispose() { }

        object Invoke(string method, object[] args, bool isStatic, Type result = null)
        {
            args = args ?? new object[0];
            lock (Store)
            {
                Calls.Add((cls, method, args, isStatic));
                for (int i = 0; i < prefixes.Length; i++)
                {
                    var p = prefixes[i];
                    if (method.Length <= p.Length || !method.StartsWith(p, StringComparison.OrdinalIgnoreCase)) continue;
                    var key = cls + "." + char.ToUpperInvariant(method[p.Length]) + method.Substring(p.Length + 1);
                    if (i < 3) Store[key] = args.Length > 0 ? args[0] : null;
                    else if (Store.TryGetValue(key, out var v)) return v;
                    break;
                }
            }
            // A method with no stored value gives an empty string, a default value type or null
            // here, where Unity would return what the Java method returns.
            if (result == null || !result.IsValueType) return result == typeof(string) ? "" : null;
            return Activator.CreateInstance(result);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

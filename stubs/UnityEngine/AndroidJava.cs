// Stand-in for Unity's AndroidJavaObject and AndroidJavaClass: there is no Java here, so they log and record what they are asked and keep nothing else.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string ad;

        /// <summary>Every Java call asked for so far, in order, as logged.</summary>
        public static readonly List<string> Calls = new List<string>();

        public AndroidJavaObject(string className, params object[] args)
        {
            ad = className;
            Kaydet("new " + className + "(" + Yaz(args) + ")");
        }

        protected AndroidJavaObject(string ad, bool sessiz) { this.ad = ad; }

        public void Call(string methodName, params object[] args) { Kaydet(ad + "." + methodName + "(" + Yaz(args) + ")"); }
        public T Call<T>(string methodName, params object[] args) { Call(methodName, args); return Sonuc<T>(ad + "." + methodName + "()"); }
        public T CallStatic<T>(string methodName, params object[] args)
        {
            Kaydet("static " + ad + "." + methodName + "(" + Yaz(args) + ")");
            return Sonuc<T>(ad + "." + methodName + "()");
        }
        /// <summary>A static field: an object stands for it by name, and so does a string constant (its Java name, e.g. android.content.Intent.ACTION_SEND).</summary>
        public T GetStatic<T>(string fieldName)
        {
            Kaydet("static " + ad + "." + fieldName);
            return typeof(T) == typeof(string) ? (T)(object)(ad + "." + fieldName) : Sonuc<T>(ad + "." + fieldName);
        }

        public override string ToString() { return ad; }

        static void Kaydet(string satir)
        {
            Calls.Add(satir);
            Debug.Log("[AndroidJava] " + satir);
        }

        internal static void Sifirla() { Calls.Clear(); }

        static T Sonuc<T>(string ad)
        {
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(ad, true) : default(T);
        }

        static string Yaz(object[] args)
        {
            return args == null ? "" : string.Join(", ", args.Select(a => a == null ? "null" : a is string ? "\"" + a + "\"" : a.ToString()));
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, true) { Debug.Log("[AndroidJava] class " + className); }
    }
}

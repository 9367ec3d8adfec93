// Stand-in for Unity's AndroidJavaObject and AndroidJavaClass: there is no Java here, so they log what they are asked and keep nothing else.
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string ad;

        public AndroidJavaObject(string className, params object[] args)
        {
            ad = className;
            Debug.Log("[AndroidJava] new " + className + "(" + Yaz(args) + ")");
        }

        protected AndroidJavaObject(string ad, bool sessiz) { this.ad = ad; }

        public void Call(string methodName, params object[] args) { Debug.Log("[AndroidJava] " + ad + "." + methodName + "(" + Yaz(args) + ")"); }
        public T Call<T>(string methodName, params object[] args) { Call(methodName, args); return Sonuc<T>(ad + "." + methodName + "()"); }
        public T CallStatic<T>(string methodName, params object[] args)
        {
            Debug.Log("[AndroidJava] static " + ad + "." + methodName + "(" + Yaz(args) + ")");
            return Sonuc<T>(ad + "." + methodName + "()");
        }
        public T GetStatic<T>(string fieldName)
        {
            Debug.Log("[AndroidJava] static " + ad + "." + fieldName);
            return Sonuc<T>(ad + "." + fieldName);
        }

        public override string ToString() { return ad; }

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

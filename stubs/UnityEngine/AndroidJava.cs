// Stand-in for UnityEngine's AndroidJavaObject/AndroidJavaClass: there is no Java side, so calls are logged and nothing
// answers (a billing request is never confirmed: unpaid).
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        private readonly string m_className;

        internal AndroidJavaObject(string className)
        {
            m_className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Debug.Log("AndroidJavaObject " + m_className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        // A static field: Java objects come back as objects of the field's name; other values are their defaults.
        public T GetStatic<T>(string fieldName)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject(m_className + "." + fieldName);
            }
            return default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}

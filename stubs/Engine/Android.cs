// Stand-in for the device: Unity's bridge to Android (AndroidJavaClass, AndroidJavaObject). No
// Android is here; each call is printed with its arguments and answers default(T), so anything
// asked of the Android side (a bool verdict among them) answers false or null. A static field
// that is itself a Java object answers an object that prints the calls made on it.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		string javaName;

		public AndroidJavaObject (string javaName)
		{
			this.javaName = javaName;
		}

		public T GetStatic<T> (string fieldName)
		{
			Debug.Log ("Android: " + javaName + "." + fieldName);
			if (typeof(T) == typeof(AndroidJavaObject)) {
				return (T)(object)new AndroidJavaObject (javaName + "." + fieldName);
			}
			return default(T);
		}

		public void Call (string methodName, params object[] args)
		{
			Debug.Log ("Android: " + javaName + "." + methodName + "(" + string.Join (", ", args) + ")");
		}

		public T Call<T> (string methodName, params object[] args)
		{
			Call (methodName, args);
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}
	}
}

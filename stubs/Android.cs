// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject, AndroidJNI, AndroidJNIHelper, jvalue),
// which FlurryAgent calls: there is no Java VM here, so each call prints as class.method(arguments) and returns a default.
using System;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		protected string className;

		protected AndroidJavaObject() { }

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			AndroidJNI.Print(className, "<init>", args);
		}

		public IntPtr GetRawClass() { return IntPtr.Zero; }

		public IntPtr GetRawObject() { return IntPtr.Zero; }

		/// <summary>
		/// Does nothing here, whereas Unity's Dispose releases the reference to the Java object.
		/// </summary>
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { this.className = className; }

		public void CallStatic(string methodName, params object[] args) { AndroidJNI.Print(className, methodName, args); }

		public T GetStatic<T>(string fieldName)
		{
			AndroidJNI.Print(className, fieldName, null);
			return default(T);
		}
	}

	public struct jvalue { }

	public class AndroidJNIHelper
	{
		public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature) { return IntPtr.Zero; }

		/// <summary>
		/// Gives empty jvalues here, whereas Unity's converts each argument to its JNI value.
		/// </summary>
		public static jvalue[] CreateJNIArgArray(object[] args) { return new jvalue[args.Length]; }
	}

	public class AndroidJNI
	{
		public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID, jvalue[] args)
		{
			Print("AndroidJNI", "CallObjectMethod", args.Cast<object>().ToArray());
			return IntPtr.Zero;
		}

		internal static void Print(string className, string member, object[] args)
		{
			Player.Output(className + "." + member + (args == null ? "" : "(" + string.Join(", ", args.Select(a => a ?? "null")) + ")"));
		}
	}
}

// Stand-in for Unity's Android Java bridge: a call goes to the stand-in class in stubs/Android
// whose C# full name is the Java class's name; a class or method that none has throws
// AndroidJavaException, as on a device.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaException : Exception
	{
		public AndroidJavaException(string message) : base(message) { }
	}

	public static class AndroidJNI
	{
		public static int AttachCurrentThread() { return 0; }
	}

	public class AndroidJavaObject : IDisposable
	{
		protected readonly Type type;
		readonly object instance;

		AndroidJavaObject(Type type, object instance) { this.type = type; this.instance = instance; }
		protected AndroidJavaObject(Type type) : this(type, null) { }
		public AndroidJavaObject(string className, params object[] args) : this(Find(className)) { instance = Activator.CreateInstance(type, args); }

		public void Call(string methodName, params object[] args) { Invoke(instance, methodName, args); }
		public T Call<T>(string methodName, params object[] args) { return (T)Invoke(instance, methodName, args); }
		// No JNI reference stands behind a stand-in, so there is nothing to release.
		public void Dispose() { }

		protected static Type Find(string className)
		{
			return Type.GetType(className) ?? throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
		}

		// A method of that name taking these arguments, or all of them as one params array.
		protected object Invoke(object target, string methodName, object[] args)
		{
			foreach (var m in type.GetMethods().Where(m => m.Name == methodName && m.IsStatic == (target == null)))
			{
				ParameterInfo[] p = m.GetParameters();
				if (p.Length == 1 && p[0].ParameterType == typeof(object[])) return m.Invoke(target, new object[] { args });
				if (p.Length == args.Length) return m.Invoke(target, args);
			}
			throw new AndroidJavaException("java.lang.NoSuchMethodError: " + type.FullName + "." + methodName);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(Find(className)) { }

		public T GetStatic<T>(string fieldName)
		{
			var f = type.GetField(fieldName) ?? throw new AndroidJavaException("java.lang.NoSuchFieldError: " + fieldName);
			return (T)f.GetValue(null);
		}

		public void CallStatic(string methodName, params object[] args) { Invoke(null, methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { return (T)Invoke(null, methodName, args); }
	}
}

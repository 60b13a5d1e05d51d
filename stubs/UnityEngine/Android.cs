// Stand-in for the Android side that the engine reaches through AndroidJavaClass, not Android
// itself: the activity's methods (playSound, generateGAEvent, generateGAScreenView) live in the
// app's Java code, which can't be had here, so a call records its method and arguments in the log.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected readonly string name;

		public AndroidJavaObject (string name)
		{
			this.name = name;
		}

		/// <summary>
		/// A static field that holds an object, such as UnityPlayer's currentActivity.
		/// </summary>
		public T GetStatic<T> (string fieldName) where T : AndroidJavaObject
		{
			return (T)new AndroidJavaObject (fieldName);
		}

		public void Call (string methodName, params object[] args)
		{
			List<string> texts = new List<string> ();
			foreach (object arg in args)
				texts.Add (arg == null ? "null" : arg.ToString ());
			Debug.Log (name + "." + methodName + "(" + string.Join (", ", texts) + ")");
		}

		/// <summary>
		/// The Java method's answer can't be had here: the call is recorded and gives the type's
		/// default.
		/// </summary>
		public T Call<T> (string methodName, params object[] args)
		{
			Call (methodName, args);
			return default (T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}
	}
}

// Stand-in for Unity's Java bridge and the game's Android activity with its billing SDK, which answers unpaid.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		// Set only by a test: the player paid.
		public static bool Paid;
		public T GetStatic<T>(string name) => (T)(object)new AndroidJavaObject();
		public void Call(string method, params object[] args)
		{
			if (!Paid)
				Debug.Log("billing: item " + args[0] + " unpaid, nothing granted");
			else
				GiftManager.Instance.PaySuccess((string)args[0]);
		}
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
	}
}

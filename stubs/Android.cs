// A plain stand-in of the game's Android activity (com.unity.www.MainActivity) and its ad and billing SDK.
// It records and prints each call and answers the switches; it never reports a payment, a restore or a
// watched video back: billing answers unpaid, and only a test's own call reaches those callbacks.
using System;
using System.Collections.Generic;

public static class MainActivity
{
    // The switches start at Constant's own starting values; the example's argument and a test may set them.
    public static int status = 1;
    public static bool reward = true, jiFei = true;
    public static bool quitting;
    public static readonly List<string> calls = new List<string>();

    internal static object Receive(string method, object[] args)
    {
        string call = method + "(" + string.Join(", ", args) + ")";
        calls.Add(call);
        Console.WriteLine("activity: " + call);
        switch (method)
        {
            case "getStatus": return status;
            case "getReward": return reward;
            case "getJiFei": return jiFei;
            case "exit": quitting = true; break;
        }
        return null;
    }
}

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        // The stand-in holds no Java reference, so there is nothing to release.
        public void Dispose() { }

        public void Call(string methodName, params object[] args) => MainActivity.Receive(methodName, args);
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        public T CallStatic<T>(string methodName, params object[] args) => (T)MainActivity.Receive(methodName, args);
        public void CallStatic(string methodName, params object[] args) => MainActivity.Receive(methodName, args);

        // UnityPlayer.currentActivity: the activity itself.
        public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject();
    }
}

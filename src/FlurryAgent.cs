/*
 * Wraps static methods of a Java analytics class, reached through Unity's Android JNI bridge,
 * behind a lazily created singleton. Most methods forward their arguments to the same-named static
 * Java method through the one AndroidJavaClass handle in cls_FlurryAgent. The two session calls
 * look up the current Unity player activity each time and pass it along. The parameterised
 * logEvent overload first copies the dictionary into a Java HashMap. Dispose releases the class
 * handle.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class FlurryAgent : IDisposable {
	AndroidJavaClass cls_FlurryAgent = new AndroidJavaClass("com.flurry.android.FlurryAgent");
	private static FlurryAgent _instance;

	public static FlurryAgent Instance {
		get {
			// There is no locking here. The first read of Instance creates the object, and the
			// field initializer creates the Java class handle at the same time.
			if (_instance == null) {
				_instance = new FlurryAgent();
			}
			return _instance;
		}
	}
	public void onStartSession(string apiKey) {
		// The activity is fetched on every call instead of being cached. Both JNI references are
		// released when the using blocks end.
		using (var mainActivityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
		using (var mainActivity = mainActivityClass.GetStatic<AndroidJavaObject>("currentActivity")) {
			cls_FlurryAgent.CallStatic("onStartSession", mainActivity, apiKey);
			}
		}
	}

	public void onEndSession() {
		using (var mainActivityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
		using (var mainActivity = mainActivityClass.GetStatic<AndroidJavaObject>("currentActivity")) {
			cls_FlurryAgent.CallStatic("onEndSession", mainActivity);
			}
		}
	}
	
	public void logEvent(string eventId){
		cls_FlurryAgent.CallStatic("logEvent", eventId);
	}
	
	public void setContinueSessionMillis(long milliseconds){
		cls_FlurryAgent.CallStatic("setContinueSessionMillis", milliseconds);
	}
	
	public void onError(string errorId, string message, string errorClass){
		cls_FlurryAgent.CallStatic("onError", errorId, message, errorClass);
	}
	
	public void onPageView(){
		cls_FlurryAgent.CallStatic("onPageView");
	}

	public void setLogEnabled(bool enabled){
		cls_FlurryAgent.CallStatic("setLogEnabled", enabled);
	}

	public void setUserID(string userId){
		cls_FlurryAgent.CallStatic("setUserID", userId);
	}

	public void setAge(int age){
		cls_FlurryAgent.CallStatic("setAge", age);
	}

	public void setReportLocation(bool reportLocation){
		cls_FlurryAgent.CallStatic("setReportLocation", reportLocation);
	}

	//event parameters is the most complicated case, need to pass map to the java code
	public void logEvent(string eventId, Dictionary<string,string> parameters){
		using(AndroidJavaObject jo = new AndroidJavaObject("java.util.HashMap")) {
			// The put method ID is resolved once per call and reused for every entry. Its
			// signature takes two Objects, so each key and value is wrapped as a java.lang.String.
			IntPtr putMethod = AndroidJNIHelper.GetMethodID(jo.GetRawClass(), "put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");

			object[] args = new object[2];
			foreach(KeyValuePair<string, string> kvp in parameters){
				using (AndroidJavaObject k = new AndroidJavaObject("java.lang.String", kvp.Key))
				{
					using (AndroidJavaObject v = new AndroidJavaObject("java.lang.String", kvp.Value))
					{
						args[0] = k;
						args[1] = v;
						// This calls HashMap.put directly through JNI and ignores the previous
						// value it returns.
						AndroidJNI.CallObjectMethod(jo.GetRawObject(), putMethod, AndroidJNIHelper.CreateJNIArgArray(args));
					}
				}
			}
			cls_FlurryAgent.CallStatic("logEvent", eventId , jo);
		}
	}
	
    public void Dispose()
    {
        // This releases only the Java class handle. The static _instance still refers to this
        // object afterwards.
        cls_FlurryAgent.Dispose();
    }
}

using UnityEngine;
using com.tencent.bugly.unity3d;

public class BuglyScripts : MonoBehaviour{

	// Use this for initialization
	void Start () {
        Bugly.EnableLog(true);
        // Reports log messages at error severity and above.
        Bugly.RegisterHandler(LogSeverity.LogError);
        Bugly.SetAppVersion(Driver.VERSION);
        Bugly.SetChannel("bugly_test");
        Bugly.SetReportDelayTime("0");
        // Settings above are applied before the SDK starts.
        Bugly.InitSDK("YOUR_BUGLY_APP_ID");
        Bugly.EnableExceptionHandler();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

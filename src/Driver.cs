using UnityEngine;

// The game's first object: makes the UI root, starts crash reports and the error pop-up.
public class Driver : MonoBehaviour {
    public const string VERSION = "1.0.0";
    public static Driver Instance;
    public GameObject UIRoot;

    void Start () {
        Instance = this;
        UIRoot = new GameObject("UIRoot");
        gameObject.AddComponent<BuglyScripts>();
        gameObject.AddComponent<BaseGameLogTool>();
    }
}

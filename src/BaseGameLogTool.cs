/*
 * Shows Unity errors and exceptions as a short-lived popup under the UI root. Each new error
 * replaces the current popup and restarts its timer, and Update removes it after about four
 * seconds.
 */
using System;
using UnityEngine;


public class BaseGameLogTool : MonoBehaviour {
    private GameObject popItem;
    private float disposeTime = 4f;

    void Start () {
        Debuger.EnableLog = true;
        // Routes every Unity log message through HandleLog, which filters it by type.
        Application.RegisterLogCallback(HandleLog);
    }

    void HandleLog(string logString, string stackTrace, LogType type) {

        string str = "{0}:{1}";
        // Only errors and exceptions reach the popup; warnings and plain logs are dropped.
        if (type == LogType.Exception || type == LogType.Error)
        {
            // Example: an error "x" with stack "s" becomes "Error:x", a newline, then "s".
            str = string.Format(str, type, logString + '\n' + stackTrace);
            ShowDebugItem(str);
        }
    }
    void ShowDebugItem(string str) {
        // Only one popup exists at a time, so the old one is destroyed first.
        DestroyItem();
        disposeTime = 4f;
        UnityEngine.Object go = Resources.Load("DebugPopItem");
        popItem = UnityEngine.Object.Instantiate(go) as GameObject;
        popItem.transform.parent = Driver.Instance.UIRoot.transform;
        // Places the popup 300 units below the UI root's centre.
        popItem.transform.localPosition = Vector3.zero - new Vector3(0, 300, 0);
        popItem.transform.localScale = Vector3.one;
        UILabel label = popItem.transform.Find("Label").GetComponent<UILabel>();
        label.text = str;
    }
    private void DestroyItem() {
        if (popItem != null) {
            UnityEngine.Object.Destroy(popItem);
            popItem = null;
        }
    }
    void Update () {
        if (popItem != null) {
            disposeTime -= Time.deltaTime;
            // The timer counts down in seconds of frame time, so the popup disappears about four
            // seconds after the last error.
            if (disposeTime < 0) {
                DestroyItem();
            }
        }
    }
}

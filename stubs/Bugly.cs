// Stand-in for the Bugly SDK: reports are printed, not sent.
using System;
using UnityEngine;
namespace com.tencent.bugly.unity3d;

public enum LogSeverity { LogWarning, LogError, LogException }

public static class Bugly
{
    static string appId, version, channel;
    /// <summary>
    /// Ignored here; in the real SDK it turns on its debug log.
    /// </summary>
    public static void EnableLog(bool enable) { }
    public static void SetReportDelayTime(string seconds) { }
    public static void SetAppVersion(string v) => version = v;
    public static void SetChannel(string c) => channel = c;
    public static void InitSDK(string id) => appId = id;
    public static void RegisterHandler(LogSeverity level) =>
        Application.RegisterLogCallback((message, trace, type) => { if (type >= (LogType)level) Report(type, message); });
    public static void EnableExceptionHandler() =>
        AppDomain.CurrentDomain.UnhandledException += (s, e) => Report(LogType.Exception, e.ExceptionObject + "");
    static void Report(LogType type, string message) { if (appId != null) Console.WriteLine($"bugly {appId} {version} {channel} {type}: {message}"); }
}

/*
 * Returns fixed platform labels; both properties are constants and never check the actual runtime
 * platform.
 */
using UnityEngine;

public class platform
{
    public static string platformString
    {
        get
        {
            return "android";
        }
    }

    public static string platformStringInEditor
    {
        get
        {
            return "win";
        }
    }
}

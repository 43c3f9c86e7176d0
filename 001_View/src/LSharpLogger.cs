using CLRSharp;
using UnityEngine;

/// <summary>
/// The script environment's log, written to the Unity log.
/// </summary>
public class LSharpLogger : ICLRSharp_Logger
{
    public void Log(string str)
    {
        Debug.Log(str);
    }

    public void Log_Warning(string str)
    {
        Debug.LogWarning(str);
    }

    public void Log_Error(string str)
    {
        Debug.LogError(str);
    }
}

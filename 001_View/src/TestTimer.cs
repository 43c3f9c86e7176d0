/*
 * Logs a formatted message on Start and offers three public callbacks, each logging a fixed
 * string.
 */
using core;
using UnityEngine;

public class TestTimer : MonoBehaviour
{

    void Start()
    {
        Debug.Log(string.Format("asdadas{0}", 123, "eeeee"));
    }
    public void Callback1()
    {
        Debug.Log("小明");
    }
    public void Callback2()
    {
        Debug.Log("是");
    }
    public void Callback3()
    {
        Debug.Log("骚货~");
    }
}

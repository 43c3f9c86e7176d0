// Stand-in for NGUI's EventDelegate: a callback held in a list (tween finished, button clicked, value changed),
// given either as a delegate or, as prefabs store it, as a target component and a method name.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    public MonoBehaviour target;
    public string methodName;
    public bool oneShot;
    public object[] parameters; // the method's arguments, as a prefab stores them
    Callback mCallback;

    public EventDelegate() { }
    public EventDelegate(Callback call) { mCallback = call; }
    public EventDelegate(MonoBehaviour target, string methodName) { this.target = target; this.methodName = methodName; }

    public bool Execute()
    {
        if (mCallback != null) { mCallback(); return true; }
        if (!target || string.IsNullOrEmpty(methodName)) return false;
        for (System.Type t = target.GetType(); t != null; t = t.BaseType)
        {
            foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (m.Name == methodName && m.GetParameters().Length == (parameters == null ? 0 : parameters.Length))
                {
                    m.Invoke(target, parameters);
                    return true;
                }
        }
        return false;
    }

    // Runs every delegate of the list; one-shot delegates are removed after they ran.
    // Runs the list with the sender as its control's static current, as NGUI does, then puts the old current back.
    internal static void Execute<T>(List<EventDelegate> list, ref T current, T sender)
    {
        T before = current;
        current = sender;
        Execute(list);
        current = before;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        for (int i = 0; i < list.Count;)
        {
            EventDelegate del = list[i];
            if (del != null)
            {
                del.Execute();
                if (i >= list.Count) break;
                if (list[i] != del) continue;
                if (del.oneShot) { list.RemoveAt(i); continue; }
            }
            ++i;
        }
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        list.Clear();
        EventDelegate del = new EventDelegate(callback);
        list.Add(del);
        return del;
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        foreach (EventDelegate d in list) if (d != null && d.mCallback != null && d.mCallback == callback) return d;
        EventDelegate del = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(del);
        return del;
    }
}

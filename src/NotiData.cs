/*
 * Pairs an event name with one untyped parameter, both set by the constructor.
 */
using UnityEngine;

public class NotiData
{
    public string evName;
    public object evParam;

    public NotiData(string name, object param)
    {
        evName = name;
        evParam = param;
    }
}

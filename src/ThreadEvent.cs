/*
 * Holds an event key and a list of untyped parameters, which starts empty.
 */
using System.Collections.Generic;

public class ThreadEvent
{

    public string Key;
    public List<object> evParams = new List<object>();
}

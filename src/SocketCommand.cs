/*
 * Unpacks the message body as a KeyValuePair<int, object> and passes the key and value to
 * Util.CallMethod for "Network" and "OnSocket"; a null body is ignored.
 */
using System.Collections.Generic;
using LuaFramework;

public class SocketCommand : ControllerCommand
{
    public override void Execute(IMessage message)
    {
        object body = message.Body;
        if (body == null)
        {
            return;
        }
        KeyValuePair<int, object> pair = (KeyValuePair<int, object>) body;
        Util.CallMethod("Network", "OnSocket", new object[] { pair.Key, pair.Value });
    }
}

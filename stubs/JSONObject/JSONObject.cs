// Stand-in for the JSONObject library: parses with System.Text.Json; an object keeps its keys in order, list holds its values in that order.
using System.Collections.Generic;
using System.Text.Json;

public class JSONObject
{
    public List<JSONObject> list = new List<JSONObject>();
    List<string> keys = new List<string>();
    public string str;
    public float n;
    public bool IsObject { get; private set; }
    public bool IsArray { get; private set; }

    public JSONObject(string str) : this(str, -2, false, false) { }

    /// <summary>
    /// maxDepth, storeExcessLevels and strict are ignored in this stub, unlike the JSONObject
    /// library, which uses maxDepth to limit how deep parsing goes.
    /// </summary>
    public JSONObject(string str, int maxDepth, bool storeExcessLevels, bool strict) : this(JsonSerializer.Deserialize<JsonElement>(str)) { }

    JSONObject(JsonElement e)
    {
        switch (e.ValueKind)
        {
            case JsonValueKind.Object:
                IsObject = true;
                foreach (JsonProperty p in e.EnumerateObject())
                {
                    keys.Add(p.Name);
                    list.Add(new JSONObject(p.Value));
                }
                break;
            case JsonValueKind.Array:
                IsArray = true;
                foreach (JsonElement v in e.EnumerateArray()) list.Add(new JSONObject(v));
                break;
            case JsonValueKind.String: str = e.GetString(); break;
            case JsonValueKind.Number: n = e.GetSingle(); break;
        }
    }

    public JSONObject this[string key]
    {
        get
        {
            int i = keys.IndexOf(key);
            return i < 0 ? null : list[i];
        }
    }
}

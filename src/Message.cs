/// <summary>
/// A named notification carrying any payload; Message sets both values only in its constructor.
/// </summary>
public interface IMessage
{
    string Name { get; }
    object Body { get; }
}

public class Message : IMessage
{
    public string Name { get; private set; }
    public object Body { get; private set; }

    public Message(string name, object body)
    {
        Name = name;
        Body = body;
    }
}

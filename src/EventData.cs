/// <summary>
/// Pairs an event's type string with its payload, which can be any object.
/// </summary>
public class EventData {
	public string type;
	public object data;
}

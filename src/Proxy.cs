/*
 * Base for network proxies. The constructor calls init, which subscribes receive on the shared
 * netEventManager for each type from getEventTypes; clear and Dispose remove those same
 * subscriptions. Subclasses build requests with getMessage and pass them to send, which serializes
 * the MessageBody with protobuf-net and hands the bytes to NetManager.
 */
using UnityEngine;
using System.IO;
using pritanex.game;
using ProtoBuf;

public abstract class Proxy
{
	public const string name = "proxy";

	/// <summary>
	/// Subscribing on construction means each instance keeps receiving until Dispose is called.
	/// </summary>
	public Proxy()
	{
		this.init();
	}

    /// <summary>
    /// Static, so every proxy listens on the same manager, keyed by the message type name string.
    /// </summary>
    public static EventManager netEventManager = new EventManager();//网络消息转发模块

    public void dispatchEvent(string type, object args = null)
    {
        GameControl.GlobalEventManager.dispatchEvent(type, args);
    }

	public void send(MessageBody mb)
	{
        NetManager.sendCommonsMessage(mb);
        Stream fsSer = new MemoryStream();
		Serializer.Serialize(fsSer, mb);   
		byte[] data = new byte[fsSer.Length];
		// Serialize leaves the stream at its end, so it is rewound before the bytes are read back.
		fsSer.Seek(0,SeekOrigin.Begin);
		fsSer.Read(data, 0, data.Length);
		fsSer.Close();
		fsSer.Dispose();
		NetManager.send(data);
	}

	protected MessageBody getMessage(MessageType type)
	{
		MessageBody mb=new MessageBody();
		mb.messageType=type;
		mb.messageCode=MessageCode.OK;
		// The session key is attached only when one has been set.
		if(GameControl.sessionKey!=string.Empty)
		{
			mb.sessionKey=GameControl.sessionKey;
		}
		return mb;
	}

	protected abstract void receive(EventData data);
	protected abstract string[] getEventTypes();

	protected void init()
	{
		string[] types=getEventTypes();
		for(int i=0;i<types.Length;i++)
		{
            netEventManager.addEventListener(types[i], receive);
        }
	}

    protected void clear()
	{
		string[] types=getEventTypes();
		for(int i=0;i<types.Length;i++)
		{
            netEventManager.removeEventListener(types[i], receive);
        }
	}

	public void Dispose()
	{
		clear();
	}
}

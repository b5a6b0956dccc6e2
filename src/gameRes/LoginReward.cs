/*
 * Describes one LoginReward row as a protobuf-net message with seven members, each marked required
 * so the integer members are written even when they hold 0. Every property passes straight through
 * to its backing field with no range checks, so any int, negative values included, is stored and
 * sent as given.
 */
using System;
using ProtoBuf;

namespace gameRes {
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginReward")]
  public class LoginReward : global::ProtoBuf.IExtensible
  {
    private int _day;
    private string _name;
    private string _des;
    private int _goldHourTime;
    private int _diamond;
    private int _relices;
    private int _weaponNum;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// TwosComplement encodes the int as a plain varint, so a negative value such as -1 takes ten
    /// bytes on the wire while small positive values take one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int day
    {
      get { return _day; }
      set { _day = value; }
    }
    /// <summary>
    /// There is no null fallback here, unlike the optional strings in ResDailyQuest: name and des
    /// read back null until assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"des", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string des
    {
      get { return _des; }
      set { _des = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"goldHourTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goldHourTime
    {
      get { return _goldHourTime; }
      set { _goldHourTime = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int diamond
    {
      get { return _diamond; }
      set { _diamond = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"relices", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int relices
    {
      get { return _relices; }
      set { _relices = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"weaponNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int weaponNum
    {
      get { return _weaponNum; }
      set { _weaponNum = value; }
    }
    /// <summary>
    /// Lets protobuf-net keep fields with undeclared tags in extensionObject, created only when
    /// asked for with createIfMissing true.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}

/*
 * Describes one ResLuckBox row as a protobuf-net message of eight required members, six ints and
 * two doubles. Each member is a plain field with no Specified flag, so nothing records whether it
 * was set. As a result, 0 is both the starting value and a real value, and every member is written
 * on each serialization.
 */
using System;
using ProtoBuf;

namespace gameRes {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResLuckBox")]
  public class ResLuckBox : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Fields start at 0 (or 0.0 for the doubles) until assigned or read from input. The setters
    /// store any value as given, with no range checks.
    /// </summary>
    private int _id;
    private int _group;
    private int _mul;
    private double _tao;
    private double _gold;
    private int _diamond;
    private int _weapon;
    private int _skill;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"group", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int group
    {
      get { return _group; }
      set { _group = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"mul", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mul
    {
      get { return _mul; }
      set { _mul = value; }
    }
    /// <summary>
    /// tao and gold are doubles, unlike the int members around them, so code reading them must not
    /// assume whole numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"tao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double tao
    {
      get { return _tao; }
      set { _tao = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int diamond
    {
      get { return _diamond; }
      set { _diamond = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"weapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int weapon
    {
      get { return _weapon; }
      set { _weapon = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skill
    {
      get { return _skill; }
      set { _skill = value; }
    }
    /// <summary>
    /// Lets protobuf-net keep fields with undeclared tags in extensionObject, created only when
    /// asked for with createIfMissing true.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}

/*
 * Protobuf contract tagged Message 858 carrying three required ints, Id, Level and Point, at tags
 * 1 to 3. Each has a private flag that only its setter raises, and the matching Specified property
 * returns that flag, so assigning a public underscore field directly leaves that member
 * unserialized.
 */
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(858)]
public class GC_LevelUpTianFu_Ret
{
	private bool IdHasVal;

	public int _Id;

	private bool LevelHasVal;

	public int _Level;

	private bool PointHasVal;

	public int _Point;

	[ProtoMember(1, IsRequired = true)]
	public int Id
	{
		get
		{
			return _Id;
		}
		set
		{
			_Id = value;
			IdHasVal = true;
		}
	}

	[ProtoMember(2, IsRequired = true)]
	public int Level
	{
		get
		{
			return _Level;
		}
		set
		{
			_Level = value;
			LevelHasVal = true;
		}
	}

	[ProtoMember(3, IsRequired = true)]
	public int Point
	{
		get
		{
			return _Point;
		}
		set
		{
			_Point = value;
			PointHasVal = true;
		}
	}

	public bool IdSpecified
	{
		get
		{
			_ = Id;
			return IdHasVal;
		}
	}

	public bool LevelSpecified
	{
		get
		{
			_ = Level;
			return LevelHasVal;
		}
	}

	public bool PointSpecified
	{
		get
		{
			_ = Point;
			return PointHasVal;
		}
	}
}

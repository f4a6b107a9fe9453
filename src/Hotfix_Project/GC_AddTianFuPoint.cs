/*
 * Protobuf contract tagged Message 863 carrying one required int Point, which is flagged as
 * present only through its setter.
 */
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(863)]
public class GC_AddTianFuPoint
{
	private bool PointHasVal;

	public int _Point;

	[ProtoMember(1, IsRequired = true)]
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

	public bool PointSpecified
	{
		get
		{
			_ = Point;
			return PointHasVal;
		}
	}
}

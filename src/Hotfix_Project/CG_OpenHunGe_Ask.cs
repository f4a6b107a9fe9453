/*
 * Protobuf contract tagged Message 866 with one required int Type, which is written only once its
 * setter has run.
 */
using System;
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(866)]
public class CG_OpenHunGe_Ask
{
	private bool TypeHasVal;

	public int _Type;

	[ProtoMember(1, IsRequired = true)]
	public int Type
	{
		get
		{
			return _Type;
		}
		set
		{
			_Type = value;
			TypeHasVal = true;
		}
	}

	public bool TypeSpecified
	{
		get
		{
			_ = Type;
			return TypeHasVal;
		}
	}
}

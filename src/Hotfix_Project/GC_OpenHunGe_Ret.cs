/*
 * Protobuf contract tagged Message 867 with a required int Type at tag 1 and an optional long nExp
 * at tag 2.
 */
using System;
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(867)]
public class GC_OpenHunGe_Ret
{
	private bool TypeHasVal;

	public int _Type;

	private bool nExpHasVal;

	public long _nExp;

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

	[ProtoMember(2, IsRequired = false)]
	public long nExp
	{
		get
		{
			return _nExp;
		}
		set
		{
			_nExp = value;
			nExpHasVal = true;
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

	/// <summary>
	/// True only after the nExp setter runs; an nExp left at its default of 0 is omitted.
	/// </summary>
	public bool nExpSpecified
	{
		get
		{
			_ = nExp;
			return nExpHasVal;
		}
	}
}

/*
 * Protobuf contract tagged Message 855 with a required int RetType at tag 1 and an optional bool
 * IsSuccess at tag 2.
 */
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(855)]
public class GC_JuHunCopyScene_Ret
{
	private bool RetTypeHasVal;

	public int _RetType;

	private bool IsSuccessHasVal;

	public bool _IsSuccess;

	[ProtoMember(1, IsRequired = true)]
	public int RetType
	{
		get
		{
			return _RetType;
		}
		set
		{
			_RetType = value;
			RetTypeHasVal = true;
		}
	}

	[ProtoMember(2, IsRequired = false)]
	public bool IsSuccess
	{
		get
		{
			return _IsSuccess;
		}
		set
		{
			_IsSuccess = value;
			IsSuccessHasVal = true;
		}
	}

	public bool RetTypeSpecified
	{
		get
		{
			_ = RetType;
			return RetTypeHasVal;
		}
	}

	/// <summary>
	/// Separates an IsSuccess that was never set from one explicitly set to false, since both read
	/// false.
	/// </summary>
	public bool IsSuccessSpecified
	{
		get
		{
			_ = IsSuccess;
			return IsSuccessHasVal;
		}
	}
}

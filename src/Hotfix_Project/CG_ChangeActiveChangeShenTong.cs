/*
 * Protobuf contract tagged Message 864 that pairs an int ActiveId with a list of
 * SMDChangeShenTongInfo; ActiveIdSpecified reports only whether the ActiveId setter has run, so
 * assigning _ActiveId directly leaves the id out of the output.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(864)]
public class CG_ChangeActiveChangeShenTong
{
	private bool ActiveIdHasVal;

	public int _ActiveId;

	[ProtoMember(1, IsRequired = true)]
	public int ActiveId
	{
		get
		{
			return _ActiveId;
		}
		set
		{
			_ActiveId = value;
			ActiveIdHasVal = true;
		}
	}

	[ProtoMember(2, TypeName = "Shark.SMDChangeShenTongInfo")]
	public List<SMDChangeShenTongInfo> ChangeShenTongInfo = new List<SMDChangeShenTongInfo>();

	public bool ActiveIdSpecified
	{
		get
		{
			_ = ActiveId;
			return ActiveIdHasVal;
		}
	}
}

/*
 * Protobuf contract with one required int, SkillId; SkillIdSpecified is true only after the
 * SkillId setter has been called.
 */
using ProtoBuf;

namespace Shark
{
	[Message(663)]
	[ProtoContract]
	public class GC_AddNewPassiveSkill
	{
        private bool SkillIdHasVal;
		public int _SkillId;
		[ProtoMember(1, IsRequired = true)]
		public int SkillId
		{
			get
			{
				return this._SkillId;
			}
			set
			{
				this._SkillId = value;
                SkillIdHasVal = true;
			}
		}
		public bool SkillIdSpecified
		{
			get
			{
				int _ = this.SkillId;
                return SkillIdHasVal;
			}
		}
	}
}

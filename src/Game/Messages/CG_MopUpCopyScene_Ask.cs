/*
 * Request message 2902 sends two ints, CopySceneId as protobuf member 1 and Type as member 2, and
 * each has a flag raised by its setter.
 */
namespace Shark
{
    /// <summary>Asks to sweep a cleared copy scene (or XingYu star) of this mop-up type.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2902)]
    public class CG_MopUpCopyScene_Ask
    {
        private bool CopySceneIdHasVal = false;
        public int _CopySceneId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int CopySceneId
        {
            get { return _CopySceneId; }
            set { _CopySceneId = value; CopySceneIdHasVal = true; }
        }
        public bool CopySceneIdSpecified { get { return CopySceneIdHasVal; } }

        /// <summary>
        /// Type is tracked apart from CopySceneId, so assigning only one of them leaves the other's
        /// Specified false.
        /// </summary>
        private bool TypeHasVal = false;
        public int _Type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified { get { return TypeHasVal; } }
    }
}

/*
 * Holds one ShengLing record as a protobuf-net contract of three required int members, tags 1 to
 * 3. Every setter raises a private flag that the matching Specified property reports, so a value
 * counts as given only once it is set through the property.
 */
namespace Shark
{
    /// <summary>One activated ShengLing: its strengthen level and its step.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDShengLingUnit
    {
        private bool IdHasVal = false;
        /// <summary>
        /// Assigning _Id directly skips the flag, so IdSpecified stays false.
        /// </summary>
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified { get { return IdHasVal; } }

        private bool LevelHasVal = false;
        public int _Level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { return LevelHasVal; } }

        private bool StepHasVal = false;
        public int _Step;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Step
        {
            get { return _Step; }
            set { _Step = value; StepHasVal = true; }
        }
        public bool StepSpecified { get { return StepHasVal; } }
    }
}

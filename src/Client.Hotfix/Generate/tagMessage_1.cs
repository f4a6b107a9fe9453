/*
 * Declares the protobuf-net wire contracts for a run of messages. Each class has a ProtoContract
 * attribute and a Message attribute carrying its own ushort value. Every scalar member follows one
 * pattern: a public backing field, a private HasVal flag, a property whose setter stores the value
 * and raises the flag, and a read-only Specified property that reports the flag. The flag
 * separates a member that was assigned, even with zero or false, from one left at its type
 * default, and the XxxSpecified name is the convention protobuf-net looks for. Two classes also
 * carry a list member, and three classes have no members at all. No state is shared between
 * classes, and the only ordering rule is to assign through the properties.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Shark
{
    /// <summary>
    /// Only Type, under tag 1, is marked required. ItemId and BindMoney are optional, so a receiver
    /// should check ItemIdSpecified or BindMoneySpecified before it treats a zero as a sent value.
    /// BindMoney is a long, unlike the other two members, and code that copies it into an int can
    /// lose its high bits.
    /// </summary>
    [Message((ushort)496)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_TreasureMapRet
    {
        /// <summary>
        /// Starts false, and only the Type setter ever raises it. Nothing in the class lowers it
        /// again, so once Type has been assigned, TypeSpecified stays true for the life of the
        /// object, even if the value is later set back to 0.
        /// </summary>
        private bool TypeHasVal = default(bool);
        /// <summary>
        /// Public backing field. Writing it directly leaves TypeHasVal false, so TypeSpecified
        /// would report the member as unset even while it holds a non-zero value. Assign through
        /// Type when the flag must follow the value.
        /// </summary>
        public int _Type = default(int);
        private bool ItemIdHasVal = default(bool);
        public int _ItemId = default(int);
        private bool BindMoneyHasVal = default(bool);
        public long _BindMoney = default(long);
        /// <summary>
        /// The first argument is the protobuf field tag that goes on the wire. Peers decode by tag,
        /// so changing the number breaks compatibility with the other side, while renaming the
        /// property or moving it within the class does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set
            {
                // The value is stored before the flag is raised, but no code reads the pair in
                // between, so the order has no visible effect.
                _Type = value;
                // Raised on every assignment, including Type = 0. This is how an explicit zero is
                // told apart from a never-set member, whose getter also returns 0.
                TypeHasVal = true;
            }
        }
        /// <summary>
        /// Example: on a fresh instance TypeSpecified is false and Type reads 0. After Type = 0,
        /// the value is still 0 but TypeSpecified is now true. The other Specified properties in
        /// this file behave the same way, except UserNameSpecified.
        /// </summary>
        public bool TypeSpecified
        {
            get { return TypeHasVal; }
        }
        /// <summary>
        /// Optional member. With no assignment, ItemIdSpecified stays false and the getter falls
        /// back to default(int), which is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int ItemId
        {
            get { return _ItemId; }
            set
            {
                _ItemId = value;
                ItemIdHasVal = true;
            }
        }
        public bool ItemIdSpecified
        {
            get { return ItemIdHasVal; }
        }
        /// <summary>
        /// Optional long under tag 3. Its flag works like the int members, so a BindMoney of 0
        /// counts as present only after the setter has run.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public long BindMoney
        {
            get { return _BindMoney; }
            set
            {
                _BindMoney = value;
                BindMoneyHasVal = true;
            }
        }
        public bool BindMoneySpecified
        {
            get { return BindMoneyHasVal; }
        }
    }

    /// <summary>
    /// Holds one required int, MissionId, under tag 1, with the same value-plus-flag pattern as
    /// above.
    /// </summary>
    [Message((ushort)497)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_AbandonMission
    {
        private bool MissionIdHasVal = default(bool);
        public int _MissionId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MissionId
        {
            get { return _MissionId; }
            set
            {
                _MissionId = value;
                MissionIdHasVal = true;
            }
        }
        public bool MissionIdSpecified
        {
            get { return MissionIdHasVal; }
        }
    }

    /// <summary>
    /// Both members are required ints. Id and Group use the same names and tags 1 and 2 as in
    /// GC_RankListRet, so values can be copied across by name.
    /// </summary>
    [Message((ushort)498)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RankListAsk
    {
        private bool IdHasVal = default(bool);
        public int _Id = default(int);
        private bool GroupHasVal = default(bool);
        public int _Group = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified
        {
            get { return IdHasVal; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Group
        {
            get { return _Group; }
            set
            {
                _Group = value;
                GroupHasVal = true;
            }
        }
        public bool GroupSpecified
        {
            get { return GroupHasVal; }
        }
    }

    /// <summary>
    /// Repeats the two required ints Id and Group under tags 1 and 2, and adds a repeated RankList
    /// under tag 3.
    /// </summary>
    [Message((ushort)499)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_RankListRet
    {
        private bool IdHasVal = default(bool);
        public int _Id = default(int);
        private bool GroupHasVal = default(bool);
        public int _Group = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified
        {
            get { return IdHasVal; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Group
        {
            get { return _Group; }
            set
            {
                _Group = value;
                GroupHasVal = true;
            }
        }
        public bool GroupSpecified
        {
            get { return GroupHasVal; }
        }
        /// <summary>
        /// Repeated member with no HasVal flag or Specified property, so its count is the only sign
        /// of presence. The initializer keeps the list non-null on a new instance, so callers can
        /// Add to it without a null check. An empty list writes no entries for tag 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = @"Shark.SMDRankUnit")]
        public List<SMDRankUnit> RankList = new List<SMDRankUnit>();
    }

    /// <summary>
    /// Holds one required int, SceneBuffId. A value of 0 still marks SceneBuffIdSpecified true once
    /// it is assigned through the property.
    /// </summary>
    [Message((ushort)500)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ActiveSceneBuff
    {
        private bool SceneBuffIdHasVal = default(bool);
        public int _SceneBuffId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int SceneBuffId
        {
            get { return _SceneBuffId; }
            set
            {
                _SceneBuffId = value;
                SceneBuffIdHasVal = true;
            }
        }
        public bool SceneBuffIdSpecified
        {
            get { return SceneBuffIdHasVal; }
        }
    }

    /// <summary>
    /// Three required ints under tags 1 to 3. The setters enforce no relation between CurNum and
    /// TotalNum, so any pair of ints, negative ones included, is stored as given.
    /// </summary>
    [Message((ushort)501)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_CSprocess
    {
        private bool ProcessIdHasVal = default(bool);
        public int _ProcessId = default(int);
        private bool TotalNumHasVal = default(bool);
        public int _TotalNum = default(int);
        private bool CurNumHasVal = default(bool);
        public int _CurNum = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ProcessId
        {
            get { return _ProcessId; }
            set
            {
                _ProcessId = value;
                ProcessIdHasVal = true;
            }
        }
        public bool ProcessIdSpecified
        {
            get { return ProcessIdHasVal; }
        }
        /// <summary>
        /// TotalNum is independent of CurNum here. Setting one leaves the other's value and flag
        /// untouched.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int TotalNum
        {
            get { return _TotalNum; }
            set
            {
                _TotalNum = value;
                TotalNumHasVal = true;
            }
        }
        public bool TotalNumSpecified
        {
            get { return TotalNumHasVal; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int CurNum
        {
            get { return _CurNum; }
            set
            {
                _CurNum = value;
                CurNumHasVal = true;
            }
        }
        public bool CurNumSpecified
        {
            get { return CurNumHasVal; }
        }
    }

    /// <summary>
    /// Holds one required int, Id, under tag 1.
    /// </summary>
    [Message((ushort)502)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_CloseCSprocess
    {
        private bool IdHasVal = default(bool);
        public int _Id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified
        {
            get { return IdHasVal; }
        }
    }

    /// <summary>
    /// Two required ints, MissionId under tag 1 and AnswerId under tag 2, each with its own
    /// presence flag.
    /// </summary>
    [Message((ushort)503)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_MissionAnswerPuzzle
    {
        private bool MissionIdHasVal = default(bool);
        public int _MissionId = default(int);
        private bool AnswerIdHasVal = default(bool);
        public int _AnswerId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MissionId
        {
            get { return _MissionId; }
            set
            {
                _MissionId = value;
                MissionIdHasVal = true;
            }
        }
        public bool MissionIdSpecified
        {
            get { return MissionIdHasVal; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int AnswerId
        {
            get { return _AnswerId; }
            set
            {
                _AnswerId = value;
                AnswerIdHasVal = true;
            }
        }
        public bool AnswerIdSpecified
        {
            get { return AnswerIdHasVal; }
        }
    }

    /// <summary>
    /// MissionRoundConfigId is tag 1 and MissionId is tag 2. This is the reverse of
    /// CG_MissionAnswerPuzzle, where MissionId is tag 1, so copying between the classes must go by
    /// property name, not by tag.
    /// </summary>
    [Message((ushort)504)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ShowPuzzleNext
    {
        private bool MissionRoundConfigIdHasVal = default(bool);
        public int _MissionRoundConfigId = default(int);
        private bool MissionIdHasVal = default(bool);
        public int _MissionId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MissionRoundConfigId
        {
            get { return _MissionRoundConfigId; }
            set
            {
                _MissionRoundConfigId = value;
                MissionRoundConfigIdHasVal = true;
            }
        }
        public bool MissionRoundConfigIdSpecified
        {
            get { return MissionRoundConfigIdHasVal; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int MissionId
        {
            get { return _MissionId; }
            set
            {
                _MissionId = value;
                MissionIdHasVal = true;
            }
        }
        public bool MissionIdSpecified
        {
            get { return MissionIdHasVal; }
        }
    }

    /// <summary>
    /// Keeps only MissionRoundConfigId, under the same tag 1 as in GC_ShowPuzzleNext.
    /// </summary>
    [Message((ushort)505)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ShowPuzzleEnd
    {
        private bool MissionRoundConfigIdHasVal = default(bool);
        public int _MissionRoundConfigId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MissionRoundConfigId
        {
            get { return _MissionRoundConfigId; }
            set
            {
                _MissionRoundConfigId = value;
                MissionRoundConfigIdHasVal = true;
            }
        }
        public bool MissionRoundConfigIdSpecified
        {
            get { return MissionRoundConfigIdHasVal; }
        }
    }

    /// <summary>
    /// Two required ints, nIdString and ChannelId, and one optional string, UserName. UserName is
    /// the only reference-typed scalar in the file, and its Specified rule differs from the int
    /// members.
    /// </summary>
    [Message((ushort)506)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_BossCallTheRoll
    {
        private bool nIdStringHasVal = default(bool);
        public int _nIdString = default(int);
        private bool ChannelIdHasVal = default(bool);
        public int _ChannelId = default(int);
        private bool UserNameHasVal = default(bool);
        /// <summary>
        /// default(string) is null, so until the setter runs both the getter and UserNameSpecified
        /// give the unset answer.
        /// </summary>
        public string _UserName = default(string);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int nIdString
        {
            get { return _nIdString; }
            set
            {
                _nIdString = value;
                nIdStringHasVal = true;
            }
        }
        public bool nIdStringSpecified
        {
            get { return nIdStringHasVal; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ChannelId
        {
            get { return _ChannelId; }
            set
            {
                _ChannelId = value;
                ChannelIdHasVal = true;
            }
        }
        public bool ChannelIdSpecified
        {
            get { return ChannelIdHasVal; }
        }
        /// <summary>
        /// Optional under tag 3. A receiver that finds UserNameSpecified false gets null from the
        /// getter, so it must check before dereferencing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public string UserName
        {
            get { return _UserName; }
            set
            {
                _UserName = value;
                UserNameHasVal = true;
            }
        }
        public bool UserNameSpecified
        {
            // Needs both a non-null value and the flag. Example: after UserName = null the flag is
            // true, yet UserNameSpecified is false, so an assigned null is treated like an absent
            // member. After UserName = "x", it is true.
            get { return UserName != null && UserNameHasVal; }
        }
    }

    [Message((ushort)507)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ActiveTeleporter
    {
        private bool SceneTeleporterIdHasVal = default(bool);
        public int _SceneTeleporterId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int SceneTeleporterId
        {
            get { return _SceneTeleporterId; }
            set
            {
                _SceneTeleporterId = value;
                SceneTeleporterIdHasVal = true;
            }
        }
        public bool SceneTeleporterIdSpecified
        {
            get { return SceneTeleporterIdHasVal; }
        }
    }

    /// <summary>
    /// Thirteen optional int members under tags 1 through 13, each with its own flag. A sender can
    /// fill any subset of them, and a receiver must test the matching Specified property, because
    /// every unset member reads as 0.
    /// </summary>
    [Message((ushort)508)]
    [global::ProtoBuf.ProtoContract()]
    public class Msg_Lua
    {
        private bool nParam1HasVal = default(bool);
        public int _nParam1 = default(int);
        private bool nParam2HasVal = default(bool);
        public int _nParam2 = default(int);
        private bool nParam3HasVal = default(bool);
        public int _nParam3 = default(int);
        private bool nParam4HasVal = default(bool);
        public int _nParam4 = default(int);
        private bool nParam5HasVal = default(bool);
        public int _nParam5 = default(int);
        private bool nParam6HasVal = default(bool);
        public int _nParam6 = default(int);
        private bool nParam7HasVal = default(bool);
        public int _nParam7 = default(int);
        private bool nParam8HasVal = default(bool);
        public int _nParam8 = default(int);
        private bool nParam9HasVal = default(bool);
        public int _nParam9 = default(int);
        private bool nParam10HasVal = default(bool);
        public int _nParam10 = default(int);
        /// <summary>
        /// These three backing fields are declared as int like the ten above, and their properties
        /// sit under tags 11, 12 and 13.
        /// </summary>
        private bool strParam1HasVal = default(bool);
        public int _strParam1 = default(int);
        private bool strParam2HasVal = default(bool);
        public int _strParam2 = default(int);
        private bool strParam3HasVal = default(bool);
        public int _strParam3 = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int nParam1
        {
            get { return _nParam1; }
            set
            {
                _nParam1 = value;
                nParam1HasVal = true;
            }
        }
        public bool nParam1Specified
        {
            get { return nParam1HasVal; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int nParam2
        {
            get { return _nParam2; }
            set
            {
                _nParam2 = value;
                nParam2HasVal = true;
            }
        }
        public bool nParam2Specified
        {
            get { return nParam2HasVal; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int nParam3
        {
            get { return _nParam3; }
            set
            {
                _nParam3 = value;
                nParam3HasVal = true;
            }
        }
        public bool nParam3Specified
        {
            get { return nParam3HasVal; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int nParam4
        {
            get { return _nParam4; }
            set
            {
                _nParam4 = value;
                nParam4HasVal = true;
            }
        }
        public bool nParam4Specified
        {
            get { return nParam4HasVal; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int nParam5
        {
            get { return _nParam5; }
            set
            {
                _nParam5 = value;
                nParam5HasVal = true;
            }
        }
        public bool nParam5Specified
        {
            get { return nParam5HasVal; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public int nParam6
        {
            get { return _nParam6; }
            set
            {
                _nParam6 = value;
                nParam6HasVal = true;
            }
        }
        public bool nParam6Specified
        {
            get { return nParam6HasVal; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public int nParam7
        {
            get { return _nParam7; }
            set
            {
                _nParam7 = value;
                nParam7HasVal = true;
            }
        }
        public bool nParam7Specified
        {
            get { return nParam7HasVal; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
        public int nParam8
        {
            get { return _nParam8; }
            set
            {
                _nParam8 = value;
                nParam8HasVal = true;
            }
        }
        public bool nParam8Specified
        {
            get { return nParam8HasVal; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
        public int nParam9
        {
            get { return _nParam9; }
            set
            {
                _nParam9 = value;
                nParam9HasVal = true;
            }
        }
        public bool nParam9Specified
        {
            get { return nParam9HasVal; }
        }
        [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
        public int nParam10
        {
            get { return _nParam10; }
            set
            {
                _nParam10 = value;
                nParam10HasVal = true;
            }
        }
        public bool nParam10Specified
        {
            get { return nParam10HasVal; }
        }
        /// <summary>
        /// Tag 11 follows straight after nParam10's tag 10, so the thirteen tags form one
        /// contiguous run with no gaps.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
        public int strParam1
        {
            get { return _strParam1; }
            set
            {
                _strParam1 = value;
                strParam1HasVal = true;
            }
        }
        public bool strParam1Specified
        {
            get { return strParam1HasVal; }
        }
        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public int strParam2
        {
            get { return _strParam2; }
            set
            {
                _strParam2 = value;
                strParam2HasVal = true;
            }
        }
        public bool strParam2Specified
        {
            get { return strParam2HasVal; }
        }
        [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
        public int strParam3
        {
            get { return _strParam3; }
            set
            {
                _strParam3 = value;
                strParam3HasVal = true;
            }
        }
        public bool strParam3Specified
        {
            get { return strParam3HasVal; }
        }
    }

    /// <summary>
    /// Holds one required int, Type, with the usual value-plus-flag pattern.
    /// </summary>
    [Message((ushort)509)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_CheckActivityNum
    {
        private bool TypeHasVal = default(bool);
        public int _Type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        public bool TypeSpecified
        {
            get { return TypeHasVal; }
        }
    }

    /// <summary>
    /// Holds one required int, nGuideId, under tag 1.
    /// </summary>
    [Message((ushort)510)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_GuideCompleted
    {
        private bool nGuideIdHasVal = default(bool);
        public int _nGuideId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int nGuideId
        {
            get { return _nGuideId; }
            set
            {
                _nGuideId = value;
                nGuideIdHasVal = true;
            }
        }
        public bool nGuideIdSpecified
        {
            get { return nGuideIdHasVal; }
        }
    }

    /// <summary>
    /// Holds one int, Type, under tag 1.
    /// </summary>
    [Message((ushort)511)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ResetCamera
    {
        private bool TypeHasVal = default(bool);
        public int _Type = default(int);
        /// <summary>
        /// Unlike Type in the other classes here, this Type is optional, so TypeSpecified tells
        /// whether the sender supplied it or it is just reading the default 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        public bool TypeSpecified
        {
            get { return TypeHasVal; }
        }
    }

    /// <summary>
    /// Holds one required int, TeamId. Its reply-named counterpart GC_ZhuQueTeamInfo does not
    /// repeat TeamId.
    /// </summary>
    [Message((ushort)512)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ZhuQueTeamInfo
    {
        private bool TeamIdHasVal = default(bool);
        public int _TeamId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int TeamId
        {
            get { return _TeamId; }
            set
            {
                _TeamId = value;
                TeamIdHasVal = true;
            }
        }
        public bool TeamIdSpecified
        {
            get { return TeamIdHasVal; }
        }
    }

    /// <summary>
    /// A required long, LeaderGuid, plus a repeated list of TeamMemberInfo under tag 2.
    /// </summary>
    [Message((ushort)513)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ZhuQueTeamInfo
    {
        private bool LeaderGuidHasVal = default(bool);
        /// <summary>
        /// A long rather than an int, like BindMoney. Narrowing it to int can change the value.
        /// </summary>
        public long _LeaderGuid = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long LeaderGuid
        {
            get { return _LeaderGuid; }
            set
            {
                _LeaderGuid = value;
                LeaderGuidHasVal = true;
            }
        }
        public bool LeaderGuidSpecified
        {
            get { return LeaderGuidHasVal; }
        }
        /// <summary>
        /// Like RankList, this member has no presence flag and starts as an empty, non-null list,
        /// so its Count is the only way to tell whether members were sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = @"Shark.TeamMemberInfo")]
        public List<TeamMemberInfo> TeamMemDataList = new List<TeamMemberInfo>();
    }

    /// <summary>
    /// Type and nParam1 are required, while nParam2 under tag 3 is optional. Callers reading
    /// nParam2 should test nParam2Specified first.
    /// </summary>
    [Message((ushort)514)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ActiveRewardJudge
    {
        private bool TypeHasVal = default(bool);
        public int _Type = default(int);
        private bool nParam1HasVal = default(bool);
        public int _nParam1 = default(int);
        private bool nParam2HasVal = default(bool);
        public int _nParam2 = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        public bool TypeSpecified
        {
            get { return TypeHasVal; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int nParam1
        {
            get { return _nParam1; }
            set
            {
                _nParam1 = value;
                nParam1HasVal = true;
            }
        }
        public bool nParam1Specified
        {
            get { return nParam1HasVal; }
        }
        /// <summary>
        /// Optional, so nParam2 reads 0 both when the sender omitted it and when the sender sent 0.
        /// Only nParam2Specified separates those two cases.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int nParam2
        {
            get { return _nParam2; }
            set
            {
                _nParam2 = value;
                nParam2HasVal = true;
            }
        }
        public bool nParam2Specified
        {
            get { return nParam2HasVal; }
        }
    }

    /// <summary>
    /// Four ints under tags 1 to 4. Type and nParam1 are required, and nParam2 and nParam3 are
    /// optional, following the same split as GC_ActiveRewardJudge with one extra optional
    /// parameter.
    /// </summary>
    [Message((ushort)515)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RewardType
    {
        private bool TypeHasVal = default(bool);
        public int _Type = default(int);
        private bool nParam1HasVal = default(bool);
        public int _nParam1 = default(int);
        private bool nParam2HasVal = default(bool);
        public int _nParam2 = default(int);
        private bool nParam3HasVal = default(bool);
        public int _nParam3 = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                TypeHasVal = true;
            }
        }
        public bool TypeSpecified
        {
            get { return TypeHasVal; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int nParam1
        {
            get { return _nParam1; }
            set
            {
                _nParam1 = value;
                nParam1HasVal = true;
            }
        }
        public bool nParam1Specified
        {
            get { return nParam1HasVal; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int nParam2
        {
            get { return _nParam2; }
            set
            {
                _nParam2 = value;
                nParam2HasVal = true;
            }
        }
        public bool nParam2Specified
        {
            get { return nParam2HasVal; }
        }
        /// <summary>
        /// Optional like nParam2. Its flag is independent, so nParam3 can be present while nParam2
        /// is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int nParam3
        {
            get { return _nParam3; }
            set
            {
                _nParam3 = value;
                nParam3HasVal = true;
            }
        }
        public bool nParam3Specified
        {
            get { return nParam3HasVal; }
        }
    }

    /// <summary>
    /// Declares no members, so protobuf-net writes an instance as an empty body, and reading an
    /// empty body gives a default instance.
    /// </summary>
    [Message((ushort)516)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_BloodDecompose_Ask
    {
    }

    /// <summary>
    /// Two required ints, Level under tag 1 and Exp under tag 2.
    /// </summary>
    [Message((ushort)517)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_BloodDecompose_Ret
    {
        private bool LevelHasVal = default(bool);
        public int _Level = default(int);
        private bool ExpHasVal = default(bool);
        public int _Exp = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set
            {
                _Level = value;
                LevelHasVal = true;
            }
        }
        public bool LevelSpecified
        {
            get { return LevelHasVal; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Exp
        {
            get { return _Exp; }
            set
            {
                _Exp = value;
                ExpHasVal = true;
            }
        }
        public bool ExpSpecified
        {
            get { return ExpHasVal; }
        }
    }

    /// <summary>
    /// Holds one required int, Id, under tag 1.
    /// </summary>
    [Message((ushort)518)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_BloodMis_Ask
    {
        private bool IdHasVal = default(bool);
        public int _Id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified
        {
            get { return IdHasVal; }
        }
    }

    /// <summary>
    /// Uses the same member name and tag as CG_BloodMis_Ask, so Id can be copied straight across.
    /// </summary>
    [Message((ushort)519)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_BloodMis_Ret
    {
        private bool IdHasVal = default(bool);
        public int _Id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set
            {
                _Id = value;
                IdHasVal = true;
            }
        }
        public bool IdSpecified
        {
            get { return IdHasVal; }
        }
    }

    /// <summary>
    /// No members. Like CG_BloodDecompose_Ask, an instance serializes to an empty body.
    /// </summary>
    [Message((ushort)520)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ActiveBloodAwaken_Ask
    {
    }

    /// <summary>
    /// No members, with the same empty-body behaviour as CG_ActiveBloodAwaken_Ask.
    /// </summary>
    [Message((ushort)521)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_EndBloodAwaken_Ask
    {
    }

    /// <summary>
    /// PkModelId is a required int under tag 1. IsNoTips is an optional bool under tag 2.
    /// </summary>
    [Message((ushort)522)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ChangePkModel
    {
        private bool PkModelIdHasVal = default(bool);
        public int _PkModelId = default(int);
        private bool IsNoTipsHasVal = default(bool);
        /// <summary>
        /// A bool whose default is false. Only IsNoTipsSpecified tells an explicit false from an
        /// omitted value.
        /// </summary>
        public bool _IsNoTips = default(bool);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int PkModelId
        {
            get { return _PkModelId; }
            set
            {
                _PkModelId = value;
                PkModelIdHasVal = true;
            }
        }
        public bool PkModelIdSpecified
        {
            get { return PkModelIdHasVal; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public bool IsNoTips
        {
            get { return _IsNoTips; }
            set
            {
                _IsNoTips = value;
                IsNoTipsHasVal = true;
            }
        }
        public bool IsNoTipsSpecified
        {
            get { return IsNoTipsHasVal; }
        }
    }

    /// <summary>
    /// Adds a required int, Result, under tag 1, which moves PkModelId to tag 2 and IsNoTips to tag
    /// 3. In CG_ChangePkModel those members are tags 1 and 2, so code that maps between the two
    /// must go by property name, not by tag.
    /// </summary>
    [Message((ushort)523)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ChangePkModel
    {
        private bool ResultHasVal = default(bool);
        public int _Result = default(int);
        private bool PkModelIdHasVal = default(bool);
        public int _PkModelId = default(int);
        private bool IsNoTipsHasVal = default(bool);
        public bool _IsNoTips = default(bool);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set
            {
                _Result = value;
                ResultHasVal = true;
            }
        }
        public bool ResultSpecified
        {
            get { return ResultHasVal; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int PkModelId
        {
            get { return _PkModelId; }
            set
            {
                _PkModelId = value;
                PkModelIdHasVal = true;
            }
        }
        public bool PkModelIdSpecified
        {
            get { return PkModelIdHasVal; }
        }
        /// <summary>
        /// Optional as in CG_ChangePkModel. After IsNoTips = false, IsNoTipsSpecified turns true,
        /// even though the value is the same as the default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public bool IsNoTips
        {
            get { return _IsNoTips; }
            set
            {
                _IsNoTips = value;
                IsNoTipsHasVal = true;
            }
        }
        public bool IsNoTipsSpecified
        {
            get { return IsNoTipsHasVal; }
        }
    }
}

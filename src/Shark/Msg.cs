#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Shark
{

  /// <summary>
  /// ProtoContract opts the class into protobuf-net serialization, which only writes the members
  /// marked ProtoMember; the Message attribute attaches a numeric id to the type.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)464)]
  public class GC_NewTitle
  {
    /// <summary>
    /// The backing field is public, and writing it directly skips the setter, so IdHasVal stays
    /// false and IdSpecified keeps reporting the member as absent; assign through Id when the value
    /// must count as present.
    /// </summary>
    public int _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int Id
    {
      get { return _Id; }
      // Setting any value, including the default, marks the member present: a fresh GC_NewTitle
      // reports IdSpecified false, and after Id = 0 it reports true although _Id is still 0.
      // ProtoMember sits on the property, so values read from the wire also pass through this
      // setter and are flagged.
      set { _Id = value; IdHasVal = true; }
    }
    /// <summary>
    /// protobuf-net recognizes a bool property named after the member with a Specified suffix and
    /// uses it to tell an assigned value from an untouched one.
    /// </summary>
    public bool IdSpecified { get { return IdHasVal; } }

    /// <summary>
    /// Only the setter raises this flag and nothing in the class clears it, so once assigned the
    /// member stays marked present for the life of the object.
    /// </summary>
    private bool IdHasVal;
  }

  /// <summary>
  /// Has no members, so an instance serializes to an empty protobuf payload and only its type and
  /// Message attribute set it apart.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)465)]
  public class CG_MakeGodWordCharm
  {
  }

  /// <summary>
  /// Empty like CG_MakeGodWordCharm; there is nothing to fill in or check before serializing it.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)466)]
  public class GC_MakeGodWordCharmRet
  {
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)467)]
  public class CG_ResetGodWordCharm
  {
    public bool _IsResetCharm;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public bool IsResetCharm
    {
      get { return _IsResetCharm; }
      set { _IsResetCharm = value; IsResetCharmHasVal = true; }
    }
    public bool IsResetCharmSpecified { get { return IsResetCharmHasVal; } }

    private bool IsResetCharmHasVal;
    /// <summary>
    /// ItemGuid has its own flag, separate from IsResetCharm: setting only IsResetCharm leaves
    /// ItemGuidSpecified false until ItemGuid is assigned too, even when the guid is 0.
    /// </summary>
    public long _ItemGuid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public long ItemGuid
    {
      get { return _ItemGuid; }
      set { _ItemGuid = value; ItemGuidHasVal = true; }
    }
    public bool ItemGuidSpecified { get { return ItemGuidHasVal; } }

    private bool ItemGuidHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)468)]
  public class GC_Buff_UpdateAttr
  {
    public int _ImpactId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int ImpactId
    {
      get { return _ImpactId; }
      set { _ImpactId = value; ImpactIdHasVal = true; }
    }
    public bool ImpactIdSpecified { get { return ImpactIdHasVal; } }

    private bool ImpactIdHasVal;
    /// <summary>
    /// A repeated field with no HasVal flag or Specified property: an empty list writes no entries,
    /// and because the list exists from construction callers can Add to it straight away.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, TypeName = @"Shark.int")]
    public global::System.Collections.Generic.List<int> Attrs = new global::System.Collections.Generic.List<int>();
    public long _StartTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public long StartTime
    {
      get { return _StartTime; }
      set { _StartTime = value; StartTimeHasVal = true; }
    }
    public bool StartTimeSpecified { get { return StartTimeHasVal; } }

    private bool StartTimeHasVal;
    /// <summary>
    /// Duration is an int while StartTime is a long; each is required and flagged on its own, so a
    /// receiver can see which of the two was assigned.
    /// </summary>
    public int _Duration;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public int Duration
    {
      get { return _Duration; }
      set { _Duration = value; DurationHasVal = true; }
    }
    public bool DurationSpecified { get { return DurationHasVal; } }

    private bool DurationHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)469)]
  public class CG_RequestTitle
  {
    public int _Type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int Type
    {
      get { return _Type; }
      set { _Type = value; TypeHasVal = true; }
    }
    public bool TypeSpecified { get { return TypeHasVal; } }

    private bool TypeHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)470)]
  public class GC_RetTitle
  {
    /// <summary>
    /// CurTitle is set and flagged like the other scalars, independently of whether the Data list
    /// below has any entries.
    /// </summary>
    public int _CurTitle;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int CurTitle
    {
      get { return _CurTitle; }
      set { _CurTitle = value; CurTitleHasVal = true; }
    }
    public bool CurTitleSpecified { get { return CurTitleHasVal; } }

    private bool CurTitleHasVal;
    /// <summary>
    /// Each element is written as a nested SMDTitleUnitData message under field 2; the list starts
    /// empty, so an instance with no entries still has a usable Data list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, TypeName = @"Shark.SMDTitleUnitData")]
    public global::System.Collections.Generic.List<SMDTitleUnitData> Data = new global::System.Collections.Generic.List<SMDTitleUnitData>();
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)471)]
  public class CG_ChangeTitle
  {
    public int _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int Id
    {
      get { return _Id; }
      set { _Id = value; IdHasVal = true; }
    }
    public bool IdSpecified { get { return IdHasVal; } }

    private bool IdHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)472)]
  public class GC_RetChangeTitle
  {
    public int _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int Id
    {
      get { return _Id; }
      set { _Id = value; IdHasVal = true; }
    }
    public bool IdSpecified { get { return IdHasVal; } }

    private bool IdHasVal;
    /// <summary>
    /// Result is a plain int with no values defined in this class; assigning 0 explicitly still
    /// makes ResultSpecified true, which separates it from a Result never set.
    /// </summary>
    public int _Result;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int Result
    {
      get { return _Result; }
      set { _Result = value; ResultHasVal = true; }
    }
    public bool ResultSpecified { get { return ResultHasVal; } }

    private bool ResultHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)473)]
  public class CG_PeishiDecompose_Ask
  {
    /// <summary>
    /// The only member is a list of long values under field 1; with the list empty, an instance
    /// serializes to the same empty payload as a new object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, TypeName = @"Shark.long")]
    public global::System.Collections.Generic.List<long> List = new global::System.Collections.Generic.List<long>();
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)474)]
  public class GC_SyncPeiShiData
  {
    public int _CurHeadPeiShiId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int CurHeadPeiShiId
    {
      get { return _CurHeadPeiShiId; }
      set { _CurHeadPeiShiId = value; CurHeadPeiShiIdHasVal = true; }
    }
    public bool CurHeadPeiShiIdSpecified { get { return CurHeadPeiShiIdHasVal; } }

    private bool CurHeadPeiShiIdHasVal;
    public int _CurChatPeiShiId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int CurChatPeiShiId
    {
      get { return _CurChatPeiShiId; }
      set { _CurChatPeiShiId = value; CurChatPeiShiIdHasVal = true; }
    }
    public bool CurChatPeiShiIdSpecified { get { return CurChatPeiShiIdHasVal; } }

    private bool CurChatPeiShiIdHasVal;
    /// <summary>
    /// Field 3 holds nested SMDPeiShiUnitData entries, while fields 1 and 2 are separate required
    /// ints, each flagged by its own setter.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, TypeName = @"Shark.SMDPeiShiUnitData")]
    public global::System.Collections.Generic.List<SMDPeiShiUnitData> PeiShiList = new global::System.Collections.Generic.List<SMDPeiShiUnitData>();
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)475)]
  public class CG_Peishi_Ask
  {
    public int _OptType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int OptType
    {
      get { return _OptType; }
      set { _OptType = value; OptTypeHasVal = true; }
    }
    public bool OptTypeSpecified { get { return OptTypeHasVal; } }

    private bool OptTypeHasVal;
    public int _ID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; IDHasVal = true; }
    }
    public bool IDSpecified { get { return IDHasVal; } }

    private bool IDHasVal;
    public long _ItemGuid;
    /// <summary>
    /// Unlike OptType and ID, ItemGuid is declared with IsRequired = false, so it may be left
    /// unassigned; ItemGuidSpecified, not the value, tells an omitted guid from an explicit 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public long ItemGuid
    {
      get { return _ItemGuid; }
      set { _ItemGuid = value; ItemGuidHasVal = true; }
    }
    public bool ItemGuidSpecified { get { return ItemGuidHasVal; } }

    private bool ItemGuidHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)476)]
  public class GC_PeiShi_Ret
  {
    public int _OptType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int OptType
    {
      get { return _OptType; }
      set { _OptType = value; OptTypeHasVal = true; }
    }
    public bool OptTypeSpecified { get { return OptTypeHasVal; } }

    private bool OptTypeHasVal;
    public int _ID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; IDHasVal = true; }
    }
    public bool IDSpecified { get { return IDHasVal; } }

    private bool IDHasVal;
    public SMDPeiShiUnitData _PeiShiUnit;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public SMDPeiShiUnitData PeiShiUnit
    {
      get { return _PeiShiUnit; }
      set { _PeiShiUnit = value; PeiShiUnitHasVal = true; }
    }
    /// <summary>
    /// For reference-typed members the Specified check also requires a non-null value: assigning
    /// PeiShiUnit = null raises PeiShiUnitHasVal, yet PeiShiUnitSpecified still returns false, so a
    /// null unit counts as absent.
    /// </summary>
    public bool PeiShiUnitSpecified { get { return PeiShiUnit != null && PeiShiUnitHasVal; } }

    private bool PeiShiUnitHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)477)]
  public class GC_RefreshSkillAddtion
  {
    /// <summary>
    /// Each element is a SkillAddtion, declared next, written as a nested message with its own two
    /// numbered, flagged members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, TypeName = @"Shark.SkillAddtion")]
    public global::System.Collections.Generic.List<SkillAddtion> SkillAddtions = new global::System.Collections.Generic.List<SkillAddtion>();
  }

  /// <summary>
  /// Serves as the element type of GC_RefreshSkillAddtion.SkillAddtions while also carrying its own
  /// Message attribute like the top-level classes.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)478)]
  public class SkillAddtion
  {
    public int _SkillBaseId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int SkillBaseId
    {
      get { return _SkillBaseId; }
      set { _SkillBaseId = value; SkillBaseIdHasVal = true; }
    }
    public bool SkillBaseIdSpecified { get { return SkillBaseIdHasVal; } }

    private bool SkillBaseIdHasVal;
    public int _SkillAddLevel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int SkillAddLevel
    {
      get { return _SkillAddLevel; }
      set { _SkillAddLevel = value; SkillAddLevelHasVal = true; }
    }
    public bool SkillAddLevelSpecified { get { return SkillAddLevelHasVal; } }

    private bool SkillAddLevelHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)479)]
  public class CG_EquipSuitStone_Ask
  {
    public int _Component;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int Component
    {
      get { return _Component; }
      set { _Component = value; ComponentHasVal = true; }
    }
    public bool ComponentSpecified { get { return ComponentHasVal; } }

    private bool ComponentHasVal;
    public int _Index;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int Index
    {
      get { return _Index; }
      set { _Index = value; IndexHasVal = true; }
    }
    public bool IndexSpecified { get { return IndexHasVal; } }

    private bool IndexHasVal;
    public int _Type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public int Type
    {
      get { return _Type; }
      set { _Type = value; TypeHasVal = true; }
    }
    public bool TypeSpecified { get { return TypeHasVal; } }

    private bool TypeHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)480)]
  public class GC_EquipSetStoneRet
  {
    /// <summary>
    /// GC_EquipSetStoneRet numbers Type 1, Component 2 and Index 3, whereas CG_EquipSuitStone_Ask
    /// numbers them Component 1, Index 2 and Type 3; the wire layout follows these numbers, not the
    /// names, so the same field names sit at different positions in the two classes.
    /// </summary>
    public int _Type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int Type
    {
      get { return _Type; }
      set { _Type = value; TypeHasVal = true; }
    }
    public bool TypeSpecified { get { return TypeHasVal; } }

    private bool TypeHasVal;
    public int _Component;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int Component
    {
      get { return _Component; }
      set { _Component = value; ComponentHasVal = true; }
    }
    public bool ComponentSpecified { get { return ComponentHasVal; } }

    private bool ComponentHasVal;
    public int _Index;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public int Index
    {
      get { return _Index; }
      set { _Index = value; IndexHasVal = true; }
    }
    public bool IndexSpecified { get { return IndexHasVal; } }

    private bool IndexHasVal;
    public SMDSuitStone _Stone;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public SMDSuitStone Stone
    {
      get { return _Stone; }
      set { _Stone = value; StoneHasVal = true; }
    }
    /// <summary>
    /// Stone is declared required yet StoneSpecified is false whenever Stone is null, whether or
    /// not it was ever assigned.
    /// </summary>
    public bool StoneSpecified { get { return Stone != null && StoneHasVal; } }

    private bool StoneHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)481)]
  public class GC_UpdateEquip
  {
    public SMDEquipItem _EquipItem;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public SMDEquipItem EquipItem
    {
      get { return _EquipItem; }
      set { _EquipItem = value; EquipItemHasVal = true; }
    }
    /// <summary>
    /// Same null rule as Stone: an EquipItem never set, or set to null, leaves EquipItemSpecified
    /// false.
    /// </summary>
    public bool EquipItemSpecified { get { return EquipItem != null && EquipItemHasVal; } }

    private bool EquipItemHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)482)]
  public class GC_ShowCSItemBox
  {
    public int _FirstBoxId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int FirstBoxId
    {
      get { return _FirstBoxId; }
      // FirstBoxId and SecondBoxId are flagged separately, so assigning one leaves the other
      // reported as absent.
      set { _FirstBoxId = value; FirstBoxIdHasVal = true; }
    }
    public bool FirstBoxIdSpecified { get { return FirstBoxIdHasVal; } }

    private bool FirstBoxIdHasVal;
    public int _SecondBoxId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int SecondBoxId
    {
      get { return _SecondBoxId; }
      set { _SecondBoxId = value; SecondBoxIdHasVal = true; }
    }
    public bool SecondBoxIdSpecified { get { return SecondBoxIdHasVal; } }

    private bool SecondBoxIdHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)483)]
  public class CG_OpenCSItemBox
  {
    public int _BoxId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int BoxId
    {
      get { return _BoxId; }
      set { _BoxId = value; BoxIdHasVal = true; }
    }
    public bool BoxIdSpecified { get { return BoxIdHasVal; } }

    private bool BoxIdHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)484)]
  public class CG_PlayPose
  {
    public int _PoseId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int PoseId
    {
      get { return _PoseId; }
      set { _PoseId = value; PoseIdHasVal = true; }
    }
    public bool PoseIdSpecified { get { return PoseIdHasVal; } }

    private bool PoseIdHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)485)]
  public class GC_UpdatePoses
  {
    /// <summary>
    /// Poses is a single 64-bit value under field 1, set and flagged exactly like the int members.
    /// </summary>
    public long _Poses;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public long Poses
    {
      get { return _Poses; }
      set { _Poses = value; PosesHasVal = true; }
    }
    public bool PosesSpecified { get { return PosesHasVal; } }

    private bool PosesHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)486)]
  public class GC_GatherTeamMem
  {
    public int _TargetSceneClassId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int TargetSceneClassId
    {
      get { return _TargetSceneClassId; }
      set { _TargetSceneClassId = value; TargetSceneClassIdHasVal = true; }
    }
    public bool TargetSceneClassIdSpecified { get { return TargetSceneClassIdHasVal; } }

    private bool TargetSceneClassIdHasVal;
    public float _TargetPosX;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public float TargetPosX
    {
      get { return _TargetPosX; }
      set { _TargetPosX = value; TargetPosXHasVal = true; }
    }
    public bool TargetPosXSpecified { get { return TargetPosXHasVal; } }

    private bool TargetPosXHasVal;
    public float _TargetPosZ;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public float TargetPosZ
    {
      get { return _TargetPosZ; }
      set { _TargetPosZ = value; TargetPosZHasVal = true; }
    }
    public bool TargetPosZSpecified { get { return TargetPosZHasVal; } }

    private bool TargetPosZHasVal;
    public int _TargetSceneInstId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public int TargetSceneInstId
    {
      get { return _TargetSceneInstId; }
      set { _TargetSceneInstId = value; TargetSceneInstIdHasVal = true; }
    }
    public bool TargetSceneInstIdSpecified { get { return TargetSceneInstIdHasVal; } }

    private bool TargetSceneInstIdHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)487)]
  public class CG_GatherTeamMem
  {
    /// <summary>
    /// Fields 1 to 4 match GC_GatherTeamMem in number, name and type; this class adds Result as
    /// field 5.
    /// </summary>
    public int _TargetSceneClassId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int TargetSceneClassId
    {
      get { return _TargetSceneClassId; }
      set { _TargetSceneClassId = value; TargetSceneClassIdHasVal = true; }
    }
    public bool TargetSceneClassIdSpecified { get { return TargetSceneClassIdHasVal; } }

    private bool TargetSceneClassIdHasVal;
    public float _TargetPosX;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public float TargetPosX
    {
      get { return _TargetPosX; }
      set { _TargetPosX = value; TargetPosXHasVal = true; }
    }
    public bool TargetPosXSpecified { get { return TargetPosXHasVal; } }

    private bool TargetPosXHasVal;
    public float _TargetPosZ;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public float TargetPosZ
    {
      get { return _TargetPosZ; }
      set { _TargetPosZ = value; TargetPosZHasVal = true; }
    }
    public bool TargetPosZSpecified { get { return TargetPosZHasVal; } }

    private bool TargetPosZHasVal;
    /// <summary>
    /// TargetSceneInstId is flagged separately from TargetSceneClassId, so one can be present
    /// without the other.
    /// </summary>
    public int _TargetSceneInstId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public int TargetSceneInstId
    {
      get { return _TargetSceneInstId; }
      set { _TargetSceneInstId = value; TargetSceneInstIdHasVal = true; }
    }
    public bool TargetSceneInstIdSpecified { get { return TargetSceneInstIdHasVal; } }

    private bool TargetSceneInstIdHasVal;
    public int _Result;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
    public int Result
    {
      get { return _Result; }
      set { _Result = value; ResultHasVal = true; }
    }
    public bool ResultSpecified { get { return ResultHasVal; } }

    private bool ResultHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)488)]
  public class CG_WorldTrans
  {
    public int _SceneId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int SceneId
    {
      get { return _SceneId; }
      set { _SceneId = value; SceneIdHasVal = true; }
    }
    public bool SceneIdSpecified { get { return SceneIdHasVal; } }

    private bool SceneIdHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)489)]
  public class GC_WorldTrans
  {
    /// <summary>
    /// Same layout as CG_WorldTrans: one required int SceneId under field 1.
    /// </summary>
    public int _SceneId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int SceneId
    {
      get { return _SceneId; }
      set { _SceneId = value; SceneIdHasVal = true; }
    }
    public bool SceneIdSpecified { get { return SceneIdHasVal; } }

    private bool SceneIdHasVal;
  }

  /// <summary>
  /// Empty like CG_MakeGodWordCharm, so it serializes to an empty payload.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)490)]
  public class CG_RequestTeamerPosits
  {
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)491)]
  public class CG_RequestSetScenePos
  {
    public float _PosX;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public float PosX
    {
      get { return _PosX; }
      set { _PosX = value; PosXHasVal = true; }
    }
    public bool PosXSpecified { get { return PosXHasVal; } }

    private bool PosXHasVal;
    /// <summary>
    /// PosX and PosZ are separately flagged floats; assigning only PosX leaves PosZSpecified false.
    /// </summary>
    public float _PosZ;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public float PosZ
    {
      get { return _PosZ; }
      set { _PosZ = value; PosZHasVal = true; }
    }
    public bool PosZSpecified { get { return PosZHasVal; } }

    private bool PosZHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)492)]
  public class TeamerPosits
  {
    /// <summary>
    /// Each element of GC_RetTeamerPosits.Data is one of these, with five required members numbered
    /// 1 to 5: a long guid, a bool, an int and two floats.
    /// </summary>
    public long _UserGuid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public long UserGuid
    {
      get { return _UserGuid; }
      set { _UserGuid = value; UserGuidHasVal = true; }
    }
    public bool UserGuidSpecified { get { return UserGuidHasVal; } }

    private bool UserGuidHasVal;
    public bool _IsLeader;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public bool IsLeader
    {
      get { return _IsLeader; }
      // Assigning IsLeader = false still raises IsLeaderHasVal, so an explicit false can be told
      // apart from an unset member.
      set { _IsLeader = value; IsLeaderHasVal = true; }
    }
    public bool IsLeaderSpecified { get { return IsLeaderHasVal; } }

    private bool IsLeaderHasVal;
    public int _SceneId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public int SceneId
    {
      get { return _SceneId; }
      set { _SceneId = value; SceneIdHasVal = true; }
    }
    public bool SceneIdSpecified { get { return SceneIdHasVal; } }

    private bool SceneIdHasVal;
    public float _X;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public float X
    {
      get { return _X; }
      set { _X = value; XHasVal = true; }
    }
    public bool XSpecified { get { return XHasVal; } }

    private bool XHasVal;
    public float _Z;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
    public float Z
    {
      get { return _Z; }
      set { _Z = value; ZHasVal = true; }
    }
    public bool ZSpecified { get { return ZHasVal; } }

    private bool ZHasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)493)]
  public class GC_RetTeamerPosits
  {
    /// <summary>
    /// Starts empty; every TeamerPosits entry is written as a nested message under field 1,
    /// carrying its own five flagged members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, TypeName = @"Shark.TeamerPosits")]
    public global::System.Collections.Generic.List<TeamerPosits> Data = new global::System.Collections.Generic.List<TeamerPosits>();
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)494)]
  public class GC_Tips
  {
    public string _StrContent;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public string StrContent
    {
      get { return _StrContent; }
      set { _StrContent = value; StrContentHasVal = true; }
    }
    /// <summary>
    /// StrContent is the one required member here, and StrContentSpecified is false while it is
    /// null, even after assignment.
    /// </summary>
    public bool StrContentSpecified { get { return StrContent != null && StrContentHasVal; } }

    private bool StrContentHasVal;
    public int _ChannelId;
    /// <summary>
    /// Fields 2 to 4 of GC_Tips are declared with IsRequired = false, so each reports Specified
    /// only once its own setter has run.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
    public int ChannelId
    {
      get { return _ChannelId; }
      set { _ChannelId = value; ChannelIdHasVal = true; }
    }
    public bool ChannelIdSpecified { get { return ChannelIdHasVal; } }

    private bool ChannelIdHasVal;
    public int _TipsType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    public int TipsType
    {
      get { return _TipsType; }
      set { _TipsType = value; TipsTypeHasVal = true; }
    }
    public bool TipsTypeSpecified { get { return TipsTypeHasVal; } }

    private bool TipsTypeHasVal;
    public int _IntParam1;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
    public int IntParam1
    {
      get { return _IntParam1; }
      set { _IntParam1 = value; IntParam1HasVal = true; }
    }
    public bool IntParam1Specified { get { return IntParam1HasVal; } }

    private bool IntParam1HasVal;
  }

  [global::ProtoBuf.ProtoContract()]
  [Message((ushort)495)]
  public class CG_MissionTimeOutCheck
  {
    /// <summary>
    /// One required int under field 1, flagged through its setter like every other scalar in these
    /// messages.
    /// </summary>
    public int _MissionId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public int MissionId
    {
      get { return _MissionId; }
      set { _MissionId = value; MissionIdHasVal = true; }
    }
    public bool MissionIdSpecified { get { return MissionIdHasVal; } }

    private bool MissionIdHasVal;
  }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

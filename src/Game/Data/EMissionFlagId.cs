/// <summary>
/// Mission flags: one bit each, set by the server (MissionContainer.GetMissionFlagById). Ids written in the code keep
/// their values (the ShenYu panel reads 1323.. and 1334..; the activity icons are the range between the two bounds).
/// </summary>
public enum EMissionFlagId
{
    EMF_Level2PwdStage = 210,
    EFlag_ActingStartIconBegin = 1000,
    EFlag_ActingStartIconEnd = 1199,
}

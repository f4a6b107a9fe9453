/*
 * Drives a day/night blend for scene shaders by writing a global "_Factor" value, 0 for day and 1
 * for night, together with matching fog colors. Init reads the current scene's table row, pushes
 * its fixed shader parameters, and picks a starting state from the first main mission's id. Below
 * one threshold the scene stays at day, and between the thresholds it snaps or fades to night. At
 * or above the second threshold it switches to a cycle driven by the server clock, which
 * FixedUpdate advances each tick. Events registered in the constructor toggle the player's
 * weather-off preference, re-evaluate the state, or run a scripted blend that FixedUpdate steps
 * through instead of the clock cycle.
 */
using Shark;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WeatherManager
{
    /// <summary>
    /// Reads the scene class id from PlayerDataPool, so the result reflects whichever scene is
    /// current at the moment of the call.
    /// </summary>
    public void Init()
    {
        // Clearing m_bSync stops the clock cycle in FixedUpdate until SetWeatherSystemState
        // decides that mission progress calls for it.
        m_bSync = false;

        // CurServerTime is in milliseconds, and multiplying by TicksPerMillisecond (10,000) gives
        // the tick count that DateTime expects.
        m_StartTime = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);

        // A fixed reference instant: m_Time below is the number of seconds elapsed since it.
        m_SeverTime = DateTime.Parse("2018/11/24  9:41:40");

        // With the defaults, 360 + 120 + 2 × 40 = 560 seconds per full cycle.
        m_AllDayTime = m_DayTime + m_NightTime + m_ChangeTime * 2;

        TimeSpan nTimeSpan = m_StartTime - m_SeverTime;
        // FixedUpdate repeats this same elapsed-seconds computation from the raw tick count.
        m_Time = nTimeSpan.TotalSeconds;
        // Folds the elapsed time into one cycle. For example, 1,200 s elapsed gives 1200 % 560 =
        // 80, which LightmapChange treats as full day.
        m_Time = m_Time % m_AllDayTime;
        // When no row is found, the fog colors and shader globals keep their previous values, and
        // SetWeatherSystemState and ShutWeatherMgr return early.
        m_CurSceneData = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
        if (m_CurSceneData != null)
        {
            // The colors are stored as packed ints, and these three are the endpoints that
            // FogColorChange blends between.
            m_FogColor_Noon = FittingTool.ConvetIntToColor(m_CurSceneData.FogColorNoon);
            m_FogColor_Morning = FittingTool.ConvetIntToColor(m_CurSceneData.FogColorMoringOrDusk);
            m_FogColor_Night = FittingTool.ConvetIntToColor(m_CurSceneData.FogColorNight);

            SetSceneParam(m_CurSceneData);

        }
        // This call counts as a scene entry, so a player in the middle mission band snaps straight
        // to night instead of fading. ShutWeatherMgr then overrides the result when the player
        // preference turns weather off.
        SetWeatherSystemState(true);
        ShutWeatherMgr();
    }

    /// <summary>
    /// Registers the four handlers and adds each event type to the manager's resident list, so
    /// other code reaches these private methods through events.
    /// </summary>
    public WeatherManager()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SelectShutWeatherMgr, new Action(ShutWeatherMgr));
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetWeatherSystemState, new Action<bool>(SetWeatherSystemState));
        CEventManager.Instance.RegisterEvent(EEventType.Event_SpecialBeginWeatherToMOV, new Action(MovStart));
        CEventManager.Instance.RegisterEvent(EEventType.Event_SpecialFinalWeatherToMOV, new Action(MovFinal));
        CEventManager.Instance.AddResidentEventList(EEventType.Event_SelectShutWeatherMgr);
        CEventManager.Instance.AddResidentEventList(EEventType.Event_SetWeatherSystemState);
        CEventManager.Instance.AddResidentEventList(EEventType.Event_SpecialBeginWeatherToMOV);
        CEventManager.Instance.AddResidentEventList(EEventType.Event_SpecialFinalWeatherToMOV);
    }//end WeatherManager

    /// <summary>
    /// Chooses the blend state from the id of the first main-type mission, or -1 when there is
    /// none. With thresholds 66 and 78, id 50 gives day (factor 0). Id 70 gives night, snapped on
    /// scene entry or faded over m_ChageTime2 seconds otherwise. Id 80 starts the clock cycle.
    /// bEnterScene only matters in the middle band.
    /// </summary>
    private void SetWeatherSystemState(bool bEnterScene)
    {
        if (m_CurSceneData == null)
        {
            return;
        }
        List<MissionUnit> missionsByType = GameManager.gameManager.MissionManager.GetMissionsByType(EMission_Type.Mission_Main);
        int num = -1;
        if (missionsByType.Count > 0)
        {
            num = missionsByType[0].MissionId;
        }
        if (num < m_DayMissionId)
        {
            SetWeatherValue(0f, m_CurSceneData);
        }
        else if (num < m_NightMissionId)
        {
            if (bEnterScene)
            {
                SetWeatherValue(1f, m_CurSceneData);
            }
            else
            {
                SetNightState(m_CurSceneData);
            }
        }
        else
        {
            // Setting the cached factor to -1 makes the next LightmapChange see a difference and
            // write the globals.
            m_bSync = true;
            m_CurLightmapFactor = -1f;
        }
        // The list goes back to the pool here, so it must not be kept past this point.
        MyListPool<MissionUnit>.Recycle(missionsByType);
    }

    /// <summary>
    /// A scripted blend takes priority and runs even when the player has turned weather off.
    /// Otherwise nothing happens unless m_bSync was set.
    /// </summary>
    public void FixedUpdate()
    {
        if (m_bIsMov)
        {
            Moving();
        }
        else
        {
            if (PlayerPreferenceData.ShutWeatherMgr)
            {
                return;
            }
            if (m_bSync)
            {
                long d = ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond;
                long a = d - 636786493000000000L;
                // Ticks are 100 ns each, so multiplying by 1e-7 converts the tick difference to
                // seconds.
                m_Time = a * 0.0000001;
                m_Time %= m_AllDayTime;
                LightmapChange(m_Time, m_CurSceneData);
            }
        }
    }//end FixedUpdate

    /// <summary>
    /// Maps the cycle position t, in seconds, to a factor. The first 40 s fade from night (1) to
    /// day (0), then 360 s stay at day, the next 40 s fade to night, and the last 120 s stay at
    /// night. For example, t = 20 gives 1 − 20/40 = 0.5, and t = 420 gives (420 − 400)/40 = 0.5.
    /// Scenes whose shader row is not a weather scene are pinned to 0.
    /// </summary>
    private void LightmapChange(double t, Tab_SceneClass nSceneData)
    {
        if (nSceneData == null || nSceneData.ShaderParamID < 0)
        {
            return;
        }
        Tab_SceneShaderParam dataById = DataInstance<Tab_SceneShaderParam>.Instance.GetDataById(nSceneData.ShaderParamID);
        if (dataById == null)
        {
            return;
        }
        if (dataById.IsWeather)
        {
            // C# % keeps the sign of its operand, so a clock earlier than the reference gives a
            // negative t, which leaves the previous factor untouched.
            if (t < 0.0)
            {
                return;
            }
            if (t <= m_ChangeTime)
            {
                m_LightmapFactor = (float)(1.0 - t / m_ChangeTime);
            }
            else if (m_ChangeTime < t && t <= m_ChangeTime + m_DayTime)
            {
                m_LightmapFactor = 0f;
            }
            else if (m_ChangeTime + m_DayTime < t && t <= m_ChangeTime + m_DayTime + m_ChangeTime)
            {
                m_LightmapFactor = (float)((t - (m_ChangeTime + m_DayTime)) / m_ChangeTime);
            }
            else if (m_ChangeTime + m_DayTime + m_ChangeTime < t && t <= m_AllDayTime)
            {
                m_LightmapFactor = 1f;
            }
        }
        else
        {
            m_LightmapFactor = 0f;
        }
        // Shader globals and fog are rewritten only when the factor changes, so steady day or
        // night costs no shader writes per tick.
        if (m_CurLightmapFactor != m_LightmapFactor)
        {
            Shader.SetGlobalFloat("_Factor", m_LightmapFactor);
            FogColorChange(m_LightmapFactor, nSceneData);
        }
        m_CurLightmapFactor = m_LightmapFactor;
    }//end LightmapChange

    /// <summary>
    /// Splits the 0..1 factor into two halves, each blending a pair of fog colors with its own 0..1
    /// weight in _FogColorFactor: 0–0.5 blends noon to morning, and 0.5–1 blends morning to night.
    /// For example, 0.25 gives noon/morning at weight 0.5, and 0.75 gives morning/night at weight
    /// 0.5. Exactly 0 and exactly 1 fall outside the open ranges, so they are handled first.
    /// </summary>
    private void FogColorChange(float fLightmapFactor, Tab_SceneClass nSceneData)
    {
        if (nSceneData == null || nSceneData.ShaderParamID < 0)
        {
            return;
        }
        Tab_SceneShaderParam dataById = DataInstance<Tab_SceneShaderParam>.Instance.GetDataById(nSceneData.ShaderParamID);
        if (dataById == null)
        {
            return;
        }
        if (dataById.IsWeather)
        {
            if (fLightmapFactor == 0f)
            {
                Shader.SetGlobalColor("_FogColor", m_FogColor_Noon);
                Shader.SetGlobalColor("_FogColor2", m_FogColor_Morning);
                Shader.SetGlobalFloat("_FogColorFactor", fLightmapFactor);
                return;
            }
            if (fLightmapFactor == 1f)
            {
                Shader.SetGlobalColor("_FogColor", m_FogColor_Morning);
                Shader.SetGlobalColor("_FogColor2", m_FogColor_Night);
                Shader.SetGlobalFloat("_FogColorFactor", fLightmapFactor);
                return;
            }
            if (fLightmapFactor > 0f && fLightmapFactor <= 0.5f)
            {
                Shader.SetGlobalColor("_FogColor", m_FogColor_Noon);
                Shader.SetGlobalColor("_FogColor2", m_FogColor_Morning);
                Shader.SetGlobalFloat("_FogColorFactor", fLightmapFactor * 2);
                return;
            }
            if (fLightmapFactor > 0.5f && fLightmapFactor < 1f)
            {
                Shader.SetGlobalColor("_FogColor", m_FogColor_Morning);
                Shader.SetGlobalColor("_FogColor2", m_FogColor_Night);
                Shader.SetGlobalFloat("_FogColorFactor", (fLightmapFactor - 0.5f) * 2);
                return;
            }
        }
        else
        {
            // Non-weather scenes get the weather-off keyword, flat morning fog and both factors at
            // zero, the same state ShutWeatherMgr sets.
            Shader.EnableKeyword("WEATHER_OFF");
            Shader.DisableKeyword("WEATHER_ON");

            Shader.SetGlobalColor("_FogColor", m_FogColor_Morning);
            Shader.SetGlobalColor("_FogColor2", m_FogColor_Morning);
            Shader.SetGlobalFloat("_FogColorFactor", 0f);
            Shader.SetGlobalFloat("_Factor", 0f);
        }
    }//end FogColorChange

    /// <summary>
    /// Ids of 0 or less push nothing, leaving the current shader globals in place.
    /// </summary>
    public void SetSceneParam(Tab_SceneClass nSceneData)
    {
        if (nSceneData.ShaderParamID > 0)
        {
            Tab_SceneShaderParam dataById = DataInstance<Tab_SceneShaderParam>.Instance.GetDataById(nSceneData.ShaderParamID);
            UpdateShaderParam(dataById);
        }
    }//end SetSceneParam

    /// <summary>
    /// Toggles the WEATHER_ON/WEATHER_OFF keyword pair so exactly one is enabled. It then copies
    /// the row's lighting, fog and PBR values into global shader properties, converting packed int
    /// colors through FittingTool.
    /// </summary>
    private void UpdateShaderParam(Tab_SceneShaderParam nShaderData)
    {
        if (nShaderData == null)
        {
            return;
        }
        if (nShaderData.IsWeather)
        {
            Shader.EnableKeyword("WEATHER_ON");
            Shader.DisableKeyword("WEATHER_OFF");
        }
        else
        {
            Shader.EnableKeyword("WEATHER_OFF");
            Shader.DisableKeyword("WEATHER_ON");
        }
        Shader.SetGlobalFloat("_FirstDiffusePower", nShaderData.FirstDiffusePower);
        Shader.SetGlobalFloat("_SecondDiffusePower", nShaderData.SecondDiffusePower);
        Shader.SetGlobalColor("_Ambient", FittingTool.ConvetIntToColor(nShaderData.Ambient));
        // The three-argument Vector4 constructor leaves w at 0.
        Shader.SetGlobalVector("_FakeLightDir", new Vector4(nShaderData.FakeLightDirX, nShaderData.FakeLightDirY, nShaderData.FakeLightDirZ));
        Shader.SetGlobalFloat("_FirstShadowFactor", nShaderData.FirstShadowFactor);
        Shader.SetGlobalFloat("_FirstFinalPower", nShaderData.FirstFinalPower);
        Shader.SetGlobalFloat("_SecondShadowFactor", nShaderData.SecondShadowFactor);
        Shader.SetGlobalFloat("_SecondFinalPower", nShaderData.SecondShadowFactor);
        Shader.SetGlobalFloat("_FogStart", nShaderData.FogStart);
        Shader.SetGlobalFloat("_FogEnd", nShaderData.FogEnd);
        Shader.SetGlobalFloat("_FogHightPower", nShaderData.FogHightPower);
        Shader.SetGlobalFloat("_FogLowLimit", nShaderData.FogLowLimit);
        Shader.SetGlobalFloat("_FogPowerLimit", nShaderData.FogPowerLimit);
        Shader.SetGlobalColor("_AmbientPBRDay", FittingTool.ConvetIntToColor(nShaderData.PBRAmbientColorDay));
        Shader.SetGlobalColor("_LightColDay", FittingTool.ConvetIntToColor(nShaderData.PBRLightColorDay));
        Shader.SetGlobalColor("_LightCol2Day", FittingTool.ConvetIntToColor(nShaderData.PBRBackLightColorDay));
        Shader.SetGlobalColor("_AmbientPBRNight", FittingTool.ConvetIntToColor(nShaderData.PBRAmbientColorDay));
        Shader.SetGlobalColor("_LightColNight", FittingTool.ConvetIntToColor(nShaderData.PBRLightColorDay));
        Shader.SetGlobalColor("_LightCol2Night", FittingTool.ConvetIntToColor(nShaderData.PBRBackLightColorDay));
    }//end UpdateShaderParam

    /// <summary>
    /// Applies the player's weather-off preference. When the preference is set, shaders get the
    /// weather-off keyword and fixed morning fog. When it is cleared on a weather scene, the
    /// mission-based state is re-applied as a scene entry before the keyword is switched back on.
    /// </summary>
    private void ShutWeatherMgr()
    {
        if (PlayerPreferenceData.ShutWeatherMgr)
        {
            Shader.EnableKeyword("WEATHER_OFF");
            Shader.DisableKeyword("WEATHER_ON");

            Shader.SetGlobalColor("_FogColor", m_FogColor_Morning);
            Shader.SetGlobalColor("_FogColor2", m_FogColor_Morning);
            Shader.SetGlobalFloat("_FogColorFactor", 0f);
            Shader.SetGlobalFloat("_Factor", 0f);
        }
        else
        {
            if (m_CurSceneData == null)
            {
                return;
            }
            Tab_SceneShaderParam dataById = DataInstance<Tab_SceneShaderParam>.Instance.GetDataById(m_CurSceneData.ShaderParamID);
            if (dataById != null && dataById.IsWeather)
            {
                SetWeatherSystemState(true);
                Shader.EnableKeyword("WEATHER_ON");
                Shader.DisableKeyword("WEATHER_OFF");
            }
        }
    }//end ShutWeatherMgr

    /// <summary>
    /// Only the upper end is clamped. The cached m_CurLightmapFactor is not updated here, so a
    /// later LightmapChange compares against its own last value.
    /// </summary>
    private void SetWeatherValue(float value, Tab_SceneClass nSceneData)
    {
        if (value > 1f)
        {
            value = 1f;
        }
        Shader.SetGlobalFloat("_Factor", value);
        FogColorChange(value, nSceneData);
    }//end SetWeatherValue

    /// <summary>
    /// The coroutine runs on StartCoroutineManager because this class does not derive from
    /// MonoBehaviour.
    /// </summary>
    private void SetNightState(Tab_SceneClass nSceneData)
    {
        StartCoroutineManager.inst.StartCoroutine(DayToNight(nSceneData));
    }//end SetNightState

    /// <summary>
    /// Ramps the factor from 0 toward 1 over m_ChageTime2 (5) seconds of frame time; for example,
    /// 2.5 s in gives 0.5. The loop exits once the elapsed time reaches the duration, so the last
    /// value written is the one from the frame before.
    /// </summary>
    private IEnumerator DayToNight(Tab_SceneClass nSceneData)
    {
        double nTime = 0.0;
        while (nTime < m_ChageTime2)
        {
            float nInstValue = (float)(nTime / m_ChageTime2);
            SetWeatherValue(nInstValue, m_CurSceneData);
            nTime += Time.deltaTime;
            yield return null;
        }
        yield break;
    }//end DayToNight

    /// <summary>
    /// Starts a scripted blend. FixedUpdate then routes to Moving, which holds
    /// m_MovStartFactorValue (1) until 5 s, interpolates to m_MovFinalFactorValue (0) until 13 s,
    /// holds that until 16 s, and then calls MovFinal.
    /// </summary>
    private void MovStart()
    {
        m_bIsMov = true;
        m_MovCurTime = 0f;
        SetWeatherValue(m_MovStartFactorValue, m_CurSceneData);
    }//end MovStart

    private void Moving()
    {
        if (m_CurSceneData == null)
        {
            return;
        }
        m_MovCurTime += Time.deltaTime;
        if (m_MovCurTime <= m_MovMaintainStartTime)
        {
            SetWeatherValue(m_MovStartFactorValue, m_CurSceneData);
        }
        else if (m_MovCurTime <= m_MovChangeTime)
        {
            // Linear interpolation across the 5–13 s window. At 9 s the weight is (9 − 5)/8 = 0.5,
            // which gives 1 + (0 − 1) × 0.5 = 0.5.
            m_MovCurFactorValue = m_MovStartFactorValue + (m_MovFinalFactorValue - m_MovStartFactorValue) * ((m_MovCurTime - m_MovMaintainStartTime) / (m_MovChangeTime - m_MovMaintainStartTime));
            SetWeatherValue(m_MovCurFactorValue, m_CurSceneData);
        }
        else if (m_MovCurTime <= m_MovMaintainFinalTime)
        {
            SetWeatherValue(m_MovFinalFactorValue, m_CurSceneData);
        }
        else
        {
            MovFinal();
        }
    }//end Moving

    /// <summary>
    /// Ends the blend with the final factor applied. FixedUpdate then returns to the clock cycle if
    /// m_bSync is set.
    /// </summary>
    private void MovFinal()
    {
        m_bIsMov = false;
        m_MovCurTime = 0f;
        SetWeatherValue(m_MovFinalFactorValue, m_CurSceneData);
    }//end MovFinal

    public Color m_FogColor_Noon;

    public Color m_FogColor_Morning;

    public Color m_FogColor_Night;

    private double m_Time;

    private DateTime m_SeverTime;

    private DateTime m_StartTime;

    /// <summary>
    /// Cycle phase lengths, in seconds, used by LightmapChange and summed into m_AllDayTime.
    /// </summary>
    private double m_DayTime = 360.0;

    private double m_NightTime = 120.0;

    private double m_ChangeTime = 40.0;

    /// <summary>
    /// Length in seconds of the day-to-night fade in DayToNight.
    /// </summary>
    private double m_ChageTime2 = 5.0;

    private double m_AllDayTime;

    private double m_TickTime;

    private int m_fogIndex;

    /// <summary>
    /// Main-mission id thresholds compared in SetWeatherSystemState.
    /// </summary>
    private int m_DayMissionId = 66;

    private int m_NightMissionId = 78;

    private int m_NightMissionChangeTime = 5;

    private float m_LightmapFactor;

    /// <summary>
    /// Starts at -1, below any factor LightmapChange produces, so the first comparison always
    /// writes.
    /// </summary>
    private float m_CurLightmapFactor = -1f;

    private float m_FogFactor;

    private int m_CurFogIndex = -1;

    private Tab_SceneClass m_CurSceneData;

    private bool m_bSync;

    /// <summary>
    /// While true, FixedUpdate runs Moving and skips the clock cycle and the preference check.
    /// </summary>
    private bool m_bIsMov;

    private float m_MovStartFactorValue = 1f;

    /// <summary>
    /// Time points, in seconds since MovStart, that bound the hold, interpolate and hold phases of
    /// Moving.
    /// </summary>
    private float m_MovMaintainStartTime = 5f;

    private float m_MovChangeTime = 13f;

    private float m_MovMaintainFinalTime = 16f;

    private float m_MovFinalFactorValue;

    private float m_MovCurTime;

    private float m_MovCurFactorValue;
}

/*
 * Fills SceneManager.scenes, which SceneManager reads when a scene is loaded, with each scene name
 * and the objects and script types to create for it.
 */
using System;
using UnityEngine.SceneManagement;

/// <summary>
/// The scene list, as Unity's build settings and scene files would hold it: each scene is one
/// object named Canvas with its scripts in the order their Start runs, and a script that must not
/// share its widgets sits on a second object.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Order matters: Start runs in this order, and a script-typed field is wired to the first
        // script of its type in it.
        Canvas("Load", typeof(FileReadW), typeof(AssetBundleManager), typeof(LoadFiles));
        Canvas("Main", typeof(MainMV));
        Canvas("TalkMes", typeof(TallkMesSet));
        Canvas("SMesChg", typeof(SMesSet), typeof(DropSetP));
        Canvas("STimeLD", typeof(TimeLDSet));
        // TimeD has a second object so the DropSetP on Voice gets widgets of its own, since
        // widgets are matched by name within one object; commands reach them as Voice.name.
        SceneManager.scenes["TimeD"] = new[] { ("Canvas", new[] { typeof(VoiceVoxStartV) }), ("Voice", new[] { typeof(DropSetP) }) };
        Canvas("TDtSet", typeof(TDtSetLD));
        Canvas("StartTSet", typeof(VoiceVoxSet), typeof(DropSetP));
        Canvas("AlarmMenu", typeof(AmenuLD));
        Canvas("AlarmSet", typeof(AlSDat), typeof(DropSetP));
        Canvas("SlpTime", typeof(VVoxSleep), typeof(DropSetP));
        Canvas("ALDSchedule", typeof(ALDScheSet), typeof(DropSetP));
        Canvas("WeekAlarm", typeof(VVWeekAl), typeof(DropSetP));
        Canvas("DayMesDat", typeof(DayMesLD));
        Canvas("DaySchedule", typeof(VVoxDaySc));
        Canvas("WeekSchedule", typeof(VVoxWeek));
        Canvas("SkeMenu", typeof(SkeLoad));
        // SaveText and SaveText2 list the same three scripts in another order, so their Start
        // calls run in another order.
        Canvas("SaveText", typeof(SavePrefsC), typeof(SavePrefs), typeof(SaveFile));
        Canvas("SaveText2", typeof(SavePrefs), typeof(SavePrefsC), typeof(SaveFile));
        Canvas("WAPSMenu", typeof(WASPMenuC));
        Canvas("WiFiMenu", typeof(WifiMeMC));
        Canvas("WeatherMenu", typeof(WetherMSet));
        Canvas("VoiceSetting", typeof(VoiceBufSet), typeof(DropSetP));
        Canvas("SystemMenu", typeof(SysMenuSet));
        Canvas("OpenAIMenu", typeof(OpenAIMS));
        Canvas("OpenAIRoru", typeof(OpenAIRole), typeof(DropSetP));
        Canvas("ComCChk", typeof(SocketIPS), typeof(MainMV));
        Canvas("DTextSave", typeof(SavePrefs), typeof(SavePrefsC), typeof(SendFile));
        Canvas("DTextSave2", typeof(SavePrefs), typeof(SavePrefsC), typeof(SendFile));
        Canvas("DChatGPT", typeof(DChat), typeof(MainMV));
        Canvas("STest", typeof(ScocketTest), typeof(MainMV));
        Canvas("STest2", typeof(SocketSet), typeof(MainMV));
    }

    static void Canvas(string scene, params Type[] scripts)
    {
        // The indexer replaces an existing entry, so calling Register again leaves the same list.
        SceneManager.scenes[scene] = new[] { ("Canvas", scripts) };
    }
}

/*
 * Checks each settings screen end to end. After Game.Start the scene is Main, and the OutPutText
 * fields hold what the two Txt files gave. Each test clicks through menus with Game.Do and reads
 * back labels, inputs and those fields. Records are comma-separated strings whose first field is a
 * key such as AL1 or DAY. Several tests show that an editor's preview label changes at once, while
 * the OutPutText field changes only on the storing click.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The screens that show and edit the settings that the Txt files hold.
/// </summary>
public class SettingsTests
{
    public SettingsTests()
    {
        Game.Start();
    }

    [Fact]
    public void StartUpReadsBothFilesThenShowsMain()
    {
        Assert.Equal("Main", Game.Scene);
        // Index 0 stays zero, and the hour and minute from RAL,7,30 sit at 1 and 2; DaySet and
        // WetCity below also start their data at index 1.
        Assert.Equal(new[] { 0, 7, 30 }, OutPutText.RALT);
        Assert.Equal("AL5,21,0,5,お風呂の時間です", OutPutText.ALM5);
        Assert.Equal("DAY,23,4,23時です", OutPutText.TimeExit[23]);
        Assert.Equal("WS1,1,2,今週の予定です", OutPutText.WEEKM);
        Assert.Equal(new[] { 0, 6, 12, 18, 21 }, OutPutText.DaySet);
        Assert.Equal(new[] { null, "Tokyo", "Osaka", "Fukuoka" }, OutPutText.WetCity);
        Assert.Equal("VVP,sample-voice-key", OutPutText.VoiceVoxPass);
        Assert.Equal(1, OutPutText.WEATHER);
    }

    [Fact]
    public void MainMenuOpensEveryScreenAndExitEnds()
    {
        // Each row pairs a main-menu button with the scene it should open.
        string[,] buttons =
        {
            { "MVBSYS", "TalkMes" }, { "KIDOSYS", "STimeLD" }, { "TMESSYS", "TDtSet" }, { "ALMenu", "AlarmMenu" },
            { "SaveText", "SaveText" }, { "WAPSMenu", "WAPSMenu" }, { "SYSMenu", "SystemMenu" }, { "OAIMenu", "OpenAIMenu" },
            { "VSetMenu", "VoiceSetting" }, { "ComCMenu", "ComCChk" }, { "STestMenu", "STest" }, { "STest2Menu", "STest2" },
        };
        for (int i = 0; i < buttons.GetLength(0); i++)
        {
            Game.Do("click " + buttons[i, 0]);
            Assert.Equal(buttons[i, 1], Game.Scene);
            // Main is reloaded so that every button is clicked from the main menu.
            UnityEngine.SceneManagement.SceneManager.LoadScene("Main");
        }
        Game.Do("click Exit");
        Assert.True(Application.quit);
    }

    [Fact]
    public void TalkMessagesStoreTheHourAndAnEditedMessage()
    {
        // The two sliders become the record's hour and minute, and RT1 shows only the hour.
        Game.Do("click MVBSYS", "set SLA 8", "set SLB 15", "click RALTBK");
        Assert.Equal("RAL,8,15", Game.Text("RTAL"));
        Assert.Equal("8時", Game.Text("RT1"));
        Assert.Equal(new[] { 0, 8, 15 }, OutPutText.RALT);

        Game.Do("click BtrMC");
        Assert.Equal("バッテリー", Game.Text("TXA"));
        Assert.Equal("バッテリーが少なくなりました", Game.Input("IPA"));
        Assert.Equal(2, Game.Get<Dropdown>("dropdown").value);
        // TXALL previews the edit at once, but BTLM keeps the loaded record until ButtonBack
        // stores it.
        Game.Do("set IPA 充電してね", "set dropdown 6", "click ButtonSet");
        Assert.Equal("BTL,6,充電してね", Game.Text("TXALL"));
        Assert.Equal("BTL,2,バッテリーが少なくなりました", OutPutText.BTLM);
        Game.Do("click ButtonBack");
        Assert.Equal("TalkMes", Game.Scene);
        Assert.Equal("BTL,6,充電してね", Game.Text("TXB"));
    }

    [Fact]
    public void StartGreetingsStoreTheHoursAndAnEditedGreeting()
    {
        Game.Do("click KIDOSYS");
        Assert.Equal("TM1,1,おはようございます", Game.Text("TXA"));
        Assert.Equal("DTM,6,12,18,21", Game.Text("TMAL"));
        Game.Do("click ButtonBSet");
        Assert.Equal("TimeD", Game.Scene);
        Assert.Equal(2, Game.Get<Dropdown>("dropdown").value);
        // Two objects are named dropdown; passing the parent name Voice picks the second, and the
        // command form Voice.dropdown does the same.
        Assert.Equal(2, Game.Get<Dropdown>("dropdown", "Voice").value);
        Assert.Equal("こんにちは", Game.Input("IFA"));
        Game.Do("set IFA やあ", "set Voice.dropdown 9", "click ExitTxt");
        Assert.Equal("TM2,9,やあ", Game.Text("PA"));
        // SLA drives DaySet[1], so the 6 from DTM,6,12,18,21 becomes 5 while the other hours stay.
        Game.Do("click BkButton", "set SLA 5", "click ButtonBKSet");
        Assert.Equal("TM2,9,やあ", OutPutText.StartMes[2]);
        Assert.Equal(new[] { 0, 5, 12, 18, 21 }, OutPutText.DaySet);
        Assert.Equal("Main", Game.Scene);
    }

    [Fact]
    public void HourlyMessagesListHalfTheDayAndStoreAnEditedHour()
    {
        Game.Do("click TMESSYS");
        Assert.Equal("DAY,0,1,0時です", Game.Text("D1"));
        // The screen lists twelve hours in D1 to D12; SetAN switches to 12 to 23 and BrakeAN back
        // to 0 to 11, so hour 7 appears in D8.
        Game.Do("click SetAN");
        Assert.Equal("DAY,12,3,12時です", Game.Text("D1"));
        Assert.Equal("DAY,23,4,23時です", Game.Text("D12"));
        Game.Do("click BrakeAN", "set Sli 7", "click TSetBT");
        Assert.Equal("StartTSet", Game.Scene);
        Assert.Equal("7時です", Game.Input("IFA"));
        Assert.Equal(2, Game.Get<Dropdown>("dropdown").value);
        Game.Do("set IFA 七時だよ", "set dropdown 5", "click ExitTxt");
        Assert.Equal("DAY,7,5,七時だよ", OutPutText.TimeExit[7]);
        Game.Do("click BkButton");
        Assert.Equal("DAY,7,5,七時だよ", Game.Text("D8"));
    }

    [Fact]
    public void DailyAlarmPreviewsThenStores()
    {
        Game.Do("click ALMenu", "click ButtonAL2Set");
        Assert.Equal("2", Game.Text("SNo"));
        Assert.Equal(12, Game.Get<Slider>("SliM").value);
        Assert.Equal("お昼です", Game.Input("IFA"));
        // The preview in PA takes the new values, while ALM2 keeps the loaded record until
        // BKButton.
        Game.Do("set SliM 13", "set SliH 45", "set dropdown 8", "click ExText");
        Assert.Equal("AL2,13,45,8,お昼です", Game.Text("PA"));
        Assert.Equal("AL2,12,0,2,お昼です", OutPutText.ALM2);
        Game.Do("click BKButton");
        Assert.Equal("AL2,13,45,8,お昼です", OutPutText.ALM2);
        Assert.Equal("AlarmMenu", Game.Scene);
    }

    [Fact]
    public void SleepStartIsEditedAndShownOnTheAlarmMenu()
    {
        Game.Do("click ALMenu", "click ButtonSLFSet");
        Assert.True(Game.Get<Toggle>("TGA").isOn);
        Assert.Equal("おやすみなさい", Game.Input("IFA"));
        // With TGA on, as the editor opened, the edit is stored to STSM, and the STL record shown
        // in SlpE is untouched.
        Game.Do("set SliM 23", "set SliD 15", "click BuckBotton");
        Assert.Equal("STM,23,15,1,おやすみなさい", OutPutText.STSM);
        Assert.Equal("STM,23,15,1,おやすみなさい", Game.Text("SlpA"));
        Assert.Equal("STL,6,30,1,おはよう", Game.Text("SlpE"));
    }

    [Fact]
    public void DatedScheduleAlarmIsStored()
    {
        Game.Do("click ALMenu", "click ESKAlarmSet");
        Assert.Equal("7月", Game.Text("TXA"));
        Assert.Equal("七夕", Game.Input("IFA"));
        // Setting SLD to 15 puts 15 in the preview's fifth comma field.
        Game.Do("set SLD 15", "click ExText");
        Assert.Equal("MSE,7,7,19,15,5,七夕", Game.Text("TXAA"));
        Game.Do("click BkMenu");
        Assert.Equal("MSE,7,7,19,15,5,七夕", OutPutText.MSEDat);
    }

    [Fact]
    public void WeeklyAlarmShowsTheWeekdayAndIsStored()
    {
        Game.Do("click ALMenu", "click ButtonWAlmCSet");
        Assert.Equal("金曜日", Game.Text("PW"));
        // The weekday label follows the slider at once: 5 shows 金曜日 and 6 shows 土曜日; the message
        // text is not rewritten to match.
        Game.Do("set SliW 6");
        Assert.Equal("土曜日", Game.Text("PW"));
        Game.Do("click BuckButton");
        Assert.Equal("WSC,6,18,0,4,金曜日の夕方です", OutPutText.WSCDat);
    }

    [Fact]
    public void DayMessagesAndTheWeeklyScheduleAreStored()
    {
        Game.Do("click ALMenu", "click ButtonMvSK");
        Assert.Equal("DS1,12,25,3,メリークリスマス", Game.Text("TA"));
        Assert.Equal("WS1,1,2,今週の予定です", Game.Text("TD"));
        Game.Do("click ButtonSKBSet");
        Assert.Equal(2, Game.Get<Dropdown>("dropdown").value);
        Assert.Equal("あけましておめでとう", Game.Input("IFA"));
        // SliD drives the day field, so the record is stored as DS2,1,2,2.
        Game.Do("set SliD 2", "click BuckButton");
        Assert.Equal("DayMesDat", Game.Scene);
        Assert.Equal("DS2,1,2,2,あけましておめでとう", Game.Text("TB"));

        // SliW drives the second field of WS1, turning the loaded 1 into 3.
        Game.Do("click ButtonWEEKSet", "set SliW 3", "set IFA 水曜日です", "click ExitTxt");
        Assert.Equal("WS1,3,2,水曜日です", Game.Text("PA"));
        Game.Do("click BuckButton");
        Assert.Equal("DayMesDat", Game.Scene);
        Assert.Equal("WS1,3,2,水曜日です", Game.Text("TD"));
    }

    [Fact]
    public void AlarmOverviewShowsTheStoredAlarms()
    {
        Game.Do("click ALMenu", "click ButtonALSet", "set SliM 6", "click BKButton", "click BMvSChK");
        string all = Game.Text("TX");
        // The overview lists each group under a heading line; AL1 already shows the hour 6 stored
        // a moment earlier.
        Assert.StartsWith("デイアラーム\nAL1,6,0,1,おはようございます\nAL2,", all);
        Assert.Contains("\nマンスリーアラーム\nMSA,12,25,7,30,3,パーティーの準備\n", all);
        Assert.EndsWith("\nWSC,5,18,0,4,金曜日の夕方です\n", all);
    }

    [Fact]
    public void SettingsTextShowsSetupThenConfigInFivePages()
    {
        Game.Do("click SaveText");
        Assert.StartsWith("ALC,2\nWSC,1\nVol,100\nDTM,6,12,18,21\n", Game.Text("TALL"));
        Game.Do("click NxButton");
        Assert.Equal("SaveText2", Game.Scene);
        Assert.StartsWith("RAL,7,30\nROA,", Game.Text("TALL"));
        // The config page lists alarms 3, 4 and 5 one after another, followed by the STM record.
        Assert.Contains("\n" + OutPutText.ALM3 + "\n" + OutPutText.ALM4 + "\n" + OutPutText.ALM5 + "\nSTM,", Game.Text("TALL"));
        // Paging wraps: down from page 1 gives 5, down again gives 4, and two steps up from 4 go
        // to 5 and then back to 1.
        Game.Do("click PAGEMINE");
        Assert.Equal(5, SavePrefsC.PAGED);
        Assert.StartsWith("TK1,1,メッセージAです\n", Game.Text("TALL"));
        Game.Do("click PAGEMINE");
        Assert.StartsWith("DAY,13,", Game.Text("TALL"));
        Game.Do("click PAGEPlus", "click PAGEPlus");
        Assert.Equal(1, SavePrefsC.PAGED);
        Game.Do("click SavePrefsC.BkPrefs");
        Assert.Equal("SaveText", Game.Scene);
    }

    [Fact]
    public void WiFiNetworkTwoIsEdited()
    {
        Game.Do("click WAPSMenu");
        Assert.Equal("WFI,sample-network-1", Game.Text("PTA"));
        Game.Do("click MVWIFIMB");
        Assert.Equal("sample-network-2", Game.Input("IFA"));
        // IDSet and PassSet store the second network's name and password, shown on the menu under
        // the WDI and WDP keys.
        Game.Do("set IFA home", "click IDSet", "set IFB secret", "click PassSet");
        Assert.Equal("home", Game.Text("TXA"));
        Game.Do("click MenuBack");
        Assert.Equal("WDI,home", Game.Text("PTC"));
        Assert.Equal("WDP,secret", Game.Text("PTD"));
    }

    [Fact]
    public void WeatherKeyCitiesAndChoiceAreStored()
    {
        Game.Do("click WAPSMenu", "click MVWeatherM");
        Assert.Equal("sample-weather-key", Game.Input("IFA"));
        Assert.True(Game.Get<Toggle>("TGA").isOn);
        // SetWether stores the key and cities, and TNSETC sets the weather choice to 3.
        Game.Do("set IFA key2", "set IFC Sapporo", "click SetWether", "click TNSETC");
        Assert.Equal("CTY,Tokyo,Sapporo,Fukuoka", Game.Text("TXB"));
        Assert.Equal("OWS,key2", OutPutText.WetherPass);
        Assert.Equal(3, OutPutText.WEATHER);
        Game.Do("click MenuBack");
        Assert.Equal("OWS,key2", Game.Text("PTE"));
    }

    [Fact]
    public void VoiceSettingsAreStoredByVVSetUp()
    {
        Game.Do("click VSetMenu");
        Assert.Equal("3", Game.Input("IFA"));
        Assert.Equal(3, Game.Get<Dropdown>("dropdown").value);
        Assert.True(Game.Get<Toggle>("TGA").isOn);
        // From 100, one VolTMine and one VolPlus land on 91 in the label, but Volume changes only
        // when VVSetUp stores all the settings.
        Game.Do("click VolTMine", "click VolPlus", "set IFB 4", "set IFVV vkey", "set dropdown 7", "set TGA false");
        Assert.Equal("91", Game.Text("TXA"));
        Assert.Equal(100, OutPutText.Volume);
        Game.Do("click VVSetUp");
        Assert.Equal(91, OutPutText.Volume);
        Assert.Equal(4, OutPutText.ALMP3Buff);
        Assert.Equal(7, OutPutText.VoiceBase);
        // Turning TGA off stores ALMMP3 as 1.
        Assert.Equal(1, OutPutText.ALMMP3);
        Assert.Equal("VVP,vkey", OutPutText.VoiceVoxPass);
    }

    [Fact]
    public void SystemSettingsStoreKeysAndHours()
    {
        Game.Do("click SYSMenu");
        Assert.Equal("sample-ai-key", Game.Input("IFB"));
        Game.Do("set SLD 22", "set IFB ai2");
        Assert.Equal("DTM,6,12,18,21", Game.Text("LIC"));
        // The LIC label keeps the old DTM line until SystemSet stores it with 22 as the last hour;
        // the voice key is not touched.
        Game.Do("click SystemSet");
        Assert.Equal("DTM,6,12,18,22", Game.Text("LIC"));
        Assert.Equal("APS,ai2", OutPutText.OpenAIPass);
        Assert.Equal("VVP,sample-voice-key", OutPutText.VoiceVoxPass);
    }

    [Fact]
    public void AiKeyAndRoleAreStored()
    {
        Game.Do("click OAIMenu", "click MoveRoleB");
        Assert.Equal("あなたは元気な友達です", Game.Input("IFA"));
        Assert.Equal(2, Game.Get<Dropdown>("dropdown").value);
        Game.Do("set IFA あなたは詩人です", "set dropdown 9", "click SetRole", "click MoveBack");
        Assert.Equal("ROB,9,あなたは詩人です", Game.Text("TXC"));
        // TXOA previews the key as soon as it is typed, but OpenAIPass takes it only on MoveBack.
        Game.Do("set IFA ai3");
        Assert.Equal("APS,ai3", Game.Text("TXOA"));
        Game.Do("click MoveBack");
        Assert.Equal("APS,ai3", OutPutText.OpenAIPass);
        Assert.Equal("Main", Game.Scene);
    }

    // FileReadW keeps the lines 3 characters or longer, the last one too when no newline ends it,
    // and a later line of the same key wins. The setup file's blank line reads as nothing, not as
    // the config line in its place.
    [Fact]
    public void ConfigKeysAreWholeFieldsAndTheLastOneWins()
    {
        // AL10 is a different key because keys are matched as a whole first field; the second AL1
        // line replaces the first.
        File.WriteAllText(Game.Root + "/Txt/C2SConfig.txt", "AL1,1,1,1,first\nAL10,2,2,2,other\n\nWSC,5,18,0,4,x\nAL1,3,3,3,second\nTK1,1,unended");
        File.WriteAllText(Game.Root + "/Txt/C2Setup.txt", "ALC,2\nWSC,1\nVol,90\n\n");
        UnityEngine.SceneManagement.SceneManager.LoadScene("Load");
        Assert.Equal("AL1,3,3,3,second", OutPutText.ALM1);
        Assert.Equal("TK1,1,unended", OutPutText.TK1M);
        // The setup file's Vol,90 line sets the volume.
        Assert.Equal(90, OutPutText.Volume);
        Assert.Equal(1, OutPutText.WEATHER);
    }

    // Every editor, opened and stored unchanged, writes back the record it loaded, commas in its
    // text included.
    [Fact]
    public void EditorsStoreTheRecordTheyLoaded()
    {
        // The appended records carry commas inside their text, which each editor has to keep when
        // it rebuilds the record.
        File.AppendAllText(Game.Root + "/Txt/C2SConfig.txt", "AL4,18,30,4,夕ご飯です,早めにね\nMSB,1,1,9,0,2,初詣,神社へ\nWSA,1,7,30,2,月曜日,朝です\n"
            + "DS3,2,14,1,バレンタイン,チョコ\nSTL,6,30,1,おはよう,朝だよ\nWS1,1,2,今週,来週\nDAY,18,4,18時,です\nTM4,4,遅くまで,お疲れさま\nTK2,2,B,です\nROC,3,先生,物知り\n");
        File.AppendAllText(Game.Root + "/Txt/C2Setup.txt", "WFI,home,2\nWFP,pass,word\n");
        UnityEngine.SceneManagement.SceneManager.LoadScene("Load");
        UnityEngine.SceneManagement.SceneManager.Frame();
        // The records are gathered in a fixed order so the values before and after the editors can
        // be compared as one string.
        System.Func<string> records = () => string.Join("\n", OutPutText.ALM4, OutPutText.STLM, OutPutText.MSBDat, OutPutText.WSADat, OutPutText.ScheduleMes[3], OutPutText.WEEKM, OutPutText.TimeExit[18], OutPutText.StartMes[4], OutPutText.TK2M, OutPutText.OAiRole[3], OutPutText.WiFiSet[1], OutPutText.WiFiSet[2]);
        string before = records();
        Assert.EndsWith("ROC,3,先生,物知り\nWFI,home,2\nWFP,pass,word", before);
        // Each editor is opened and then stored or closed without any edit, so any field the
        // editors drop or reorder would change the joined string.
        Game.Do("click ALMenu", "click ButtonAL4Set", "click BKButton", "click ButtonSLESet", "click BuckBotton", "click BSKAlarmSet", "click BkMenu",
            "click ButtonWAlmASet", "click BuckButton", "click ButtonMvSK", "click ButtonSKCSet", "click BuckButton", "click ButtonWEEKSet", "click BuckButton",
            "click BKMenu", "click ButtonBKSet", "click TMESSYS", "set Sli 18", "click TSetBT", "click ExitTxt", "click BkButton", "click BuckBT",
            "click KIDOSYS", "click ButtonDSet", "click ExitTxt", "click BkButton", "click ButtonBKSet",
            "click MVBSYS", "click TK2MC", "click ButtonBack", "click MVOpenAIM", "click MoveRoleC", "click SetRole",
            "click MoveBack", "click MoveBack", "click WAPSMenu", "click MVWIFIMA", "click IDSet", "click PassSet");
        string after = records();
        Assert.Equal(before, after);
    }

    // The toggle, not the button that opened the editor, picks the sleep record that is stored.
    [Fact]
    public void SleepToggleMovesTheEditToTheOtherRecord()
    {
        Game.Do("click ALMenu", "click ButtonSLFSet", "set TGA false", "click BuckBotton");
        // STSM still holds its loaded STM values, and STL takes those same values under its own
        // key.
        Assert.Equal("STL,22,0,1,おやすみなさい", OutPutText.STLM);
        Assert.Equal("STM,22,0,1,おやすみなさい", OutPutText.STSM);
    }
}

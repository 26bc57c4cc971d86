/*
 * Drives the game with Game.Do command strings, then checks the static OutPutText and SaveFile
 * fields, files under Game.Root, and an AssetBundleManager loaded from a zip the test writes
 * itself. xUnit builds a new instance for each fact, so the constructor's Game.Start runs before
 * every test. The validators are called directly through their ref-based Validate method. The
 * dropdown test adds its own scene to SceneManager.scenes before loading it.
 */
using System.IO;
using System.IO.Compression;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Saving the settings files, asset bundles, the input validators and the dropdown sample.
/// </summary>
public class SaveAndAssetTests
{
    public SaveAndAssetTests()
    {
        Game.Start();
    }

    [Fact]
    public void OverwrittenFilesAreWhatTheNextStartReads()
    {
        // The menus set alarm 1's text and a weather city, then OverWAFile and OverWSUpFile
        // rewrite both settings files; SaveFile.LoadFDat then holds the success notice.
        Game.Do("click ALMenu", "click ButtonALSet", "set IFA 起きる時間", "click BKButton", "click ButtonBKSet",
            "click WAPSMenu", "click MVWeatherM", "set IFB Nagoya", "click SetWether", "click MenuBack", "click MenuBack",
            "click SaveText", "click OverWAFile", "click OverWSUpFile");
        Assert.Equal("書き込みました", SaveFile.LoadFDat);
        // Clearing both fields first means the asserts after the Load scene can only pass if the
        // values are read back from the rewritten files.
        OutPutText.ALM1 = null;
        OutPutText.WetCity[1] = null;
        SceneManager.LoadScene("Load");
        // Records are key, hour, minute, a numeric choice, then text; only the text field was
        // edited here.
        Assert.Equal("AL1,7,0,1,起きる時間", OutPutText.ALM1);
        Assert.Equal("Nagoya", OutPutText.WetCity[1]);
    }

    // The copies go to Config.Txt and SetUp.Txt, and only a Windows player writes at all.
    [Fact]
    public void CopiesAreWrittenAndOnlyOnWindows()
    {
        Game.Do("click SaveText", "click SaveADVFile", "click SaveSUpFile");
        Assert.StartsWith("RAL,7,30\nROA,", File.ReadAllText(Game.Root + "/Txt/Config.Txt"));
        Assert.StartsWith("ALC,2\nWSC,1\n", File.ReadAllText(Game.Root + "/Txt/SetUp.Txt"));
        // The copy is deleted so that the File.Exists check below shows whether a save under Linux
        // writes it again.
        File.Delete(Game.Root + "/Txt/Config.Txt");
        // The setup text is captured so the later overwrite attempt can be shown to leave the file
        // unchanged.
        string setup = File.ReadAllText(Game.Root + "/Txt/C2Setup.txt");
        // Switching the reported platform away from a Windows player is what turns saving off.
        Application.platform = RuntimePlatform.LinuxPlayer;
        Game.Do("click SaveADVFile", "click OverWSUpFile");
        Assert.False(File.Exists(Game.Root + "/Txt/Config.Txt"));
        Assert.Equal(setup, File.ReadAllText(Game.Root + "/Txt/C2Setup.txt"));
        Assert.Equal("Windowsモードの時だけ、ファイルのセーブは可能になっています。", SaveFile.LoadFDat);
    }

    [Fact]
    public void BundleAssetsAreTakenFromASlot()
    {
        // Each empty entry's name gives an asset name and its extension, and names with a slash
        // hold sub-sprites of one sheet, as the sheet lookups below show.
        Directory.CreateDirectory(Game.Root + "/StreamingAssets");
        using (ZipArchive zip = ZipFile.Open(Game.Root + "/StreamingAssets/ui.ab", ZipArchiveMode.Create))
        {
            foreach (string entry in new[] { "icon.png", "sheet.png/a", "sheet.png/b", "photo.jpg", "title.otf", "note.txt", "bell.ogg", "bell.mp4", "bell.wav", "bell.mp3" })
            {
                zip.CreateEntry(entry);
            }
        }
        AssetBundleManager manager = new AssetBundleManager();
        manager.SetStreamAseetURL("ui.ab");
        // CHKAssetFile reports true here because the file exists; the missing-file test gets
        // false.
        Assert.True(manager.CHKAssetFile());
        manager.StartCoroutine(manager.LoadAssetBundleFile());
        // MAssetSet(3) puts the loaded bundle in slot 3 of the static MemAsset array, and every
        // lookup below names that slot.
        manager.MAssetSet(3);
        Assert.Equal("icon.png", manager.GetSpriteFromAssetBundle("icon", 3).name);
        Assert.Equal("b", manager.GetMultipleSpriteFromAssetBundle("sheet", "b", 3).name);
        // A sub-sprite name absent from the sheet gives null.
        Assert.Null(manager.GetMultipleSpriteFromAssetBundle("sheet", "c", 3));
        Assert.Equal("photo.jpg", manager.GetJPGSpriteFromAssetBundle("photo", 3).name);
        Assert.Equal("title.otf", manager.GetFontFromAssetBundle("title", 3).name);
        Assert.Equal("note.txt", manager.GetTextFromAssetBundle("note", 3).name);
        // The last argument picks the audio format: 0 gives mp3, 1 ogg, 2 mp4 and 3 wav, as the
        // four bell lookups show.
        Assert.Equal("bell.mp3", manager.GetAudioFromAssetBundle("bell", 3, 0).name);
        Assert.Equal("bell.ogg", manager.GetAudioFromAssetBundle("bell", 3, 1).name);
        Assert.Equal("bell.mp4", manager.GetAudioFromAssetBundle("bell", 3, 2).name);
        Assert.Equal("bell.wav", manager.GetAudioFromAssetBundle("bell", 3, 3).name);
        Assert.Null(manager.GetSpriteFromAssetBundle("missing", 3));
    }

    // A missing bundle file gives no bundle, and an empty slot gives null.
    [Fact]
    public void MissingBundleLeavesTheSlotEmpty()
    {
        AssetBundleManager manager = new AssetBundleManager();
        manager.SetStreamAseetURL("none.ab");
        Assert.False(manager.CHKAssetFile());
        // With no file, the coroutine loads nothing, so MAssetSet(4) leaves null in slot 4.
        manager.StartCoroutine(manager.LoadAssetBundleCoroutine());
        manager.MAssetSet(4);
        Assert.Null(AssetBundleManager.MemAsset[4]);
        Assert.Null(manager.GetTextFromAssetBundle("note", 4));
    }

    [Fact]
    public void DigitValidatorTakesDigitsOnly()
    {
        TMP_DigitValidator validator = new TMP_DigitValidator();
        string text = "12";
        int pos = 2;
        // A non-digit is rejected as '\0' and leaves text and pos as they were, so the next digit
        // still goes in at position 2.
        Assert.Equal('\0', validator.Validate(ref text, ref pos, 'a'));
        // An accepted digit is returned, appended at pos, and pos moves on by one: "12" at 2
        // becomes "123" at 3.
        Assert.Equal('3', validator.Validate(ref text, ref pos, '3'));
        Assert.Equal("123", text);
        Assert.Equal(3, pos);
    }

    [Fact]
    public void PhoneNumberIsFormattedAsTyped()
    {
        TMP_PhoneNumberValidator validator = new TMP_PhoneNumberValidator();
        string text = "";
        int pos = 0;
        // The output punctuation follows the formatted pattern, not where the hyphen was typed,
        // and pos ends at the result's length, 14.
        foreach (char ch in "555-1234567")
        {
            validator.Validate(ref text, ref pos, ch);
        }
        Assert.Equal("(555) 123-4567", text);
        Assert.Equal(14, pos);
    }

    [Fact]
    public void DropdownSampleShowsBothValuesOrTheError()
    {
        // Each scene entry pairs an object name with the component types on it; here one Canvas
        // carries DropdownSample.
        SceneManager.scenes["DropdownSample"] = new[] { ("Canvas", new[] { typeof(DropdownSample) }) };
        SceneManager.LoadScene("DropdownSample");
        Game.Do("set dropdownWithoutPlaceholder 2", "set dropdownWithPlaceholder 1", "click OnButtonClick");
        Assert.Equal("Selected values:\n2 - 1", Game.Get<TextMeshProUGUI>("text").text);
        // A value of -1 on the placeholder dropdown counts as no selection and gives the error
        // text.
        Game.Do("set dropdownWithPlaceholder -1", "click OnButtonClick");
        Assert.Equal("Error: Please make a selection", Game.Get<TextMeshProUGUI>("text").text);
    }
}

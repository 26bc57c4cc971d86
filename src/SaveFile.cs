/*
 * Writes text held by two components on the "Canvas" object into UTF-8 files in a Txt folder
 * beside the application's data folder. Start must run first because it caches those components.
 * Each public save method logs a path under FileReadW.BASEURL, checks whether that file exists,
 * copies a component's SAVEALL text and writes it only in the Windows editor or Windows player.
 * The static LoadFDat is shared: it briefly holds the text being saved, then ends as a Japanese
 * status message saying either that the write finished or that saving works only on Windows.
 */
using UnityEngine;
using System.IO;
using System.Text;

public class SaveFile : MonoBehaviour
{
    /// <summary>
    /// The two config names are written from SavePrefsC's SAVEALL text, and the two setup names
    /// from SavePrefs's SAVEALL text.
    /// </summary>
    public static string FTextName = "Config.Txt";
    public static string OverWName = "C2SConfig.txt";
    public static string FSUName = "SetUp.Txt";
    public static string OverWSUName = "C2Setup.txt";
    SavePrefs SGP;
    SavePrefsC SCP;
    /// <summary>
    /// Sample content, replaced by the component's text on every save call.
    /// </summary>
    string myText = "[{\"NUM\":\"1\",\"TEXT\":\"HELLO\"},{\"NUM\":\"2\",\"TEXT\":\"BONJOUR\"},]";
    string UTAS;
    string Urlbs;
    /// <summary>
    /// Static, so other classes can read the latest status message without holding this instance.
    /// </summary>
    public static string LoadFDat;
    GameObject SButton;

    /// <summary>
    /// If no "Canvas" object exists, Find returns null and the GetComponent calls throw. If a
    /// component is absent, SGP or SCP stays null, and the matching save methods throw when they
    /// read SAVEALL.
    /// </summary>
    void Start()
    {
        SButton = GameObject.Find("Canvas");
        SGP = SButton.GetComponent<SavePrefs>();
        SCP = SButton.GetComponent<SavePrefsC>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// File.WriteAllText creates or fully overwrites the file, and with Encoding.UTF8 it writes a
    /// byte order mark. It does not create the Txt folder, so it throws if that folder is missing.
    /// </summary>
    public void SaveToFText(string text){
        string path = GetPath(); // 文字列が返ってくるメソッドなので受けとる
        File.WriteAllText(path + FTextName, text, Encoding.UTF8);
    }

    public void SaveSUText(string text){
        string path = GetPath(); // 文字列が返ってくるメソッドなので受けとる
        File.WriteAllText(path + FSUName, text, Encoding.UTF8);
    }

    public void OverWFText(string text){
        string path = GetPath(); // 文字列が返ってくるメソッドなので受けとる
        File.WriteAllText(path + OverWName, text, Encoding.UTF8);
    }

    public void OverWSUText(string text){
        string path = GetPath(); // 文字列が返ってくるメソッドなので受けとる
        File.WriteAllText(path + OverWSUName, text, Encoding.UTF8);
    }

    /// <summary>
    /// Goes one level up from dataPath. A player whose dataPath is C:/Game/Game_Data writes to
    /// C:/Game/Txt/, and in the editor, where dataPath is the Assets folder, Txt sits beside
    /// Assets.
    /// </summary>
    string GetPath(){
        return Application.dataPath + "/../Txt/";
    }

    public void SaveADVFile()
    {
        // The checked path is built from FileReadW.BASEURL, while the write goes to GetPath().
        // Both branches of the check run the same steps.
        this.Urlbs = FileReadW.BASEURL +"/Txt/"+FTextName;
        Debug.Log(Urlbs);
        if(File.Exists(Urlbs))
        {
            // LoadFDat is overwritten right after the write, so callers that read it afterwards
            // see the status message, not the saved text.
            LoadFDat = SCP.SAVEALL;
            myText = LoadFDat;
            if(Application.platform == RuntimePlatform.WindowsEditor){
                SaveToFText(myText);
                LoadFDat="書き込みました";
            }
            else if(Application.platform == RuntimePlatform.WindowsPlayer){
                SaveToFText(myText);
                LoadFDat="書き込みました";
            }
            else{
                // On any other platform nothing is written, and myText still holds the SAVEALL
                // text.
                LoadFDat="Windowsモードの時だけ、ファイルのセーブは可能になっています。";
            }
        }
        else{
            LoadFDat = SCP.SAVEALL;
            myText = LoadFDat;
            if(Application.platform == RuntimePlatform.WindowsEditor){
                SaveToFText(myText);
                LoadFDat="書き込みました";
            }
            else if(Application.platform == RuntimePlatform.WindowsPlayer){
                SaveToFText(myText);
                LoadFDat="書き込みました";
            }
            else{
                LoadFDat="Windowsモードの時だけ、ファイルのセーブは可能になっています。";
            }
        }
    }

    public void OverWAFile()
    {
        // Same flow as SaveADVFile, reading SCP and writing to OverWName through OverWFText.
        this.Urlbs = FileReadW.BASEURL +"/Txt/"+OverWName;
        Debug.Log(Urlbs);
        if(File.Exists(Urlbs))
        {
            LoadFDat = SCP.SAVEALL;
             myText = LoadFDat;
            if(Application.platform == RuntimePlatform.WindowsEditor){
                OverWFText(myText);
                LoadFDat="書き込みました";
            }
            else if(Application.platform == RuntimePlatform.WindowsPlayer){
                OverWFText(myText);
                LoadFDat="書き込みました";
            }
            else{
                LoadFDat="Windowsモードの時だけ、ファイルのセーブは可能になっています。";
            }
        }
        else{
            LoadFDat = SCP.SAVEALL;
            myText = LoadFDat;
            if(Application.platform == RuntimePlatform.WindowsEditor){
                OverWFText(myText);
                LoadFDat="書き込みました";
            }
            else if(Application.platform == RuntimePlatform.WindowsPlayer){
                OverWFText(myText);
                LoadFDat="書き込みました";
            }
            else{
                LoadFDat="Windowsモードの時だけ、ファイルのセーブは可能になっています。";
            }
        }
    }

    public void SaveSUpFile()
    {
        // Same flow, but reads SGP and writes to FSUName through SaveSUText.
        this.Urlbs = FileReadW.BASEURL +"/Txt/"+FSUName;
        Debug.Log(Urlbs);
        if(File.Exists(Urlbs))
        {
            LoadFDat = SGP.SAVEALL;
            myText = LoadFDat;
            if(Application.platform == RuntimePlatform.WindowsEditor){
                SaveSUText(myText);
                LoadFDat="書き込みました";
            }
            else if(Application.platform == RuntimePlatform.WindowsPlayer){
                SaveSUText(myText);
                LoadFDat="書き込みました";
            }
            else{
                LoadFDat="Windowsモードの時だけ、ファイルのセーブは可能になっています。";
            }
        }
        else{
            LoadFDat = SGP.SAVEALL;
            myText = LoadFDat;
            if(Application.platform == RuntimePlatform.WindowsEditor){
                SaveSUText(myText);
                LoadFDat="書き込みました";
            }
            else if(Application.platform == RuntimePlatform.WindowsPlayer){
                SaveSUText(myText);
                LoadFDat="書き込みました";
            }
            else{
                LoadFDat="Windowsモードの時だけ、ファイルのセーブは可能になっています。";
            }
        }
    }

    public void OverWSUpFile()
    {
        // Same flow with SGP's text, written to OverWSUName through OverWSUText.
        this.Urlbs = FileReadW.BASEURL +"/Txt/"+OverWSUName;
        Debug.Log(Urlbs);
        if(File.Exists(Urlbs))
        {
            LoadFDat = SGP.SAVEALL;
             myText = LoadFDat;
            if(Application.platform == RuntimePlatform.WindowsEditor){
                OverWSUText(myText);
                LoadFDat="書き込みました";
            }
            else if(Application.platform == RuntimePlatform.WindowsPlayer){
                OverWSUText(myText);
                LoadFDat="書き込みました";
            }
            else{
                LoadFDat="Windowsモードの時だけ、ファイルのセーブは可能になっています。";
            }
        }
        else{
            LoadFDat = SGP.SAVEALL;
            myText = LoadFDat;
            if(Application.platform == RuntimePlatform.WindowsEditor){
                OverWSUText(myText);
                LoadFDat="書き込みました";
            }
            else if(Application.platform == RuntimePlatform.WindowsPlayer){
                OverWSUText(myText);
                LoadFDat="書き込みました";
            }
            else{
                LoadFDat="Windowsモードの時だけ、ファイルのセーブは可能になっています。";
            }
        }
    }

}

/*
 * Builds the setup settings as text in the key,value line format that FileReadW.SetUpDev reads,
 * and shows it in TALL; nothing here writes it to disk.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Runtime.CompilerServices;

public class SavePrefs : MonoBehaviour
{
 public Text TALL;
    public string SAVEALL;

    void Start()
    {
    ALLCONFP();

        TALL.text = SAVEALL;
    }
    void Update()
    {
    }

/// <summary>
/// Lines are joined with \n to match the reader's split. A null field adds an empty line, which the
/// reader skips as shorter than three characters, and the closing /// line matches no key.
/// </summary>
void ALLCONFP()
{
    SAVEALL = "";

    //Common
    SAVEALL+= "ALC," + OutPutText.ALMMP3 + "\n"; //アラーム音声実行
    SAVEALL+= "WSC," +OutPutText.WEATHER+ "\n"; //予定音声実行
    SAVEALL+= "Vol," +OutPutText.Volume+ "\n"; //音声の音量

    SAVEALL+= "DTM," + OutPutText.DaySet[1] + "," + OutPutText.DaySet[2] + "," + OutPutText.DaySet[3] + "," + OutPutText.DaySet[4] + "\n"; //初期データ取得
    SAVEALL+= "BCS," + OutPutText.VoiceBase + "\n"; //音声基本保存場所
    SAVEALL+= "BMP,"  + OutPutText.OMP3Buff + "," + OutPutText.ALMP3Buff + "\n";
    SAVEALL+= "BVV,"  + OutPutText.VVoxBuff + "\n";

    // These fields already hold their key prefix, so they are written as they are.
    SAVEALL+= OutPutText.OpenAIPass + "\n";
    SAVEALL+= OutPutText.WiFiSet[1] + "\n";
    SAVEALL+= OutPutText.WiFiSet[2] + "\n";
    SAVEALL+= OutPutText.WiFiSet[3] + "\n";
    SAVEALL+= OutPutText.WiFiSet[4] + "\n";
    SAVEALL+= "CTY," + OutPutText.WetCity[1] + "," + OutPutText.WetCity[2] + "," + OutPutText.WetCity[3] + "\n";
    SAVEALL+= OutPutText.WetherPass + "\n";
    SAVEALL+= OutPutText.VoiceVoxPass + "\n";

    SAVEALL+= "///コンフィグでは各種テキストデータ、セットアップで基本設定等を弄れます。" + "\n";
}

public void NxButton()
    {        
        SavePrefsC.PAGED = 1;
        SceneManager.LoadScene ("SaveText2");//dev
    }

    public void BkButton()
    {        
        SceneManager.LoadScene ("Main");//dev
    }

}

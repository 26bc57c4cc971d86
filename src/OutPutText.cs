/*
 * Holds the settings read by FileReadW as static fields, so the values outlive scene loads and are
 * shared by every menu scene that reads or edits them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class OutPutText : MonoBehaviour
{
//ファイル取得
public static int ALMMP3; //0か1でアラーム起動状態が変動
public static int WEATHER; //0か1で予定起動状態が変動 WSC,1
public static string ALM1;
public static string ALM2;
public static string ALM3;
public static string ALM4;
public static string ALM5;
/// <summary>
/// Arrays other than TimeExit are filled from index 1 and slot 0 is left unused; for example, TM1
/// to TM5 go to StartMes[1] to StartMes[5].
/// </summary>
public static string[] StartMes = new string[6];
public static string[] ScheduleMes = new string[5];
/// <summary>
/// Indexed directly by the number on a DAY line, 0 to 23.
/// </summary>
public static string[] TimeExit = new string[24];
public static string TMEM;
public static string BTLM;
public static string STSM;
public static string STLM;
public static string TK1M;
public static string TK2M;
public static string WEEKM;
public static string[] WiFiSet = new string[5];
public static string[] WetCity = new string[4];
public static string WetherPass;
public static string VoiceVoxPass;
public static string[] OAiRole = new string[4];
/// <summary>
/// Kept as the whole APS line, key included.
/// </summary>
public static string OpenAIPass;
public static int VoiceBase;
public static int Volume;
public static int[] RALT = new int[3];
public static int[] DaySet = new int[5];
public static int OMP3Buff;
public static int ALMP3Buff;
public static int VVoxBuff;
public static string MSADat;
public static string MSBDat;
public static string MSCDat;
public static string MSDDat;
public static string MSEDat;
public static string WSADat;
public static string WSBDat;
public static string WSCDat;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}

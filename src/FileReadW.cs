/*
 * Reads two comma-separated text files from a Txt folder beside the application's data folder and
 * copies their values into static fields of OutPutText. READSideM loads C2SConfig.txt and hands it
 * to CONFDEV, and READSetupM loads C2Setup.txt and hands it to SetUpDev. Both readers share the
 * static CONFDT buffer and the count s. Each reader stores each line in the CONFDT slot with the
 * same index as the file line, then sets s so the matching parser scans the first s slots. A
 * line's first field is its key, matched by exact string comparison.
 */
using UnityEngine;
using System.IO;
using System;
using System.Linq;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FileReadW : MonoBehaviour
{
/// <summary>
/// Parent folder of Application.dataPath, set again on every read.
/// </summary>
public static string BASEURL;
private string Advdt;
/// <summary>
/// Raw lines from Split; the array is replaced on each read, so its starting size of 300 plays no
/// part.
/// </summary>
private static string[] CONFLDT = new string[300];
/// <summary>
/// Holds at most 100 lines; a file with more than 100 lines throws IndexOutOfRange in the copy
/// loop.
/// </summary>
private static string[] CONFDT = new string[100];
/// <summary>
/// Fields of the line being parsed; every Split replaces it, so its starting length has no effect.
/// </summary>
private static string[] DEVD = new string[10];
private string Urlbs;
/// <summary>
/// WFS is the line count of the last file read, and s is copied from it as the bound of the parse
/// loops.
/// </summary>
private int i, s, KI, WFS;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

/// <summary>
/// Reads C2SConfig.txt into CONFDT, then parses it with CONFDEV; LoadFiles calls it before
/// READSetupM.
/// </summary>
public void READSideM()
    {
        string ApPath = Application.dataPath; //現在のパスの取得
        string Path1 = "/"; //現在のパスを切るために使用する
        // LastIndexOf finds the last slash, so Substring drops the final folder name: /A/B_Data
        // becomes /A.
        int ai = ApPath.LastIndexOf(Path1); //パスの切る場所を取得
        BASEURL = ApPath.Substring( 0 , ai ); //BASEURLに切ったパスを格納
        Urlbs = BASEURL + "/Txt/C2SConfig.txt"; //続きのパスを代入

        if(File.Exists(Urlbs) == true) //FWFパスが存在するかチェック
            {
            Advdt = System.IO.File.ReadAllText(Urlbs);
            Debug.Log(Advdt); //デバッグ
            // Counts lines, so a last line with no trailing newline is copied and parsed too.
            WFS = Advdt.Where(c => c == '\n').Count() + 1;
            // Splits on '\n' alone, so a line ending in \r\n keeps its \r at the end of its last
            // field and in the stored whole line.
            CONFLDT = Advdt.Split('\n');
            Debug.Log(CONFLDT[1] + "/" + WFS);

            for (i = 0; i < WFS; i++)
                {
                // Skips blank and very short lines; their slot is not written, and the remaining
                // lines keep their file index.
                if(CONFLDT[i].Length >= 3)
                    {
                    CONFDT[i] = CONFLDT[i];
                    }
                }
            }
        // If the file was missing, WFS keeps its value from the last read and the parser still
        // runs over what CONFDT holds.
        s = WFS;
        Debug.Log(CONFDT[40]+ "/" + s);
        CONFDEV();
    }

    /// <summary>
    /// Empties the CONFDT buffer that READSideM filled, so no line of the earlier file is parsed
    /// here.
    /// </summary>
    public void READSetupM()
    {
        string ApPath = Application.dataPath; //現在のパスの取得
        string Path1 = "/"; //現在のパスを切るために使用する
        int ai = ApPath.LastIndexOf(Path1); //パスの切る場所を取得
        BASEURL = ApPath.Substring( 0 , ai ); //BASEURLに切ったパスを格納
        Urlbs = BASEURL + "/Txt/C2Setup.txt"; //続きのパスを代入
        CONFDT = new string[100];

        if(File.Exists(Urlbs) == true) //FWFパスが存在するかチェック
            {
            Advdt = System.IO.File.ReadAllText(Urlbs);
            WFS = Advdt.Where(c => c == '\n').Count() + 1;
            CONFLDT = Advdt.Split('\n');
            Debug.Log(CONFLDT[1] + "/" + WFS);

            for (i = 0; i < WFS; i++)
                {
                if(CONFLDT[i].Length >= 3)
                    {
                    CONFDT[i] = CONFLDT[i];
                    }
                }
            }
        s = WFS;
        Debug.Log(CONFDT[40]+ "/" + s);
        // SetUpDev shares only the WSC key with CONFDEV, and here WSC sets OutPutText.WEATHER
        // rather than WSCDat; clearing the buffer first keeps the two meanings apart.
        SetUpDev();
    }

/// <summary>
/// Maps each stored line of C2SConfig.txt to an OutPutText field by its first field. Most keys
/// store the whole line, key included, so edit screens can split it again and save it unchanged;
/// only RAL and DAY read numbers. Every if is tested for each line, unknown keys are ignored, and a
/// later line with the same key overwrites an earlier one.
/// </summary>
public void CONFDEV()
{
   
    for (i = 0; i <= s-1; i++)
        {
        if(CONFDT[i] == null)
        {
            continue;
        }
        DEVD = CONFDT[i].Split(',');
        
        if(DEVD[0] == "RAL") //0か1で選択状態が変動 RAL,0,0
        {
            // Example: RAL,1,0 sets RALT[1] to 1 and RALT[2] to 0; int.Parse throws if either
            // field is missing or not a number.
            OutPutText.RALT[1] = int.Parse(DEVD[1]);
            OutPutText.RALT[2] = int.Parse(DEVD[2]);
        }


        if(DEVD[0] == "ROA") //申し送り時のAIロール
        {
            OutPutText.OAiRole[1] = CONFDT[i];

        }
        if(DEVD[0] == "ROB") //申し送り時のAIロール
        {
            OutPutText.OAiRole[2] = CONFDT[i];
        }
        if(DEVD[0] == "ROC") //申し送り時のAIロール
        {
            OutPutText.OAiRole[3] = CONFDT[i];
        }
        if(DEVD[0] == "AL1") //アラーム用#1
        {
            OutPutText.ALM1 = CONFDT[i];
        }
        if(DEVD[0] == "AL2") //アラーム用#2
        {
            OutPutText.ALM2 = CONFDT[i];
        }
        if(DEVD[0] == "AL3") //アラーム用#3
        {
            OutPutText.ALM3 = CONFDT[i];
        }
        if(DEVD[0] == "AL4") //アラーム用#4
        {
            OutPutText.ALM4 = CONFDT[i];
        }
        if(DEVD[0] == "AL5") //アラーム用#5
        {
            OutPutText.ALM5 = CONFDT[i];
        }
        if(DEVD[0] == "STM") //STime
        {
            OutPutText.STSM = CONFDT[i];
        }
        if(DEVD[0] == "STL") //STime
        {
            OutPutText.STLM = CONFDT[i];
        }
        if(DEVD[0] == "BTL") //Battery
        {
            OutPutText.BTLM = CONFDT[i];
        }
        if(DEVD[0] == "TMS")
        {
            OutPutText.TMEM = CONFDT[i];
        }
        if(DEVD[0] == "TM1") //起動時の挨拶1
        {
            OutPutText.StartMes[1] = CONFDT[i];
        }
        if(DEVD[0] == "TM2")
        {
            OutPutText.StartMes[2] = CONFDT[i];
        }
        if(DEVD[0] == "TM3")
        {
            OutPutText.StartMes[3] = CONFDT[i];
        }
        if(DEVD[0] == "TM4")
        {
            OutPutText.StartMes[4] = CONFDT[i];
        }
        if(DEVD[0] == "TM5")
        {
            OutPutText.StartMes[5] = CONFDT[i];
        }
        if(DEVD[0] == "DAY") //終了時の挨拶#4.11 (DAY,4,.. Day4
        {
            // DEVD[1] picks the slot, so DAY,4,... lands in TimeExit[4]; the array has 24 slots,
            // so the number must be 0 to 23.
            OutPutText.TimeExit[int.Parse(DEVD[1])] = CONFDT[i];
        }

        if(DEVD[0] == "TK1") //メッセージA
        {
            OutPutText.TK1M = CONFDT[i];
        }
        if(DEVD[0] == "TK2") //メッセージB
        {
            OutPutText.TK2M = CONFDT[i];
        }
        if(DEVD[0] == "DS1") //デイサービス起動
        {
            OutPutText.ScheduleMes[1] = CONFDT[i];
        }
        if(DEVD[0] == "DS2") //デイサービス終了
        {
            OutPutText.ScheduleMes[2] = CONFDT[i];
        }
        if(DEVD[0] == "DS3") //デイサービス予定
        {
            OutPutText.ScheduleMes[3] = CONFDT[i];
        }
        if(DEVD[0] == "MSA") //申し送り内容 MSA,***
        {
            OutPutText.MSADat = CONFDT[i];
        }
        if(DEVD[0] == "MSB") //申し送り内容
        {
            OutPutText.MSBDat = CONFDT[i];
        }
        if(DEVD[0] == "MSC") //申し送り内容
        {
            OutPutText.MSCDat = CONFDT[i];
        }
        if(DEVD[0] == "MSD") //申し送り内容
        {
            OutPutText.MSDDat = CONFDT[i];
        }
        if(DEVD[0] == "MSE") //申し送り内容E
        {
            OutPutText.MSEDat = CONFDT[i];
        }

        if(DEVD[0] == "WSA") //予定申し送り #""分岐で発話①
        {
            OutPutText.WSADat = CONFDT[i];
        }
        if(DEVD[0] == "WSB") //予定申し送り #""分岐で発話②
        {
            OutPutText.WSBDat = CONFDT[i];
        }
        if(DEVD[0] == "WSC") //予定申し送り #""分岐で発話③
        {
            OutPutText.WSCDat = CONFDT[i];
        }
        if(DEVD[0] == "WS1") //予定申し送り #""分岐文字
        {
            OutPutText.WEEKM = CONFDT[i];
        }

        } //i
} //CONFDEV

/// <summary>
/// Maps each stored line of C2Setup.txt to OutPutText. Numeric keys are parsed into ints; APS, WFI,
/// WFP, WDI, WDP, OWS and VVP keep the whole line; CTY keeps its three fields without the key.
/// SavePrefs writes these keys back in the same shapes.
/// </summary>
public void SetUpDev()
{
   
    for (i = 0; i <= s-1; i++)
        {
        if(CONFDT[i] == null)
        {
            continue;
        }
        DEVD = CONFDT[i].Split(',');
        
          if(DEVD[0] == "ALC") //アラーム処理
            {
            OutPutText.ALMMP3 = int.Parse(DEVD[1]);
            }
          if(DEVD[0] == "WSC") //予定読み上げ処理
            {
            OutPutText.WEATHER = int.Parse(DEVD[1]);
            }
          if(DEVD[0] == "Vol") //システムボリューム
            {
            OutPutText.Volume = int.Parse(DEVD[1]);
            }
          if(DEVD[0] == "DTM") //システム日付
            {
            // DTM,a,b,c,d fills DaySet[1] to DaySet[4]; slot 0 is not used.
            OutPutText.DaySet[1] = int.Parse(DEVD[1]);
            OutPutText.DaySet[2] = int.Parse(DEVD[2]);
            OutPutText.DaySet[3] = int.Parse(DEVD[3]);
            OutPutText.DaySet[4] = int.Parse(DEVD[4]);
            }
          if(DEVD[0] == "BCS") //音声登録先
            {
            OutPutText.VoiceBase = int.Parse(DEVD[1]);
            }
          if(DEVD[0] == "BMP") //システム音声先
            {
            // BMP carries two numbers: the second field goes to OMP3Buff and the third to
            // ALMP3Buff.
            OutPutText.OMP3Buff = int.Parse(DEVD[1]);
            OutPutText.ALMP3Buff = int.Parse(DEVD[2]);
            }
          if(DEVD[0] == "BVV") //システム音声先
            {
            OutPutText.VVoxBuff = int.Parse(DEVD[1]);
            }
          if(DEVD[0] == "APS")
            {
  			OutPutText.OpenAIPass = CONFDT[i];
            }
          if(DEVD[0] == "WFI")
            {
  		    OutPutText.WiFiSet[1] = CONFDT[i];
            }
          if(DEVD[0] == "WFP")
            {
  		    OutPutText.WiFiSet[2] = CONFDT[i];
            }
          if(DEVD[0] == "WDI")
            {
  		    OutPutText.WiFiSet[3] = CONFDT[i];
            }
          if(DEVD[0] == "WDP")
            {
  		    OutPutText.WiFiSet[4] = CONFDT[i];
            }
          if(DEVD[0] == "CTY")
            {
            // Only the fields are kept, so SavePrefs adds the CTY key back when it rebuilds this
            // line.
            OutPutText.WetCity[1] = DEVD[1];
            OutPutText.WetCity[2] = DEVD[2];
            OutPutText.WetCity[3] = DEVD[3];
            }
          if(DEVD[0] == "OWS")
            {
  		    OutPutText.WetherPass = CONFDT[i];
            }
          if(DEVD[0] == "VVP")
            {
  		    OutPutText.VoiceVoxPass = CONFDT[i];
            }

        } //i
} //SetUpDev

}

/*
 * Serializes the shared OutPutText fields into one newline-separated string and shows it page by
 * page in a Text element. Start first builds the full string into SAVEALL, then builds the text
 * for the current PAGED page and displays it. PAGED is static, so a page chosen before a scene
 * load, for example by SocketIPS.DWRITE2 or SendFile, is still in effect when this component
 * starts. PAGEPlus and PAGEMINE cycle PAGED through 1 to 5 and redraw. SendFile reads SAVEALL from
 * this component to send it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SavePrefsC : MonoBehaviour
{
    /// <summary>
    /// Target Text element; Start, PAGEPlus and PAGEMINE overwrite it with TxtEX.
    /// </summary>
    public Text TALL;
    /// <summary>
    /// Full export built by ALLDATP: 57 lines, each ending in a newline. It is filled only once
    /// Start has run.
    /// </summary>
    public string SAVEALL;
    public string TxtEX;
    /// <summary>
    /// Current page, valid from 1 to 5. As a static int it starts at 0, for which TextEXD yields an
    /// empty page, and it keeps its value across scene loads.
    /// </summary>
    public static int PAGED;
    // Start is called before the first frame update
    void Start()
    {
        ALLDATP();
        TextEXD();
        TALL.text = TxtEX;

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Each page lists a slice of the same fields ALLDATP writes, in the same order.
    /// </summary>
    void TextEXD()
    {

        // Cleared first, so a PAGED value outside 1 to 5 gives an empty page instead of leaving
        // the previous one.
        TxtEX = "";
        if(PAGED == 1)
        {
            // Page 1 is the first 13 lines. The RAL line joins RALT[1] and RALT[2] with commas, so
            // values A and B give RAL,A,B. Index 0 of RALT, OAiRole, StartMes and ScheduleMes is
            // never read.
            TxtEX = TxtEX + "RAL,"+OutPutText.RALT[1]+","+OutPutText.RALT[2]+"\n";
            TxtEX = TxtEX + OutPutText.OAiRole[1]+"\n";
            TxtEX = TxtEX + OutPutText.OAiRole[2]+"\n";
            TxtEX = TxtEX + OutPutText.OAiRole[3]+"\n";
            TxtEX = TxtEX + OutPutText.ALM1+"\n";
            TxtEX = TxtEX + OutPutText.ALM2+"\n";
            TxtEX = TxtEX + OutPutText.ALM3+"\n";
            TxtEX = TxtEX + OutPutText.ALM4+"\n";
            TxtEX = TxtEX + OutPutText.ALM5+"\n";
            TxtEX = TxtEX + OutPutText.STSM+"\n";
            TxtEX = TxtEX + OutPutText.STLM+"\n";
            TxtEX = TxtEX + OutPutText.BTLM+"\n";
            TxtEX = TxtEX + OutPutText.TMEM+"\n";
        }

        if (PAGED == 2)
        {
            // Page 2 holds the five StartMes entries, indexes 1 to 5.
            TxtEX = TxtEX + OutPutText.StartMes[1]+"\n";
            TxtEX = TxtEX + OutPutText.StartMes[2]+"\n";
            TxtEX = TxtEX + OutPutText.StartMes[3]+"\n";
            TxtEX = TxtEX + OutPutText.StartMes[4]+"\n";
            TxtEX = TxtEX + OutPutText.StartMes[5]+"\n";

        }

        if (PAGED == 3)
        {
            // TimeExit is read from index 0 and split across two pages: 0 to 12 here (13 lines)
            // and 13 to 23 on page 4 (11 lines), so the array needs at least 24 entries.
            TxtEX = TxtEX + OutPutText.TimeExit[0]+"\n";
            TxtEX = TxtEX + OutPutText.TimeExit[1]+"\n";
            TxtEX = TxtEX + OutPutText.TimeExit[2]+"\n";
            TxtEX = TxtEX + OutPutText.TimeExit[3]+"\n";
            TxtEX = TxtEX + OutPutText.TimeExit[4]+"\n";
            TxtEX = TxtEX + OutPutText.TimeExit[5]+"\n";
            TxtEX = TxtEX + OutPutText.TimeExit[6]+"\n";
            TxtEX = TxtEX + OutPutText.TimeExit[7]+"\n";
            TxtEX = TxtEX + OutPutText.TimeExit[8]+"\n";
            TxtEX = TxtEX + OutPutText.TimeExit[9]+"\n";
            TxtEX = TxtEX + OutPutText.TimeExit[10]+"\n";
            TxtEX = TxtEX + OutPutText.TimeExit[11]+"\n";
            TxtEX = TxtEX + OutPutText.TimeExit[12]+"\n";

        }
        if (PAGED == 4)
        {
            TxtEX = TxtEX + OutPutText.TimeExit[13] + "\n";
            TxtEX = TxtEX + OutPutText.TimeExit[14] + "\n";
            TxtEX = TxtEX + OutPutText.TimeExit[15] + "\n";
            TxtEX = TxtEX + OutPutText.TimeExit[16] + "\n";
            TxtEX = TxtEX + OutPutText.TimeExit[17] + "\n";
            TxtEX = TxtEX + OutPutText.TimeExit[18] + "\n";
            TxtEX = TxtEX + OutPutText.TimeExit[19] + "\n";
            TxtEX = TxtEX + OutPutText.TimeExit[20] + "\n";
            TxtEX = TxtEX + OutPutText.TimeExit[21] + "\n";
            TxtEX = TxtEX + OutPutText.TimeExit[22] + "\n";
            TxtEX = TxtEX + OutPutText.TimeExit[23] + "\n";

        }
        if (PAGED == 5)
        {
            // Page 5 holds the remaining 14 fields plus the fixed note line that also ends
            // SAVEALL, 15 lines in all.
            TxtEX = TxtEX + OutPutText.TK1M + "\n";
            TxtEX = TxtEX + OutPutText.TK2M + "\n";
            TxtEX = TxtEX + OutPutText.ScheduleMes[1] + "\n";
            TxtEX = TxtEX + OutPutText.ScheduleMes[2] + "\n";
            TxtEX = TxtEX + OutPutText.ScheduleMes[3] + "\n";
            TxtEX = TxtEX + OutPutText.MSADat + "\n";
            TxtEX = TxtEX + OutPutText.MSBDat + "\n";
            TxtEX = TxtEX + OutPutText.MSCDat + "\n";
            TxtEX = TxtEX + OutPutText.MSDDat + "\n";
            TxtEX = TxtEX + OutPutText.MSEDat + "\n";
            TxtEX = TxtEX + OutPutText.WSADat + "\n";
            TxtEX = TxtEX + OutPutText.WSBDat + "\n";
            TxtEX = TxtEX + OutPutText.WSCDat + "\n";
            TxtEX = TxtEX + OutPutText.WEEKM + "\n";
            TxtEX += "///コンフィグでは各種テキストデータ、セットアップで基本設定等を弄れます。\n";
        }

    }

    /// <summary>
    /// Concatenating pages 1 to 5 in order reproduces this string exactly. If a field is added or
    /// moved here without the same change in TextEXD, the pages no longer match what SendFile
    /// sends.
    /// </summary>
    void ALLDATP()
    {
        SAVEALL = "";
        // The RAL line is comma-joined. Every other field becomes one line of its own, so a field
        // that itself contains a newline adds extra lines.
        SAVEALL = SAVEALL + "RAL," + OutPutText.RALT[1] + "," + OutPutText.RALT[2] + "\n";
        SAVEALL = SAVEALL + OutPutText.OAiRole[1] + "\n";
        SAVEALL = SAVEALL + OutPutText.OAiRole[2] + "\n";
        SAVEALL = SAVEALL + OutPutText.OAiRole[3] + "\n";
        SAVEALL = SAVEALL + OutPutText.ALM1 + "\n";
        SAVEALL = SAVEALL + OutPutText.ALM2 + "\n";
        SAVEALL = SAVEALL + OutPutText.ALM3 + "\n";
        SAVEALL = SAVEALL + OutPutText.ALM4 + "\n";
        SAVEALL = SAVEALL + OutPutText.ALM5 + "\n";
        SAVEALL = SAVEALL + OutPutText.STSM + "\n";
        SAVEALL = SAVEALL + OutPutText.STLM + "\n";
        SAVEALL = SAVEALL + OutPutText.BTLM + "\n";
        SAVEALL = SAVEALL + OutPutText.TMEM + "\n";
        SAVEALL = SAVEALL + OutPutText.StartMes[1] + "\n";
        SAVEALL = SAVEALL + OutPutText.StartMes[2] + "\n";
        SAVEALL = SAVEALL + OutPutText.StartMes[3] + "\n";
        SAVEALL = SAVEALL + OutPutText.StartMes[4] + "\n";
        SAVEALL = SAVEALL + OutPutText.StartMes[5] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[0] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[1] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[2] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[3] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[4] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[5] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[6] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[7] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[8] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[9] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[10] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[11] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[12] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[13] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[14] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[15] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[16] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[17] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[18] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[19] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[20] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[21] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[22] + "\n";
        SAVEALL = SAVEALL + OutPutText.TimeExit[23] + "\n";
        SAVEALL = SAVEALL + OutPutText.TK1M + "\n";
        SAVEALL = SAVEALL + OutPutText.TK2M + "\n";
        SAVEALL = SAVEALL + OutPutText.ScheduleMes[1] + "\n";
        SAVEALL = SAVEALL + OutPutText.ScheduleMes[2] + "\n";
        SAVEALL = SAVEALL + OutPutText.ScheduleMes[3] + "\n";
        SAVEALL = SAVEALL + OutPutText.MSADat + "\n";
        SAVEALL = SAVEALL + OutPutText.MSBDat + "\n";
        SAVEALL = SAVEALL + OutPutText.MSCDat + "\n";
        SAVEALL = SAVEALL + OutPutText.MSDDat + "\n";
        SAVEALL = SAVEALL + OutPutText.MSEDat + "\n";
        SAVEALL = SAVEALL + OutPutText.WSADat + "\n";
        SAVEALL = SAVEALL + OutPutText.WSBDat + "\n";
        SAVEALL = SAVEALL + OutPutText.WSCDat + "\n";
        SAVEALL = SAVEALL + OutPutText.WEEKM + "\n";
        // The note line is appended last, after WEEKM, with its own trailing newline.
        SAVEALL += "///コンフィグでは各種テキストデータ、セットアップで基本設定等を弄れます。\n";
    }
    

    /// <summary>
    /// Advances the page with wraparound: 5 becomes 6 and is reset to 1. It then rebuilds TxtEX and
    /// displays it. Changing PAGED alone, as SendFile.NextPNo does, leaves the shown text unchanged
    /// until the next rebuild.
    /// </summary>
    public void PAGEPlus()
    {
        PAGED++;
        if(PAGED == 6)
        {
            PAGED = 1;
        }
        TextEXD();
        TALL.text = TxtEX;
        
    }

    /// <summary>
    /// Steps back with wraparound: 1 becomes 0 and is reset to 5. The check is for exactly 0, so it
    /// relies on PAGED already being within 1 to 5. From the initial 0 it would go to -1 and show
    /// an empty page.
    /// </summary>
    public void PAGEMINE()
    {
        PAGED--;
        if (PAGED == 0)
        {
            PAGED = 5;
        }
        TextEXD();
        TALL.text = TxtEX;

    }

    /// <summary>
    /// Loads the SaveText scene; PAGED is not reset and carries over.
    /// </summary>
    public void BkPrefs()
    {
        SceneManager.LoadScene("SaveText");

    }

    public void BkButton()
    {
        SceneManager.LoadScene("Main");

    }



}

/*
 * Edits one of five dated message records kept as comma-separated strings in OutPutText, picked by
 * the static ALNo that the alarm menu sets before it loads this scene. Start splits the picked
 * record into the four sliders, the voice index and the input field. Update relabels the sliders
 * each frame as month, day, hour and minute. BkMenu writes the edited record back and returns to
 * the alarm menu, while ExText only previews the same string in TXAA. An ALNo outside 1 to 5 loads
 * and saves nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;

public class ALDScheSet: MonoBehaviour
{
    public Dropdown dropdown;

    public InputField IFA;

    public Button BTA;
    public Button BTB;
    public Slider SLA;
    public Slider SLB;
    public Slider SLC;
    public Slider SLD;
    public Text TXA;
    public Text TXB;
    public Text TXC;
    public Text TXD;

    public Text TXAA;
    public Text SNo;

    /// <summary>
    /// Static, so it keeps the value the menu scene wrote across the scene load; Start reads it
    /// once, and BkMenu and ExText read it again when pressed.
    /// </summary>
    public static int ALNo;

    /// <summary>
    /// Shared scratch array; each Split replaces it with a new array, so its initial size of 10
    /// plays no part.
    /// </summary>
    private static string[] DEVD = new string[10];

    // Start is called before the first frame update
    void Start()
    {
        // アラームデータ、曜日アラームデータ
        if (ALNo == 1){
            // The record layout is "MSA,month,day,hour,minute,voice,message", e.g.
            // "MSA,12,25,7,30,3,Meeting". Field 0 is only a tag and is never read. The split stops
            // at the message, so a comma inside it comes back too.
            DEVD = OutPutText.MSADat.Split(',', 7);

            // int.Parse throws FormatException on a field that is not a whole number, such as
            // "7.5", so a record loads back only while it was written from whole-number slider
            // values.
            SLA.value = int.Parse(DEVD[1]);
            SLB.value = int.Parse(DEVD[2]);
            SLC.value = int.Parse(DEVD[3]);
            SLD.value = int.Parse(DEVD[4]);
            // The voice index goes to the static DropSetP.DPP rather than to dropdown here, and
            // DropSetP.Start copies it into its dropdown.
            DropSetP.DPP = int.Parse(DEVD[5]);
            IFA.text    = DEVD[6];
        }    
        // アラームデータ、曜日アラームデータ
        if (ALNo == 2){
            DEVD = OutPutText.MSBDat.Split(',', 7);

            SLA.value = int.Parse(DEVD[1]);
            SLB.value = int.Parse(DEVD[2]);
            SLC.value = int.Parse(DEVD[3]);
            SLD.value = int.Parse(DEVD[4]);
            DropSetP.DPP = int.Parse(DEVD[5]);
            IFA.text    = DEVD[6];
        }    
        // アラームデータ、曜日アラームデータ
        if (ALNo == 3){
            DEVD = OutPutText.MSCDat.Split(',', 7);

            SLA.value = int.Parse(DEVD[1]);
            SLB.value = int.Parse(DEVD[2]);
            SLC.value = int.Parse(DEVD[3]);
            SLD.value = int.Parse(DEVD[4]);
            DropSetP.DPP = int.Parse(DEVD[5]);
            IFA.text    = DEVD[6];
        }    
        // アラームデータ、曜日アラームデータ
        if (ALNo == 4){
            DEVD = OutPutText.MSDDat.Split(',', 7);

            SLA.value = int.Parse(DEVD[1]);
            SLB.value = int.Parse(DEVD[2]);
            SLC.value = int.Parse(DEVD[3]);
            SLD.value = int.Parse(DEVD[4]);
            DropSetP.DPP = int.Parse(DEVD[5]);
            IFA.text    = DEVD[6];
        }    
        // アラームデータ、曜日アラームデータ
        if (ALNo == 5){
            DEVD = OutPutText.MSEDat.Split(',', 7);

            SLA.value = int.Parse(DEVD[1]);
            SLB.value = int.Parse(DEVD[2]);
            SLC.value = int.Parse(DEVD[3]);
            SLD.value = int.Parse(DEVD[4]);
            DropSetP.DPP = int.Parse(DEVD[5]);
            IFA.text    = DEVD[6];
        }    
 
        // Runs for every ALNo, so the slot number is shown even when no record was loaded.
        SNo.text = ALNo.ToString();        
    }

    // Update is called once per frame
    void Update()
    {
        // Rebuilt every frame so the labels follow the sliders as they move; for example, SLA at
        // 12 shows "12月".
        TXA.text = SLA.value + "月";
        TXB.text = SLB.value + "日";
        TXC.text = SLC.value + "時";
        TXD.text = SLD.value + "分";
    }

    public void BkMenu(){
        // アラームデータ、曜日アラームデータ
        if (ALNo == 1){
            // Rebuilds the record in the layout Start reads back, with the tag matching the slot
            // (MSA to MSE); a comma typed into IFA stays inside the message field because Start
            // splits into at most 7 parts.
            OutPutText.MSADat = "MSA,"+ SLA.value + "," + SLB.value + "," + SLC.value + "," + SLD.value + "," + dropdown.value.ToString()  + "," + IFA.text;
        }
        else if (ALNo == 2){
            OutPutText.MSBDat = "MSB,"+ SLA.value + "," + SLB.value + "," + SLC.value + "," + SLD.value + "," + dropdown.value.ToString()  + "," + IFA.text;
        }
        else if (ALNo == 3){
            OutPutText.MSCDat = "MSC,"+ SLA.value + "," + SLB.value + "," + SLC.value + "," + SLD.value + "," + dropdown.value.ToString()  + "," + IFA.text;
        }
        else if (ALNo == 4){
            OutPutText.MSDDat = "MSD,"+ SLA.value + "," + SLB.value + "," + SLC.value + "," + SLD.value + "," + dropdown.value.ToString()  + "," + IFA.text;
        }
        else if (ALNo == 5){
            OutPutText.MSEDat = "MSE,"+ SLA.value + "," + SLB.value + "," + SLC.value + "," + SLD.value + "," + dropdown.value.ToString()  + "," + IFA.text;
        }
        // The record is stored in OutPutText's static field before the scene change, so it is
        // still there when the alarm menu loads.
        SceneManager.LoadScene("AlarmMenu");
    }
    
    public void ExText(){
        // アラームデータ、曜日アラームデータ
        if (ALNo == 1){
            // The same string BkMenu would save, shown without storing it or leaving the scene.
            TXAA.text = "MSA,"+ SLA.value + "," + SLB.value + "," + SLC.value + "," + SLD.value + "," + dropdown.value.ToString()  + "," + IFA.text;
        }
        // アラームデータ、曜日アラームデータ
        if (ALNo == 2){
            TXAA.text = "MSB,"+ SLA.value + "," + SLB.value + "," + SLC.value + "," + SLD.value + "," + dropdown.value.ToString()  + "," + IFA.text;
        }
        // アラームデータ、曜日アラームデータ
        if (ALNo == 3){
            TXAA.text = "MSC,"+ SLA.value + "," + SLB.value + "," + SLC.value + "," + SLD.value + "," + dropdown.value.ToString()  + "," + IFA.text;
        }
        // アラームデータ、曜日アラームデータ
        if (ALNo == 4){
            TXAA.text = "MSD,"+ SLA.value + "," + SLB.value + "," + SLC.value + "," + SLD.value + "," + dropdown.value.ToString()  + "," + IFA.text;
        }
        // アラームデータ、曜日アラームデータ
        if (ALNo == 5){
            TXAA.text = "MSE,"+ SLA.value + "," + SLB.value + "," + SLC.value + "," + SLD.value + "," + dropdown.value.ToString()  + "," + IFA.text;
        }
    }     
}

/*
 * Edits one of five time alarms kept as comma-separated strings ALM1 to ALM5 in OutPutText, picked
 * by the static ALNo that the alarm menu sets before it loads this scene. Start splits the picked
 * record into the two sliders, the voice index and the message field, and Update labels the
 * sliders each frame. ExText previews the rebuilt record in PA, and BKButton stores it and goes
 * back to the alarm menu. With ALNo outside 1 to 5 nothing is loaded or stored.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;

public class AlSDat: MonoBehaviour
{
    public Slider SliH;
    public Slider SliM;
    public InputField IFA;
    public Button BTA;
    public Button BTB;
    public Text PM;
    public Text PD;
    public Text PA;
    public Text SNo;

    public Dropdown dropdown;
    
    /// <summary>
    /// Static, so it survives the scene load from the menu; Start, ExText and BKButton all branch
    /// on it.
    /// </summary>
    public static int ALNo;

    private static string[] DEVD = new string[10];

    // Start is called before the first frame update
    void Start()
    {
        // アラームデータ
        if (ALNo == 1){
            // The record layout is "AL1,SliM,SliH,voice,message", so index 1 goes to SliM and
            // index 2 to SliH, e.g. "AL1,7,30,2,Wake up". The values must be whole numbers for
            // int.Parse. The split stops at the message, so its commas stay.
            DEVD = OutPutText.ALM1.Split(',', 5);
    
            // The voice index goes to the static DropSetP.DPP rather than to dropdown, and
            // DropSetP.Start copies it into its dropdown.
            DropSetP.DPP = int.Parse(DEVD[3]);
            IFA.text    = DEVD[4];
            // int.Parse accepts only whole numbers, so a field written from a slider holding, say,
            // 7.5 throws FormatException here.
            SliH.value = int.Parse(DEVD[2]);
            SliM.value = int.Parse(DEVD[1]);
        }
        // アラームデータ
        if (ALNo == 2){
            DEVD = OutPutText.ALM2.Split(',', 5);

            DropSetP.DPP = int.Parse(DEVD[3]);
            IFA.text    = DEVD[4];
            SliH.value = int.Parse(DEVD[2]);
            SliM.value = int.Parse(DEVD[1]);
        }
        // アラームデータ
        if (ALNo == 3){
            DEVD = OutPutText.ALM3.Split(',', 5);

            DropSetP.DPP = int.Parse(DEVD[3]);
            IFA.text    = DEVD[4];
            SliH.value = int.Parse(DEVD[2]);
            SliM.value = int.Parse(DEVD[1]);
        }
        // アラームデータ
        if (ALNo == 4){
            DEVD = OutPutText.ALM4.Split(',', 5);

            DropSetP.DPP = int.Parse(DEVD[3]);
            IFA.text    = DEVD[4];
            SliH.value = int.Parse(DEVD[2]);
            SliM.value = int.Parse(DEVD[1]);
        }
        // アラームデータ
        if (ALNo == 5){
            DEVD = OutPutText.ALM5.Split(',', 5);

            DropSetP.DPP = int.Parse(DEVD[3]);
            IFA.text    = DEVD[4];
            SliH.value = int.Parse(DEVD[2]);
            SliM.value = int.Parse(DEVD[1]);
        }

        SNo.text = ALNo.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        // PM shows SliH and PD shows SliM, each with its own unit suffix, recomputed every frame
        // while the sliders move.
        PM.text = SliH.value + "分";
        PD.text = SliM.value + "時";
        
    }

    public void ExText(){
            // アラームデータ
            if (ALNo == 1){
            // SliM is written before SliH, matching the field order Start reads back: index 1 goes
            // to SliM and index 2 to SliH.
            PA.text = "AL1,"+ SliM.value + "," + SliH.value + "," + dropdown.value.ToString()  + "," + IFA.text;
            }
       // アラームデータ
        if (ALNo == 2){
            PA.text = "AL2,"+ SliM.value + "," + SliH.value + "," + dropdown.value.ToString()  + "," + IFA.text;

        }
 
       // アラームデータ
        if (ALNo == 3){
            PA.text = "AL3,"+ SliM.value + "," + SliH.value + "," + dropdown.value.ToString()  + "," + IFA.text;
            
        }     
  
       // アラームデータ
        if (ALNo == 4){
            PA.text = "AL4,"+ SliM.value + "," + SliH.value + "," + dropdown.value.ToString()  + "," + IFA.text;
            
        }     
  
       // アラームデータ
        if (ALNo == 5){
            PA.text = "AL5,"+ SliM.value + "," + SliH.value + "," + dropdown.value.ToString()  + "," + IFA.text;
        }     
    }         

    public void BKButton(){

          // アラームデータ
           if (ALNo == 1){
            // Each branch is a separate if, but only the one matching ALNo runs, since ALNo holds
            // a single value.
            OutPutText.ALM1 = "AL1,"+ SliM.value + "," + SliH.value + "," + dropdown.value.ToString()  + "," + IFA.text;
        }
       
           
       // アラームデータ
        if (ALNo == 2){
            OutPutText.ALM2 = "AL2,"+ SliM.value + "," + SliH.value + "," + dropdown.value.ToString()  + "," + IFA.text;

        }
 
       // アラームデータ
        if (ALNo == 3){
            OutPutText.ALM3 = "AL3,"+ SliM.value + "," + SliH.value + "," + dropdown.value.ToString()  + "," + IFA.text;
            
        }     
  
       // アラームデータ
        if (ALNo == 4){
            OutPutText.ALM4 = "AL4,"+ SliM.value + "," + SliH.value + "," + dropdown.value.ToString()  + "," + IFA.text;
            
        }     
  
       // アラームデータ
        if (ALNo == 5){
            OutPutText.ALM5 = "AL5,"+ SliM.value + "," + SliH.value + "," + dropdown.value.ToString()  + "," + IFA.text;
        }     
        // The record is stored in OutPutText before the scene change, so the alarm menu sees the
        // edited value.
        SceneManager.LoadScene("AlarmMenu");
    }        
    
}

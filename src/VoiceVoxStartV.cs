/*
 * Edits one of five start messages in OutPutText.StartMes, each stored as "TMn,voice,text". LDN,
 * set before the scene loads, picks the slot, and ExitTxt saves to the slot the dropdown shows.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class VoiceVoxStartV : MonoBehaviour
{
    public Dropdown dropdown;
    public InputField IFA;
    public Text PA;
    public Button BTA;
    public Button BTB;
    public static int LDN;

    private static string[] DEVD = new string[10];

    // Start is called before the first frame update
    void Start()
    {
        if (dropdown)
        {
            // Index 0 is a blank option, so the five labels sit at indices 1 to 5 and match the
            // StartMes slots.
            dropdown.ClearOptions();

            List<string> ListZ = new List<string>();

            ListZ.Add("");
            ListZ.Add("朝");
            ListZ.Add("昼");
            ListZ.Add("夕方");
            ListZ.Add("夜");
            ListZ.Add("深夜");

            dropdown.AddOptions(ListZ);
        }

        // Setting value before loading makes the dropdown show the slot being edited.
        dropdown.value=LDN;

        // Only LDN 1 to 5 loads text. For any other value, DPP and IFA keep their previous
        // contents. The split into 3 parts keeps commas in the message.
        if (LDN==1) {
            DEVD = OutPutText.StartMes[1].Split(',', 3);
            DropSetP.DPP=int.Parse(DEVD[1]);
            IFA.text=DEVD[2];
        }
        if (LDN==2) {
            DEVD = OutPutText.StartMes[2].Split(',', 3);
            DropSetP.DPP=int.Parse(DEVD[1]);
            IFA.text=DEVD[2];
        }
        if (LDN==3) {
            DEVD = OutPutText.StartMes[3].Split(',', 3);
            DropSetP.DPP=int.Parse(DEVD[1]);
            IFA.text=DEVD[2];
        }
        if (LDN==4) {
            DEVD = OutPutText.StartMes[4].Split(',', 3);
            DropSetP.DPP=int.Parse(DEVD[1]);
            IFA.text=DEVD[2];
        }
        if (LDN==5) {
            DEVD = OutPutText.StartMes[5].Split(',', 3);
            DropSetP.DPP=int.Parse(DEVD[1]);
            IFA.text=DEVD[2];
        }
    }

    // Update is called once per frame
    void Update()
    {
   

    }
    public void ExitTxt()
    { 
        PA.text = ("TM"+dropdown.value+","+DropSetP.DPP+"," + IFA.text );
        // Choosing the blank option writes slot 0 as "TM0,...".
        OutPutText.StartMes[dropdown.value]=("TM"+dropdown.value+","+DropSetP.DPP+"," + IFA.text );
    }

    public void BkButton()
    { 
        SceneManager.LoadScene("STimeLD");
    }
}

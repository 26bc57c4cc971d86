/*
 * Edits one hourly entry of OutPutText.TimeExit, stored as "DAY,hour,voice,text". LDN picks the
 * entry to load, and the slider's hour picks the entry to save.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class VoiceVoxSet : MonoBehaviour
{
    public Dropdown dropdown;
    public Slider Sli;
    public Text PNo;
    public Text PA;
    public InputField IFA;
    public static int LDN;

    private static string[] DEVD = new string[10];

    // Start is called before the first frame update
    void Start()
    {
        // The split into 4 parts keeps commas inside the message text.
        DEVD = OutPutText.TimeExit[LDN].Split(',', 4);
        DropSetP.DPP=int.Parse(DEVD[2]);
        IFA.text=DEVD[3];
        Sli.value = LDN;
    }

    // Update is called once per frame
    void Update()
    {
        PNo.text = Sli.value.ToString()+"時";
    }
    public void ExitTxt()
    { 
        PA.text = ("DAY,"+Sli.value+","+DropSetP.DPP+"," + IFA.text );
        int SetTVal=(int)Sli.value;
        // The slot comes from the slider, not LDN, so moving the slider saves into another hour.
        OutPutText.TimeExit[SetTVal]=("DAY,"+Sli.value+","+DropSetP.DPP+"," + IFA.text );
    }
    public void BkButton()
    { 
        SceneManager.LoadScene("TDtSet");
    }
}

/*
 * Edits one name-and-password pair in OutPutText.WiFiSet, chosen by the static WNo that WASPMenuC
 * sets before loading. WNo 1 uses slots 1 and 2 with tags "WFI"/"WFP", and WNo 2 uses slots 3 and
 * 4 with "WDI"/"WDP". For any other WNo, nothing is loaded or saved, and IDSet and PassSet only
 * update their labels.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class WifiMeMC : MonoBehaviour
{
    public static int WNo;
    public InputField IFA;
    public InputField IFB;
    public Text TXA;
    public Text TXB;
    private static string[] DEVD = new string[10];
    // Start is called before the first frame update
    void Start()
    {
        if (WNo==1)
        {
            // Entries are "tag,value" and only DEVD[1] is read; a name saved as "a,b" reloads
            // whole.
            DEVD = OutPutText.WiFiSet[1].Split(',', 2);
            IFA.text=DEVD[1];
            TXA.text=DEVD[1];

            DEVD = OutPutText.WiFiSet[2].Split(',', 2);
            IFB.text=DEVD[1];
            TXB.text=DEVD[1];
        }
        if (WNo==2)
        {
            DEVD = OutPutText.WiFiSet[3].Split(',', 2);
            IFA.text=DEVD[1];
            TXA.text=DEVD[1];

            DEVD = OutPutText.WiFiSet[4].Split(',', 2);
            IFB.text=DEVD[1];
            TXB.text=DEVD[1];
        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void MenuBack()
    { 
        SceneManager.LoadScene("WAPSMenu");
    }

    public void IDSet()
    { 
       // The label updates even when WNo matches neither slot pair.
       TXA.text=IFA.text;
       if (WNo==1)
            {
                OutPutText.WiFiSet[1]="WFI,"+IFA.text;
            }
            if (WNo==2)
            {
                OutPutText.WiFiSet[3]="WDI,"+IFA.text;
            }
    }

    public void PassSet()
    { 
        // Only the password slot is written, so the name needs IDSet as a separate call.
        TXB.text=IFB.text;
       if (WNo==1)
        {
            OutPutText.WiFiSet[2]="WFP,"+IFB.text;
        }
        if (WNo==2)
        {
            OutPutText.WiFiSet[4]="WDP,"+IFB.text;
        }
    }
}

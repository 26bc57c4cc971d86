/*
 * Edits the weather pass, three city names and a three-way weather choice in OutPutText. The
 * choice buttons write OutPutText.WEATHER at once. Cities and pass are saved only by SetWether, so
 * leaving without it keeps the old text.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class WetherMSet : MonoBehaviour
{
    public InputField IFA;
    public InputField IFB;
    public InputField IFC;
    public InputField IFD;
    public Text TXA;
    public Text TXB;
    public Toggle TGA;
    public Toggle TGB;
    public Toggle TGC;

    private static string[] DEVD = new string[10];

    // Start is called before the first frame update
    void Start()
    {
        // The pass is stored as "OWS,value", and only the part after the first comma goes into
        // IFA. A stored value without a comma makes DEVD[1] throw.
        DEVD = OutPutText.WetherPass.Split(',', 2);
        IFA.text=DEVD[1];
        IFB.text=OutPutText.WetCity[1];
        IFC.text=OutPutText.WetCity[2];
        IFD.text=OutPutText.WetCity[3];
        TXA.text=OutPutText.WetherPass;
        TXB.text="CTY,"+OutPutText.WetCity[1]+","+OutPutText.WetCity[2]+","+OutPutText.WetCity[3];

        // Only values 1 to 3 switch a toggle on. Any other value leaves all three as set in the
        // scene.
        if(OutPutText.WEATHER==1)
        {
            TGA.isOn=true;
        }
        if (OutPutText.WEATHER==2)
        {
            TGB.isOn=true;
        }
        if (OutPutText.WEATHER==3)
        {
            TGC.isOn=true;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // This is a preview only. The pass is not stored until SetWether runs.
        TXA.text="OWS,"+IFA.text;
    }
    public void TNSETA()
    { 
        OutPutText.WEATHER=1;
    }
    public void TNSETB()
    { 
        OutPutText.WEATHER=2;
    }
    public void TNSETC()
    { 
        OutPutText.WEATHER=3;
    }
    public void MenuBack()
    { 
        SceneManager.LoadScene("WAPSMenu");
    }

    /// <summary>
    /// The "OWS," prefix is added again here, so storing and loading round-trip the raw IFA text.
    /// </summary>
    public void SetWether()
    {
        OutPutText.WetCity[1]=IFB.text;
        OutPutText.WetCity[2]=IFC.text;
        OutPutText.WetCity[3]=IFD.text;
        OutPutText.WetherPass="OWS,"+IFA.text;
        TXB.text="CTY,"+OutPutText.WetCity[1]+","+OutPutText.WetCity[2]+","+OutPutText.WetCity[3];
    }
}

/*
 * A settings screen for three integer buffer values, the VoiceVox pass entry, a volume slider and
 * a two-state flag. Start copies the shared static settings in OutPutText into the UI. Update
 * echoes the live values into labels each frame. VVSetUp writes everything back.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class VoiceBufSet : MonoBehaviour
{
    public InputField IFA;
    public InputField IFB;
    public InputField IFC;
    public InputField IFVV;

    public Dropdown dropdown;
    public Slider SLDA;
    public Toggle TGA;
//プロパティ的な何か
    public Text TXA, TXB, TXC, TXD, TXE, TXVV;

    private static string[] DEVD = new string[10];

    // Start is called before the first frame update
    void Start()
    {
        IFA.text=OutPutText.VVoxBuff.ToString();
        IFB.text=OutPutText.ALMP3Buff.ToString();
        IFC.text=OutPutText.OMP3Buff.ToString();
        TXVV.text=OutPutText.VoiceVoxPass;
        // VoiceVoxPass is kept as "VVP,value", and only the part after the first comma goes into
        // IFVV. A stored value without a comma leaves DEVD with one element, so reading DEVD[1]
        // throws.
        DEVD = OutPutText.VoiceVoxPass.Split(',', 2);
        IFVV.text=DEVD[1];
        SLDA.value=OutPutText.Volume;

        // Any stored value other than 2 shows the toggle as off.
        if (OutPutText.ALMMP3==2)
        {
            TGA.isOn=true;
        }
        else
        {
            TGA.isOn=false;
        }

        // The voice index goes out through DropSetP.DPP, but VVSetUp reads it back from
        // dropdown.value.
        DropSetP.DPP=OutPutText.VoiceBase;

    }

    // Update is called once per frame
    void Update()
    {
        TXA.text = SLDA.value.ToString();
        TXB.text = IFA.text;
        TXC.text = IFB.text;
        TXD.text = IFC.text;
        TXE.text ="No:"+ dropdown.value;
        TXVV.text = "VVP,"+IFVV.text;
    }
    /// <summary>
    /// The Unity Slider clamps these steps to its minimum and maximum.
    /// </summary>
    public void VolTPlus()
    { 
        // 音量セット関数
        SLDA.value=SLDA.value+10;    
    }
    public void VolPlus()
    { 
        // 音量セット関数
        SLDA.value=SLDA.value+1;    
    }
    public void VolTMine()
    { 
        // 音量セット関数
        SLDA.value=SLDA.value-10;    
    }
    public void VolMine()
    { 
        // 音量セット関数
        SLDA.value=SLDA.value-1;    
    }

    public void VVSetUp()
    {
        // int.Parse throws on empty or non-numeric input, which stops the saves that follow.
        OutPutText.VVoxBuff=int.Parse(IFA.text);
        OutPutText.ALMP3Buff=int.Parse(IFB.text);
        OutPutText.OMP3Buff=int.Parse(IFC.text);
        OutPutText.VoiceBase=dropdown.value;
        OutPutText.Volume=(int)SLDA.value;
        OutPutText.VoiceVoxPass=("VVP,"+IFVV.text);
        if (TGA.isOn)
        {
            OutPutText.ALMMP3=2;
        }
        else
        {
            OutPutText.ALMMP3=1;
        }
    }
    public void BkMenu()
    { 
        SceneManager.LoadScene("Main");
    }
}

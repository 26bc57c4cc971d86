/*
 * Edits one of two time-of-day message records, with sliders for hour and minute, the input field,
 * a voice index handed to DropSetP.DPP, and a toggle that picks which record is saved.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// DNo 1 loads STSM and ticks TGA, and DNo 2 loads STLM and clears it. Layout is
/// tag,hour,minute,voice index,text, and the text comes back whole, commas included.
/// </summary>
public class VVoxSleep : MonoBehaviour
{
    public Dropdown dropdown;
    public Button BKBT;
    public Slider SliM,SliD;
    public Text PM,PD,PA;
    public InputField IFA;
    public Toggle TGA;

    /// <summary>
    /// Any value other than 1 or 2 leaves the controls at their scene defaults.
    /// </summary>
    public static int DNo;
    static string[] DEVD = new string[10];//保存しているデータを読み込み、保存形式用の配列に代入


    void Start()
    {
    	if(DNo == 1)
    	{
    		DEVD = OutPutText.STSM.Split(',', 5);
    		// The voice index goes to DropSetP.DPP instead of this dropdown, while saving reads
    		// dropdown.value.
    		DropSetP.DPP = int.Parse(DEVD[3]);
			IFA.text = DEVD[4];
			SliM.value = int.Parse(DEVD[1]);
			SliD.value = int.Parse(DEVD[2]);
			TGA.isOn = true;
    	}
    	if(DNo == 2)
    	{
    		DEVD = OutPutText.STLM.Split(',', 5);
    		DropSetP.DPP = int.Parse(DEVD[3]);
			IFA.text = DEVD[4];
			SliM.value = int.Parse(DEVD[1]);
			SliD.value = int.Parse(DEVD[2]);
			TGA.isOn = false;
    	}
    }

    void Update()
    {
    	PM.text = SliM.value+"時";
    	PD.text = SliD.value+"分";
    }
    public void ExitTxt(){
    	if(TGA.isOn)
    	{
    		PA.text = "STM,"+SliM.value+","+SliD.value+","+dropdown.value+","+IFA.text;
    	}
    	if(!TGA.isOn)
    	{
    		PA.text = "STL,"+SliM.value+","+SliD.value+","+dropdown.value+","+IFA.text;
    	}
    }
    public void BuckBotton(){
    	// The toggle, not DNo, picks the tag and the target. Unticking it after loading STSM saves
    	// an STL record into STLM and leaves STSM unchanged.
    	if(TGA.isOn)
    	{
    		OutPutText.STSM = "STM,"+SliM.value+","+SliD.value+","+dropdown.value+","+IFA.text;
    	}
    	if(!TGA.isOn)
    	{
    		OutPutText.STLM = "STL,"+SliM.value+","+SliD.value+","+dropdown.value+","+IFA.text;
    	}
    	SceneManager.LoadScene("AlarmMenu");
    }
}

/*
 * Edits one of three weekly alarm records kept as comma strings in OutPutText, chosen by the
 * static ALNo that is set before this scene loads. Start splits the record into sliders for
 * weekday, hour and minute, the input field, and DropSetP.DPP for the voice index. Update relabels
 * the sliders, ExitTxt previews the rebuilt record, and BuckButton stores it and returns to
 * AlarmMenu. A small class beside it reports the values of two TextMeshPro dropdowns.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Writes both dropdown values into the text when the placeholder dropdown's value is above -1, and
/// an error line otherwise.
/// </summary>
public class DropdownSample : MonoBehaviour
{
    [SerializeField]
    private TMPro.TextMeshProUGUI text = null;

    [SerializeField]
    private TMPro.TMP_Dropdown dropdownWithoutPlaceholder = null;

    [SerializeField]
    private TMPro.TMP_Dropdown dropdownWithPlaceholder = null;

    public void OnButtonClick()
    {
        text.text = (dropdownWithPlaceholder.value > -1)
            ? $"Selected values:\n{ dropdownWithoutPlaceholder.value} - {dropdownWithPlaceholder.value}"
            : "Error: Please make a selection";
    }
}
public class VVWeekAl : MonoBehaviour
{
    public Dropdown dropdown;
    public Slider SliW,SliH,SliM;
	public Text PW,PH,PM,PA,SNo;
	public InputField IFA;
	/// <summary>
	/// Only 1, 2 and 3 select a record. Any other value leaves the controls at their scene
	/// defaults, and ExitTxt and BuckButton then write nothing.
	/// </summary>
	public static int ALNo;
	static string[] DEVD = new string[10];

	void Start()
	{
		// Record layout is tag,weekday,hour,minute,voice index,text. For example,
		// "WSA,1,7,30,2,おはよう" is Monday 7:30. A non-numeric field makes int.Parse throw. The
		// text comes back whole, commas included.
		if(ALNo == 1){
			DEVD = OutPutText.WSADat.Split(',', 6);

			DropSetP.DPP = int.Parse(DEVD[4]);
			IFA.text = DEVD[5];
			SliW.value = int.Parse(DEVD[1]);
			SliH.value = int.Parse(DEVD[2]);
			SliM.value = int.Parse(DEVD[3]);
		}
		if(ALNo == 2){
			DEVD = OutPutText.WSBDat.Split(',', 6);

			DropSetP.DPP = int.Parse(DEVD[4]);
			IFA.text = DEVD[5];
			SliW.value = int.Parse(DEVD[1]);
			SliH.value = int.Parse(DEVD[2]);
			SliM.value = int.Parse(DEVD[3]);
		}
		if(ALNo == 3){
			DEVD = OutPutText.WSCDat.Split(',', 6);

			DropSetP.DPP = int.Parse(DEVD[4]);
			IFA.text = DEVD[5];
			SliW.value = int.Parse(DEVD[1]);
			SliH.value = int.Parse(DEVD[2]);
			SliM.value = int.Parse(DEVD[3]);
		}

		SNo.text = ALNo.ToString();
	}
    void Update()
    {
    	// 0 is Sunday and 1 to 6 are Monday to Saturday; any other value keeps the last label.
    	if(SliW.value == 1){PW.text = "月曜日";}
    	if(SliW.value == 2){PW.text = "火曜日";}
    	if(SliW.value == 3){PW.text = "水曜日";}
    	if(SliW.value == 4){PW.text = "木曜日";}
    	if(SliW.value == 5){PW.text = "金曜日";}
    	if(SliW.value == 6){PW.text = "土曜日";}
    	if(SliW.value == 0){PW.text = "日曜日";}

    	PH.text = SliH.value+"時";
    	PM.text = SliM.value+"分";
    }

    public void ExitTxt(){
    	if(ALNo == 1){
			PA.text = "WSA,"+SliW.value+","+SliH.value+","+SliM.value+","+dropdown.value+","+IFA.text;
		}
		if(ALNo == 2){
			PA.text = "WSB,"+SliW.value+","+SliH.value+","+SliM.value+","+dropdown.value+","+IFA.text;
		}
		if(ALNo == 3){
			PA.text = "WSC,"+SliW.value+","+SliH.value+","+SliM.value+","+dropdown.value+","+IFA.text;
		}
   	}
    public void BuckButton(){
    	if(ALNo == 1){
			// The slider values are written as text, so they must be whole numbers for int.Parse
			// in Start to read the record back.
			OutPutText.WSADat = "WSA,"+SliW.value+","+SliH.value+","+SliM.value+","+dropdown.value+","+IFA.text;
		}
		if(ALNo == 2){
			OutPutText.WSBDat = "WSB,"+SliW.value+","+SliH.value+","+SliM.value+","+dropdown.value+","+IFA.text;
		}
		if(ALNo == 3){
			OutPutText.WSCDat = "WSC,"+SliW.value+","+SliH.value+","+SliM.value+","+dropdown.value+","+IFA.text;
		}
        SceneManager.LoadScene("AlarmMenu");
    }
}

/*
 * Fills five message labels from OutPutText.StartMes[1..5] and four sliders from
 * OutPutText.DaySet[1..4], and labels each slider as an hour. Buttons A to E put 1 to 5 into
 * VoiceVoxStartV.LDN and open TimeD. Only the back button copies the sliders into DaySet before
 * returning to Main, so slider edits are lost when leaving through A to E.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TimeLDSet : MonoBehaviour
{
	public Text TXA,TXB,TXC,TXD,TXE,TMA,TMB,TMC,TMD,TMAL;
	public Button BTA,BTB,BTC,BTD,BTE, BTBK;
	
	public Slider SLA,SLB,SLC,SLD;
    // Start is called before the first frame update
    void Start()
    {
    	TXA.text = OutPutText.StartMes[1];
    	TXB.text = OutPutText.StartMes[2];
    	TXC.text = OutPutText.StartMes[3];
    	TXD.text = OutPutText.StartMes[4];
    	TXE.text = OutPutText.StartMes[5];

    	SLA.value = OutPutText.DaySet[1];
    	SLB.value = OutPutText.DaySet[2];
    	SLC.value = OutPutText.DaySet[3];
    	SLD.value = OutPutText.DaySet[4];

		TMA.text = "1:"+OutPutText.DaySet[1]+"時";
		TMB.text = "2:"+OutPutText.DaySet[2]+"時";
		TMC.text = "3:"+OutPutText.DaySet[3]+"時";
		TMD.text = "4:"+OutPutText.DaySet[4]+"時";
		// This summary is built only here, so it keeps the loaded values while the sliders move.
		// DaySet of 7,12,18,22 gives DTM,7,12,18,22.
		TMAL.text = "DTM,"+OutPutText.DaySet[1]+","+OutPutText.DaySet[2]+","+OutPutText.DaySet[3]+","+OutPutText.DaySet[4];
    }

    // Update is called once per frame
    void Update()
    {
		TMA.text = "1:"+SLA.value+"時";
		TMB.text = "2:"+SLB.value+"時";
		TMC.text = "3:"+SLC.value+"時";
		TMD.text = "4:"+SLD.value+"時";
    }
    public void ButtonASet(){
    	VoiceVoxStartV.LDN = 1;
        SceneManager.LoadScene("TimeD");
    }
    public void ButtonBSet(){
    	VoiceVoxStartV.LDN = 2;
        SceneManager.LoadScene("TimeD");
    }
    public void ButtonCSet(){
    	VoiceVoxStartV.LDN = 3;
        SceneManager.LoadScene("TimeD");
    }
    public void ButtonDSet(){
    	VoiceVoxStartV.LDN = 4;
        SceneManager.LoadScene("TimeD");
    }
    public void ButtonESet(){
    	VoiceVoxStartV.LDN = 5;
        SceneManager.LoadScene("TimeD");
    }
    public void ButtonBKSet(){
		// The int cast drops any fraction a slider may hold.
		OutPutText.DaySet[1] =(int)SLA.value;
		OutPutText.DaySet[2] =(int)SLB.value;
		OutPutText.DaySet[3] =(int)SLC.value;
		OutPutText.DaySet[4] =(int)SLD.value;
    	SceneManager.LoadScene("Main");
    }
}

/*
 * Shows four stored message strings and two stored numbers from OutPutText, with sliders to edit
 * the numbers as an hour and a minute. Each message button leaves a code from 1 to 4 in the static
 * SMesSet.SMCN and then opens SMesChg.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class TallkMesSet : MonoBehaviour
{
	public Button BKBT, BTA,BTB,BTC,BTD;
	public Text TXA,TXB,TXC,TXD,RT1,RT2,RTAL;


	public Slider SLA,SLB;
    // Start is called before the first frame update
    void Start()
    {
    	TXA.text = OutPutText.TMEM;
    	TXB.text = OutPutText.BTLM;
    	TXC.text = OutPutText.TK1M;
    	TXD.text = OutPutText.TK2M;
    	SLA.value = OutPutText.RALT[1];
    	SLB.value = OutPutText.RALT[2];

    	Debug.Log(OutPutText.RALT[1]+","+OutPutText.RALT[2]);
    }

    // Update is called once per frame
    void Update()
    {
    	RT1.text = SLA.value+"時";
    	RT2.text = SLB.value+"分";
    }
    public void EDMC(){
		SMesSet.SMCN = 1;
		SceneManager.LoadScene("SMesChg");
	}
	public void BtrMC(){
		SMesSet.SMCN = 2;
		SceneManager.LoadScene("SMesChg");
	}
	public void TK1MC(){
		SMesSet.SMCN = 3;
		SceneManager.LoadScene("SMesChg");
	}
	public void TK2MC(){
		SMesSet.SMCN = 4;
		SceneManager.LoadScene("SMesChg");
	}
	public void TMesBK(){
		SceneManager.LoadScene("Main");
	}
	/// <summary>
	/// Writes both sliders back into RALT[1] and RALT[2] without leaving the scene. Sliders at 6
	/// and 30 show RAL,6,30.
	/// </summary>
	public void RALTBK(){
		OutPutText.RALT[1] = (int)SLA.value;
    	OutPutText.RALT[2] = (int)SLB.value;
    	RTAL.text = "RAL,"+OutPutText.RALT[1]+","+OutPutText.RALT[2];
	}
	public void MVOpenAIM(){
		SceneManager.LoadScene("OpenAIMenu");
	}
}

/*
 * Shows twelve entries of the shared OutPutText.TimeExit table, with the first or second half
 * chosen by a flag that SetAN and BrakeAN flip, and labels a slider's value as an hour. Update
 * redraws every frame, so a flag change shows on the next frame. TSetBT passes the slider value to
 * the static VoiceVoxSet.LDN and then loads StartTSet, while BuckBT returns to Main without
 * storing anything.
 */
using UnityEngine;
using UnityEngine.UI;

public class TDtSetLD : MonoBehaviour
{
    public Slider Sli;
    public Text PNo;

    public Text D1,D2,D3,D4,D5,D6,D7,D8,D9,D10,D11,D12;
    bool afternoon;

    // Start is called before the first frame update
    void Start()
    {
        // Each scene load starts at slider 0 and the first half, whatever was chosen before.
        Sli.value = 0;
        afternoon = false;
    }

    // Update is called once per frame
    void Update()
    {
        // When the flag is set, TimeExit needs at least 24 entries; otherwise 12 are enough. A
        // shorter table makes the indexing throw.
        if(afternoon == true){
            D1.text =OutPutText.TimeExit[12];
            D2.text =OutPutText.TimeExit[13];
            D3.text =OutPutText.TimeExit[14];
            D4.text =OutPutText.TimeExit[15];
            D5.text =OutPutText.TimeExit[16];
            D6.text =OutPutText.TimeExit[17];
            D7.text =OutPutText.TimeExit[18];
            D8.text =OutPutText.TimeExit[19];
            D9.text =OutPutText.TimeExit[20];
            D10.text =OutPutText.TimeExit[21];
            D11.text =OutPutText.TimeExit[22];
            D12.text =OutPutText.TimeExit[23];
        }else{
            D1.text =OutPutText.TimeExit[0];
            D2.text =OutPutText.TimeExit[1];
            D3.text =OutPutText.TimeExit[2];
            D4.text =OutPutText.TimeExit[3];
            D5.text =OutPutText.TimeExit[4];
            D6.text =OutPutText.TimeExit[5];
            D7.text =OutPutText.TimeExit[6];
            D8.text =OutPutText.TimeExit[7];
            D9.text =OutPutText.TimeExit[8];
            D10.text =OutPutText.TimeExit[9];
            D11.text =OutPutText.TimeExit[10];
            D12.text =OutPutText.TimeExit[11];
        }

        PNo.text = Sli.value.ToString()+"時";

    }
    public void SetAN(){
        afternoon = true;
    }
    public void BrakeAN(){
        afternoon = false;
    }   

    //設定
    public void TSetBT(){
        // The cast drops any fraction, so a slider at 7.6 would store 7.
        VoiceVoxSet.LDN = (int)Sli.value;
        UnityEngine.SceneManagement.SceneManager.LoadScene("StartTSet");
    }
        public void BuckBT(){
        UnityEngine.SceneManagement.SceneManager.LoadScene("Main");
    }
}

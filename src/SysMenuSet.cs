/*
 * Edits the settings held in OutPutText: two tagged text values and four DaySet numbers. Start
 * splits each stored text value at its first comma to fill the input fields, and loads the
 * sliders. Update keeps the slider labels in step every frame. SystemSet writes the fields back
 * with their VVP and APS tags, so Start can split them again on the next load.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SysMenuSet : MonoBehaviour
{
    int IA;
    public InputField IFA;
    public InputField IFB;
    public Slider SLA;
    public Slider SLB;
    public Slider SLC;
    public Slider SLD;
    public Text TXA;
    public Text TXB;
    public Text TXC;
    public Text TXD;
    public Text LIA;
    public Text LIB;
    public Text LIC;

    static string[] DEVD = new string[10];

    // Start is called before the first frame update
    void Start()
    {
        // Expects text in the form "TAG,value". A stored value without a comma makes DEVD[1]
        // throw; a comma inside the key stays in it.
        DEVD = OutPutText.VoiceVoxPass.Split(',', 2);
        IFA.text = DEVD[1];
        DEVD = OutPutText.OpenAIPass.Split(',', 2);
        IFB.text = DEVD[1];
        // DaySet indexes 1 to 4 are used; index 0 is not read here.
        SLA.value = OutPutText.DaySet[1];
        SLB.value = OutPutText.DaySet[2];
        SLC.value = OutPutText.DaySet[3];
        SLD.value = OutPutText.DaySet[4];
        LIA.text = IFA.text;
        LIB.text = IFB.text;

    }

    // Update is called once per frame
    void Update()
    {
        TXA.text = "1:" + SLA.value + "時";
        TXB.text = "2:" + SLB.value + "時";
        TXC.text = "3:" + SLC.value + "時";
        TXD.text = "4:" + SLD.value + "時";
        // LIC shows the stored DaySet, not the sliders, so it changes only after SystemSet.
        LIC.text = "DTM," + OutPutText.DaySet[1] + "," + OutPutText.DaySet[2] + "," + OutPutText.DaySet[3] + "," + OutPutText.DaySet[4];
    }

    public void SystemSet()
    {
        // The cast truncates, so a slider at 7.9 stores 7; whole-number sliders give exact values.
        OutPutText.DaySet[1] = (int)SLA.value;
        OutPutText.DaySet[2] = (int)SLB.value;
        OutPutText.DaySet[3] = (int)SLC.value;
        OutPutText.DaySet[4] = (int)SLD.value;
        // Writing the tag back restores the TAG,value form Start expects: entering abc stores
        // VVP,abc, which Start splits back to abc.
        OutPutText.VoiceVoxPass = "VVP," + IFA.text;
        OutPutText.OpenAIPass = "APS," + IFB.text;
        LIA.text =  "VVP," + IFA.text;
        LIB.text = "APS," + IFB.text;
        LIC.text = "DTM," + OutPutText.DaySet[1] + "," + OutPutText.DaySet[2] + "," + OutPutText.DaySet[3] + "," + OutPutText.DaySet[4];

    }

    public void BackMenu()
    {
        SceneManager.LoadScene("Main");
    }


}

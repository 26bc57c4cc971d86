/*
 * Editor for one AI role line, chosen by the static RNo that OpenAIMS sets before this scene
 * loads. Start splits OAiRole[RNo] into key, number and text, and SetRole rebuilds the line from
 * the dropdown value and input text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class OpenAIRole : MonoBehaviour
{
    public Dropdown dropdown;
    public Text TXA;
    public InputField IFA;
    static public int RNo;

   static string [] DEVD = new string[10];

    private void Start()
    { 

            // Needs at least three fields; a comma inside the role text stays in the third.
            DEVD = OutPutText.OAiRole[RNo].Split(',', 3);
            DropSetP.DPP = int.Parse(DEVD[1]);
            TXA.text = DEVD[2];
            IFA.text = DEVD[2];
    }

    void Update()
    {
    }

    public void MoveBack()
    {        
        SceneManager.LoadScene ("OpenAIMenu");
    }

    /// <summary>
    /// The ROA, ROB or ROC prefix matches the key CONFDEV maps to that slot; for example RNo 2, DPP
    /// 1 and text hi give ROB,1,hi. An RNo outside 1 to 3 changes nothing.
    /// </summary>
    public void SetRole()
    {        
        if(RNo == 1)
        {
            TXA.text = "ROA," + DropSetP.DPP + "," + IFA.text;
            OutPutText.OAiRole[1] = "ROA," + DropSetP.DPP + "," + IFA.text;
            
        }
        if(RNo == 2)
        {
            TXA.text = "ROB," + DropSetP.DPP + "," + IFA.text;
            OutPutText.OAiRole[2] = "ROB," + DropSetP.DPP + "," + IFA.text;
            
        }
        if(RNo == 3)
        {
            TXA.text = "ROC," + DropSetP.DPP + "," + IFA.text;
            OutPutText.OAiRole[3] = "ROC," + DropSetP.DPP + "," + IFA.text;
            
        }
    }
}

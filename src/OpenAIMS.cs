/*
 * Screen for the OpenAI key line. It shows the stored APS line and the three role lines, lets the
 * user edit the text after "APS,", and writes the rebuilt line back to OutPutText on leaving. Role
 * buttons set OpenAIRole.RNo before loading the role editor.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class OpenAIMS : MonoBehaviour
{
    public Text TXOA;
    public Text TXB;
    public Text TXC;
    public Text TXD;
    public InputField IFA;
    static string [] DEVD = new string[10];

    private void Start()
    { 

    TXOA.text = OutPutText.OpenAIPass;
    TXB.text = OutPutText.OAiRole[1];
    TXC.text = OutPutText.OAiRole[2];
    TXD.text = OutPutText.OAiRole[3];

            // Splits into at most two parts, so a comma in the key text stays in DEVD[1];
            // OpenAIPass must contain a comma here or DEVD[1] throws.
            DEVD = OutPutText.OpenAIPass.Split(',', 2);
            IFA.text = DEVD[1];
    }

    void Update()
    {
        TXOA.text = "APS," + IFA.text;
    }

    public void MoveRoleA()
    {        
        OpenAIRole.RNo = 1;
        SceneManager.LoadScene ("OpenAIRoru");
    }
    public void MoveRoleB()
    {        
        OpenAIRole.RNo = 2;
        SceneManager.LoadScene ("OpenAIRoru");
    }
    public void MoveRoleC()
    {        
        OpenAIRole.RNo = 3;
        SceneManager.LoadScene ("OpenAIRoru");
    }

    public void MoveBack()
    {        
        OutPutText.OpenAIPass = "APS," + IFA.text;
        SceneManager.LoadScene ("Main");
    }
}

/*
 * Editor for one of four message lines, picked by the static SMCN: 1 timer, 2 battery, 3 message
 * A, 4 message B. Start splits the stored line into key, number and text, ButtonSet previews the
 * rebuilt line, and ButtonBack writes it to OutPutText and returns to TalkMes. Any other SMCN
 * value loads nothing and writes nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SMesSet : MonoBehaviour
{
    static public int SMCN;
    public Text TXA;
    public Text TXALL;
    public Button BTA;
    public Button BTB;
    public InputField IPA;
    static string [] DEVD = new string[10];
    public Dropdown dropdown;

    private void Start()
    {
        if(SMCN == 1)
        {
            TXA.text = "タイマー";
            // Splitting into three keeps commas in the message: TMS,2,a,b gives DPP 2 and text
            // a,b. The stored line needs at least three fields or DEVD[2] throws.
            DEVD = OutPutText.TMEM.Split(',', 3);
            DropSetP.DPP = int.Parse(DEVD[1]);
            IPA.text = DEVD[2];
        }
        else if(SMCN == 2)
        {
            TXA.text = "バッテリー";
            DEVD = OutPutText.BTLM.Split(',', 3);
            DropSetP.DPP = int.Parse(DEVD[1]);
            IPA.text = DEVD[2];
        }
        else if(SMCN == 3)
        {
            TXA.text = "メッセージA";
            DEVD = OutPutText.TK1M.Split(',', 3);
            DropSetP.DPP = int.Parse(DEVD[1]);
            IPA.text = DEVD[2];
        }
        else if(SMCN == 4)
        {
            TXA.text = "メッセージB";
            DEVD = OutPutText.TK2M.Split(',', 3);
            DropSetP.DPP = int.Parse(DEVD[1]);
            IPA.text = DEVD[2];
        }

    }

    public void ButtonSet()
    {
        if(SMCN == 1)
        {
            TXALL.text = "TMS," + DropSetP.DPP+ "," +IPA.text;
        }
        else if(SMCN == 2)
        {
            TXALL.text = "BTL," + DropSetP.DPP+ "," +IPA.text;
        }
        else if(SMCN == 3)
        {
            TXALL.text = "TK1," + DropSetP.DPP+ "," +IPA.text;
        }
        else if(SMCN == 4)
        {
            TXALL.text = "TK2," + DropSetP.DPP+ "," +IPA.text;
        }
    }

    public void ButtonBack()
    {
        if(SMCN == 1)
        {
            // The key written matches the one FileReadW maps to this field, so the line reads back
            // into the same place.
            OutPutText.TMEM = "TMS," + DropSetP.DPP+ "," +IPA.text;
        }
        else if(SMCN == 2)
        {
            OutPutText.BTLM = "BTL," + DropSetP.DPP+ "," +IPA.text;
        }
        else if(SMCN == 3)
        {
            OutPutText.TK1M = "TK1," + DropSetP.DPP+ "," +IPA.text;
        }
        else if(SMCN == 4)
        {
            OutPutText.TK2M = "TK2," + DropSetP.DPP+ "," +IPA.text;
        }
        SceneManager.LoadScene ("TalkMes");
    }

    void Update()
    {
    }
}

/*
 * Builds a read-only listing of the alarm fields in OutPutText once at Start and shows it in TX.
 * The listing has three headings with five day, five monthly and three weekly entries, sixteen
 * lines in all.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SkeLoad : MonoBehaviour
{
    public Text TX;
    string SKAll;
    /// <summary>
    /// Lists day, monthly and weekly alarms under headings.
    /// </summary>
    void Start()
    {
        SKAll = "デイアラーム\n";
        SKAll = SKAll + OutPutText.ALM1 + "\n";
        SKAll = SKAll + OutPutText.ALM2 + "\n";
        SKAll = SKAll + OutPutText.ALM3 + "\n";
        SKAll = SKAll + OutPutText.ALM4 + "\n";
        SKAll = SKAll + OutPutText.ALM5 + "\n";

        SKAll += "マンスリーアラーム\n";
        SKAll = SKAll + OutPutText.MSADat + "\n";
        SKAll = SKAll + OutPutText.MSBDat + "\n";
        SKAll = SKAll + OutPutText.MSCDat + "\n";
        SKAll = SKAll + OutPutText.MSDDat + "\n";
        SKAll = SKAll + OutPutText.MSEDat + "\n";

        SKAll += "ウィークリーアラーム\n";
        SKAll = SKAll + OutPutText.WSADat + "\n";
        SKAll = SKAll + OutPutText.WSBDat + "\n";
        SKAll = SKAll + OutPutText.WSCDat + "\n";


        // Set once, so later changes to OutPutText are not shown until the scene is loaded again.
        TX.text = SKAll;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void BackMenu()
    {
        SceneManager.LoadScene("AlarmMenu");

    }


}

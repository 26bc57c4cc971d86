/*
 * Holds the device address: Start refills the input from PlayerPrefs key IPA, and IPSET builds the
 * static base URL IFD that other screens append commands to.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SocketIPS : MonoBehaviour
{
    public InputField IF;
    public Text TA;
    public Text IFT;

    bool IFC;
    public static string IFD;
    public static string IFM;

    // Start is called before the first frame update
    void Start()
    {
        IFT.text = "設定:false";
        // Only IFM is restored here; IFD stays unset until IPSET runs, even when an address is
        // stored.
        IFM = PlayerPrefs.GetString("IPA", "");
        IF.text = IFM;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void IPSET()
    {
        IFD = "http://"+ IF.text + "/chat?text=";
        IFM = IF.text;
        PlayerPrefs.SetString("IPA", IFM);
        IFC = true;
        TA.text = IFD;
        IFT.text = "設定:" + IFC.ToString();

    }
    public void DWRITE()
    {
        SceneManager.LoadScene("DTextSave");


    }


    public void DCGPT()
    {
        SceneManager.LoadScene("DChatGPT");


    }

    public void DWRITE2()
    {
        // Set to 1 because the static default of 0 shows an empty page in SavePrefsC.
        SavePrefsC.PAGED = 1;
        SceneManager.LoadScene("DTextSave2");


    }


}

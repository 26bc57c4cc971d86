/*
 * A hub menu that shows the raw stored network, weather-pass and city strings from OutPutText and
 * loads the sub-menu scenes. The two network buttons set WifiMeMC.WNo before loading. Because that
 * static survives the scene change, the network screen opens on the right slot pair.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WASPMenuC : MonoBehaviour
{
    public Text PTA;
    public Text PTB;
    public Text PTC;
    public Text PTD;
    public Text PTE;
    public Text PTF;

    // Start is called before the first frame update
    void Start()
    {
        PTA.text=OutPutText.WiFiSet[1];
        PTB.text=OutPutText.WiFiSet[2];
        PTC.text=OutPutText.WiFiSet[3];
        PTD.text=OutPutText.WiFiSet[4];
        PTE.text=OutPutText.WetherPass;
        // The "CTY,a,b,c" line matches what WetherMSet builds for the same three cities.
        PTF.text="CTY,"+OutPutText.WetCity[1]+","+OutPutText.WetCity[2]+","+OutPutText.WetCity[3];
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void MVWIFIMA()
    { 
        // WNo 1 edits WiFiSet slots 1 and 2, and WNo 2 edits slots 3 and 4.
        WifiMeMC.WNo = 1;
        SceneManager.LoadScene("WiFiMenu");
    }
    public void MVWIFIMB()
    { 
        WifiMeMC.WNo = 2;
        SceneManager.LoadScene("WiFiMenu");
    }
    public void MVWeatherM()
    {
        SceneManager.LoadScene("WeatherMenu");
    }
    public void MVVoiceM()
    {
        SceneManager.LoadScene("VoiceSetting");
    }
    public void MenuBack()
    { 
        SceneManager.LoadScene("Main");
    }
}

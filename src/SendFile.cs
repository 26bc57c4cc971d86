/*
 * Sends stored text data to the device as a single GET request and guards against repeated sends.
 * Start reads the base address and takes the SavePrefs and SavePrefsC components from the object
 * named Canvas. The memory buttons escape one of their SAVEALL strings into the URL. Each send
 * sets SendCK, which blocks further sends until GetReset sends a restart command and clears it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Networking;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SendFile : MonoBehaviour
{
    public Text TA;
    string IFS;
    string ID;
    /// <summary>
    /// Set as soon as a send starts, whatever its result, and cleared only by GetReset.
    /// </summary>
    bool SendCK;
    SavePrefs SGP;
    SavePrefsC SCP;
    GameObject SButton;

    // Start is called before the first frame update
    void Start()
    {
        IFS = SocketIPS.IFD;
        // GameObject.Find returns null when no active object has this name, and the GetComponent
        // calls would then throw.
        SButton = GameObject.Find("Canvas");
        SGP = SButton.GetComponent<SavePrefs>();
        SCP = SButton.GetComponent<SavePrefsC>();

    }

    public void GetMeMoryTalk()
    {
        if (SendCK == false)
        {
            // The whole multi-line payload goes escaped into a single GET query string, so very
            // long payloads are limited by the maximum URL length.
            StartCoroutine(GetText2(IFS + "コムメモトーク/M," + System.Uri.EscapeDataString(SCP.SAVEALL)));
            SendCK = true;
        }

    }


    public void GetMeMory()
    {
        if (SendCK == false)
        {
            // Reads SAVEALL from SavePrefs rather than SavePrefsC; both send methods share the one
            // SendCK flag.
            StartCoroutine(GetText2(IFS + "コムメモリ/M," + System.Uri.EscapeDataString(SGP.SAVEALL)));
            SendCK = true;
        }

    }

    public void GetReset()
    {
        StartCoroutine(GetText2(IFS + "コムリセナウ"));
        SendCK = false;
    }

    public void NextPNo()
    {
        // Changes only the shared page number; SavePrefsC shows the new page when it next rebuilds
        // its text.
        SavePrefsC.PAGED++;
        if (SavePrefsC.PAGED == 6)
        {
            SavePrefsC.PAGED = 1;
        }
    }
    public void BackPNo()
    {
        SavePrefsC.PAGED--;
        if (SavePrefsC.PAGED == 0)
        {
            SavePrefsC.PAGED = 5;
        }
    }

    public void BackIPS()
    {
        SceneManager.LoadScene("ComCChk");

    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator GetText2(string SD)
    {
        UnityWebRequest www = UnityWebRequest.Get(SD);
        yield return www.Send();

        if (www.isNetworkError)
        {
            Debug.Log(www.error);
        }
        else
        {
            Debug.Log(www.downloadHandler.text);
            byte[] result = www.downloadHandler.data;
            string s = System.Text.Encoding.UTF8.GetString(result);
            TA.text = s;
        }
        www.Dispose();
    }





}

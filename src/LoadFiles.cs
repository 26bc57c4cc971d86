/*
 * Startup coroutine: reads the config file and then the setup file into OutPutText, sets the asset
 * bundle address, waits 0.1 s and opens the Main scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic; 

public class LoadFiles : MonoBehaviour
{
    public AssetBundleManager assetBundleManager;
    public FileReadW FRW;
    string URL;
    int SYSNO;
    // コルーチンで読み込み
    public IEnumerator Start()
    {
        FRW.READSideM();
        FRW.READSetupM();
        assetBundleManager.SetStreamAseetURL("");
        URL = AssetBundleManager.SetUrl; //URLにUrl先を代入
        Debug.Log(URL);

        // SYSNO is set to 1 just before the test, so the wait always runs.
        SYSNO = 1;
        if (SYSNO == 1)
        {
            yield return new WaitForSeconds(0.1f);
        } 
        SceneManager.LoadScene ("Main");
    }
    void Update()
    {
    }
}

/*
 * Menu button handlers: each public method loads one scene by name, and Exit closes the
 * application.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMV : MonoBehaviour
{
    void Start()
    {
    }
    void Update()
    {
    }

    public void MVBSYS()
    {    
    //基本リストへ移動する（シーン名：TalkMes）
        SceneManager.LoadScene ("TalkMes");
    }

    /// <summary>
    /// Scene names are matched as strings, so each must exactly match a scene in the build list or
    /// LoadScene fails.
    /// </summary>
    public void KIDOSYS()
    {    
        SceneManager.LoadScene ("STimeLD");
    }

    public void TMESSYS()
    {    
        SceneManager.LoadScene ("TDtSet");
    }
    public void ALMenu()
    {    
        SceneManager.LoadScene ("AlarmMenu");
    }

    public void SaveText()
    {    
        SceneManager.LoadScene ("SaveText");
    }

    public void WAPSMenu()
    {    
        SceneManager.LoadScene ("WAPSMenu");
    }

    public void SYSMenu()
    {    
        SceneManager.LoadScene ("SystemMenu");
    }

    public void OAIMenu() //OpenAIメニュー
    {    
        SceneManager.LoadScene ("OpenAIMenu");
    }

    public void VSetMenu()
    {    
        SceneManager.LoadScene ("VoiceSetting");
    }

    public void ComCMenu()
    {    
        SceneManager.LoadScene ("ComCChk");
    }

    public void BkMenu()
    {    
        SceneManager.LoadScene ("Main");
    }

    public void STestMenu() //STestMenu
    {    
        SceneManager.LoadScene ("STest");
    }

    public void STest2Menu()
    {    
        SceneManager.LoadScene ("STest2");
    }

    public void Exit() //終了
    {    
        // Application.Quit has no effect while running inside the Unity Editor.
        Application.Quit();
    }
}

/*
 * Provides query buttons that send fixed commands to the device over HTTP GET and show the reply.
 * Start copies SocketIPS.IFD into IFS. Each button appends its command word, starts GetText2 and
 * at once writes a description into TSM, so the description appears before the reply replaces TA's
 * text. PostData builds its URL from the host constant instead of IFS.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Networking;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SocketSet : MonoBehaviour
{
    public Text TA;
    public Text TB;
    public Text TSM;
    public Text IFT;

    string STD;
    public static string IF;
    string IFS;
    string ID;
    bool IFC;

    /*
    サーバーURL用の変数をstaticで宣言します。
    */
    private const string host = "http://192.168.0.22/chat?";
    void Start()
    {
        // TA shows the base URL until the first reply arrives. IFS is copied only once, so an
        // address set later needs this scene to be reloaded.
        TA.text = SocketIPS.IFD;
        IFS = SocketIPS.IFD;
    }

    void Update()
    {

    }

    /// <summary>
    /// Requests go out without waiting for earlier ones; if two buttons are pressed quickly,
    /// whichever reply finishes last stays in TA.
    /// </summary>
    public void GetWeather()
    {
        StartCoroutine(GetText2(IFS + "コムウェザー"));
        TSM.text = "コムウェザー：今の天気と温度を教えてくれます。";
    }
    public void GetAWeather()
    {
        StartCoroutine(GetText2(IFS + "コムアスウェザー"));
        TSM.text = "コムアスウェザー：明日の天気、最高気温と最低気温、降水量を教えてくれます。";
    }
    public void GetSke1()
    {
        StartCoroutine(GetText2(IFS + "コムスケ1"));
        TSM.text = "コムスケ1：スケジュール1に設定した物を教えてくれます。スケジュールは1ｘ分頃に告知してくれるメッセージです";
    }
    public void GetSke2()
    {
        StartCoroutine(GetText2(IFS + "コムスケ2"));
        TSM.text = "コムスケ2：スケジュール2に設定した物を教えてくれます。スケジュールは1ｘ分頃に告知してくれるメッセージです";
    }
    public void GetSke3()
    {
        StartCoroutine(GetText2(IFS + "コムスケ3"));
        TSM.text = "コムスケ3：スケジュール3に設定した物を教えてくれます。スケジュールは1ｘ分頃に告知してくれるメッセージです";
    }
    public void GetWiss()
    {
        StartCoroutine(GetText2(IFS + "コムウィス1"));
        TSM.text = "コムウィス1：ウィークリースケジュールの開始時刻を教えてくれます。";
    }
    public void GetASke1()
    {
        StartCoroutine(GetText2(IFS + "コムアスケ1"));
        TSM.text = "コムアスケ1：アラームスケジュール1に設定した物を教えてくれます。1はアラームと一緒の時間になります。";
    }
    public void GetASke2()
    {
        StartCoroutine(GetText2(IFS + "コムアスケ2"));
        TSM.text = "コムアスケ2：アラームスケジュール2に設定した物を教えてくれます。";
    }
    public void GetASke3()
    {
        StartCoroutine(GetText2(IFS + "コムアスケ3"));
        TSM.text = "コムアスケ3：アラームスケジュール3に設定した物を教えてくれます。";
    }
    public void GetADay1()
    {
        StartCoroutine(GetText2(IFS + "コムアデイ1"));
        TSM.text = "コムアデイ1：アラームスケジュール1に設定した物を教えてくれます。1はアラームと一緒の時間になります。";
    }
    public void GetADay2()
    {
        StartCoroutine(GetText2(IFS + "コムアデイ2"));
        TSM.text = "コムアデイ2：アラームスケジュール2に設定した物を教えてくれます。";
    }
    public void GetADay3()
    {
        StartCoroutine(GetText2(IFS + "コムアデイ3"));
        TSM.text = "コムアデイ3：アラームスケジュール3に設定した物を教えてくれます。";
    }
    public void GetAWiss()
    {
        StartCoroutine(GetText2(IFS + "コムアウィス"));
        TSM.text = "コムアウィス：ウィークリースケジュールの開始時刻を教えてくれます。";
    }
    public void GetSleep()
    {
        StartCoroutine(GetText2(IFS + "コムスリープ"));
        TSM.text = "コムスリープ：スリープの開始時間と終了時間を教えてくれます。";
    }
    public void GetAlarm()
    {
        StartCoroutine(GetText2(IFS + "コムアラーム"));
        TSM.text = "コムアラーム：アラームの開始時刻を教えてくれます。";
    }
    public void GetBattery()
    {
        StartCoroutine(GetText2(IFS + "コムバッテリー"));
        TSM.text = "コムバッテリー：残りのバッテリー量を教えてくれます。";
    }

    /// <summary>
    /// Returns to ComCChk; any request still running stops with this object.
    /// </summary>
    public void GetBkMenu()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("ComCChk");

    }
    /// <summary>
    /// Fetches a fixed forecast URL directly, not through the device, and shows the body in TA.
    /// </summary>
    IEnumerator GetText()
    {
        UnityWebRequest www = UnityWebRequest.Get("https://weather.tsukumijima.net/api/forecast/city/400040");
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

    /// <summary>
    /// Sends SD unchanged; this class appends the command words to IFS without escaping them.
    /// </summary>
    IEnumerator GetText2(string SD)
    {
        UnityWebRequest www = UnityWebRequest.Get(SD);
        yield return www.Send();

        // Only transport failures are caught here. An HTTP error status falls to the else branch,
        // and its body is shown as if it were a reply.
        if (www.isNetworkError)
        {
            Debug.Log(www.error);
        }
        else
        {
            Debug.Log(www.downloadHandler.text);
            byte[] result = www.downloadHandler.data;
            // Non-ASCII text in the reply is decoded explicitly as UTF-8 before display.
            string s = System.Text.Encoding.UTF8.GetString(result);
            TA.text = s;
        }
        www.Dispose();
    }

    /*
     POST通信を行うメソッドです。
     */
    private IEnumerator PostData()
    {
        /* 
        送信するデータを作成します。
        */
        var form = new WWWForm();
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
   
        // The host constant already ends in '?', so the appended text= forms the whole query; IFS
        // is not used here.
        sb.Append(host);
        /* 
        クエリ文字列を付け加えます。
        */
        sb.Append("text=コムタイマーテン");
        /* 
        空のフォームでPOSTリクエストを作成します。
        */
        var request = UnityWebRequest.Post(sb.ToString(), new List<IMultipartFormSection>());

        /* 
        HTTPヘッダーにUser-Agentを追加します。
        */
        request.SetRequestHeader("User-Agent", "Unity " + Application.unityVersion);

        /* 
        送信を開始します。
        */
        yield return request.SendWebRequest();

        /* 
        サーバーのレスポンスによって処理を分けます。
        失敗時はエラー
        成功時はレスポンスコードをログに出します。
        */

        if (request.isNetworkError || request.isHttpError)
        {
            // Both network errors and HTTP error statuses are logged; on success only the status
            // code is logged, and the UI does not change.
            Debug.Log(request.error);
        }
        else
        {
            Debug.Log("Response code: " + request.responseCode);
        }
        request.Dispose();
    }
}

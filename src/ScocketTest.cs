/*
 * Sends text commands to a device over HTTP GET, using the base address SocketIPS.IFD, which Start
 * copies into IFS. Update turns the slider position into a word held in STD, and the timer buttons
 * append that word to their command, so the slider must be set before the button is pressed. Each
 * button starts a coroutine and at once writes a description into TSM; the response body later
 * replaces TA's text. OnClick instead posts a fixed timer command with an empty form.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Networking;
using UnityEngine;
using UnityEngine.UI;

public class ScocketTest : MonoBehaviour
{
    /// <summary>
    /// Shows the base address at Start and is later overwritten by each response body.
    /// </summary>
    public Text TA;
    public Text TB;
    public Text TSM;
    public Slider SL;
    string STD;
    /// <summary>
    /// Base URL copied once from SocketIPS.IFD, ending in the text= query. If IPSET never ran, the
    /// value is null, and concatenation then leaves only the command text as the URL.
    /// </summary>
    string IFS;
    string ID;

    void Start()
    {
        TA.text = SocketIPS.IFD;
        IFS = SocketIPS.IFD;
    }

    void Update()
    {
        // Only whole values 1 to 16 map to a word; 1 to 12 give one to twelve, and 13 to 16 jump
        // to twenty, thirty, forty and fifty. Any other value, including fractions, keeps the
        // previous STD, which is null until a match is seen.
        if(SL.value == 1)
        {
            STD = "ワン";
        }
        if (SL.value == 2)
        {
            STD = "ツー";
        }
        if (SL.value == 3)
        {
            STD = "スリー";
        }
        if (SL.value == 4)
        {
            STD = "フォー";
        }
        if (SL.value == 5)
        {
            STD = "ファイブ";
        }
        if (SL.value == 6)
        {
            STD = "シックス";
        }
        if (SL.value == 7)
        {
            STD = "セブン";
        }
        if (SL.value == 8)
        {
            STD = "エイト";
        }
        if (SL.value == 9)
        {
            STD = "ナイン";
        }
        if (SL.value == 10)
        {
            STD = "テン";
        }
        if (SL.value == 11)
        {
            STD = "イレブン";
        }
        if (SL.value == 12)
        {
            STD = "トゥエルブ";
        }
        if (SL.value == 13)
        {
            STD = "トゥエンティ";
        }
        if (SL.value == 14)
        {
            STD = "サーティ";
        }
        if (SL.value == 15)
        {
            STD = "フォーティ";
        }
        if (SL.value == 16)
        {
            STD = "フィフティ";
        }
        // Written every frame, so TB always reflects the last matched slider value.
        TB.text = STD;
    }

    public void OnClick()
    {
        StartCoroutine(PostData());
    }
    public void GetClick()
    {
        StartCoroutine(GetText());
    }
    public void Get2Click()
    {
        // With the slider at 10, the URL becomes IFS followed by コムタイマーテン; this method appends the
        // command text without escaping it.
        StartCoroutine(GetText2(IFS + "コムタイマー"+STD));
        TSM.text = "コムタイマー：スライダーで設定した時間、タイマーを設定します。時間が来ると教えてくれます。";
    }
    public void Get3Click()
    {
        StartCoroutine(GetText2(IFS + "コムオフタイマー"+STD));
        TSM.text = "コムオフタイマー：スライダーで設定した時間、タイマーを設定します。時間が来ると電源が切れます。";
    }

    public void GetRTime()
    {
        StartCoroutine(GetText2(IFS + "コムリセタイマー" + STD));
        TSM.text = "コムリセタイマー：スライダーで設定した時間、タイマーを設定します。時間が来るとリセットされます。";
    }

    public void GetMReset()
    {
        StartCoroutine(GetText2(IFS + "コムリセットメム"));
        TSM.text = "コムリセットメム：メモリを初期化します。";
    }

    public void GetReset()
    {
        StartCoroutine(GetText2(IFS + "コムリセナウ"));
        TSM.text = "コムリセナウ：スタックちゃんを再起動します。";
    }

    public void Gettalk1()
    {
        StartCoroutine(GetText2(IFS + "コムトーク1"));
        TSM.text = "コムトーク1：トーク1に設定した物を喋らせます。";
    }
    public void GetTalk2()
    {
        StartCoroutine(GetText2(IFS + "コムトーク2"));
        TSM.text = "コムトーク2：トーク2に設定した物を喋らせます。";
    }
    public void GetRol1()
    {
        StartCoroutine(GetText2(IFS + "コムロル1"));
        TSM.text = "コムロル1：ロール設定を1に切り替えます。";
    }
    public void GetRol2()
    {
        StartCoroutine(GetText2(IFS + "コムロル2"));
        TSM.text = "コムロル2：ロール設定を2に切り替えます。";
    }
    public void GetRol3()
    {
        StartCoroutine(GetText2(IFS + "コムロル3"));
        TSM.text = "コムロル3：ロール設定を3に切り替えます。";
    }
    public void GetV1()
    {
        StartCoroutine(GetText2(IFS + "コム0"));
        TSM.text = "コム0：ボリュームを0に設定します。";
    }
    public void GetV2()
    {
        StartCoroutine(GetText2(IFS + "コム50"));
        TSM.text = "コム50：ボリュームを50に設定します。";
    }
    public void GetV3()
    {
        StartCoroutine(GetText2(IFS + "コム100"));
        TSM.text = "コム100：ボリュームを100に設定します。";
    }
    public void GetV4()
    {
        StartCoroutine(GetText2(IFS + "コム200"));
        TSM.text = "コム200：ボリュームを200に設定します。";
    }
    /// <summary>
    /// Returns to ComCChk; coroutines still running stop when this object is destroyed by the scene
    /// load.
    /// </summary>
    public void GetBkMenu()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("ComCChk");

    }
    /// <summary>
    /// Started by GetClick; fetches a fixed forecast URL directly, not through the device, and
    /// shows the raw body in TA.
    /// </summary>
    IEnumerator GetText()
    {
        UnityWebRequest www = UnityWebRequest.Get("https://weather.tsukumijima.net/api/forecast/city/400040");
        yield return www.Send();

        // Only network errors take this branch. An HTTP error status still reaches the else
        // branch, so its body is shown in TA.
        if (www.isNetworkError)
        {
            Debug.Log(www.error);
        }
        else
        {
            Debug.Log(www.downloadHandler.text);
            byte[] result = www.downloadHandler.data;
            // Decodes the raw bytes explicitly as UTF-8 before showing them.
            string s = System.Text.Encoding.UTF8.GetString(result);
            TA.text = s;
        }
        // Disposed after either branch to release the request's native resources.
        www.Dispose();
    }

    /// <summary>
    /// Shared GET helper for every command button: it sends SD as given, shows the UTF-8 decoded
    /// response in TA and logs only network errors.
    /// </summary>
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
   
        // Sends the fixed timer command to the address the user entered on ComCChk.
        sb.Append(IFS);
        /* 
        クエリ文字列を付け加えます。
        */
        sb.Append("コムタイマーテン");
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
            // Unlike GetText2, this also checks HTTP error statuses, and neither branch updates
            // the UI.
            Debug.Log(request.error);
        }
        else
        {
            Debug.Log("Response code: " + request.responseCode);
        }
        request.Dispose();
    }
}

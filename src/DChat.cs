using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Networking;
using System.Text;


public class DChat : MonoBehaviour
{
  public InputField IF;
  private string    IFS;
  private string    RES;
  public Text       TA;
  public Text       IPT;
  private int       BA;
  private int       BE;
  private int       BC;

    // Start is called before the first frame update
    void Start()
    {
        // This is the server address prefix. The typed text is escaped and appended to it to form
        // the request URL.
        IFS = SocketIPS.IFD;
        IPT.text =IFS; 
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void CopyBoard(){
        // Copies the last reply. Before any reply arrives, RES is null.
        GUIUtility.systemCopyBuffer = @RES;
    }

       
    public void SendChat(){
        StartCoroutine(GetText2(IFS +System.Uri.EscapeDataString(IF.text)));
    }


    // サーバーにリクエストを送り、受け取った結果のbody部分を表示する
    IEnumerator GetText2(string SD )
    { 
        UnityWebRequest www = UnityWebRequest.Get(SD);
        yield return www.Send();

        // Only network failures take this branch. Any other response is parsed.
        if(www.isNetworkError)
        {
            Debug.Log(www.error);
        }else
        {
            Debug.Log(www.downloadHandler.text);
            byte[] bytes = www.downloadHandler.data;
            string returnString = Encoding.UTF8.GetString(bytes);
            //取得したデータを保存できる形に加工
           　 
            BA=returnString.IndexOf("body");
            // Keeps the text between the "body" and "/body" markers. For "<body>hi</body>", BA is
            // 1, BE is 9 and BC is 8, so Substring(6, 2) returns "hi".
            BE=returnString.IndexOf("/body");

            BC=BE-BA;
           　  
            // A reply without both markers in that order is shown as it came.
            if(BA < 0 || BC < 6)
            {
                TA.text = returnString;
                RES = returnString;
            }
            else
            {
                TA.text = returnString.Substring(BA + 5, BC - 6);
                RES = returnString.Substring(BA + 5, BC - 6);
            }
        }
        www.Dispose();
    }    
}

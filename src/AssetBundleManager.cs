/*
 * Loads Unity asset bundles from the StreamingAssets folder and serves sprites, fonts, text and
 * audio out of them by slot number. SetStreamAseetURL sets the static path, one of the two load
 * coroutines reads the bundle into the instance field assetBundleCache, and MAssetSet then copies
 * it into a slot of the static MemAsset table. The coroutine must therefore finish before
 * MAssetSet is called. The getters read only from MemAsset and return null when the slot is empty.
 */
using UnityEngine;
using System.Collections;

public class AssetBundleManager : MonoBehaviour
{
    private AssetBundle              assetBundleCache;//                                    抽出したアセットバンドル保存
    public  static string            SetUrl;//                                              アセットバンドルの場所を指定
    private static Sprite[]          Sprites;//                                             スプライトの保存場所を設置

    /// <summary>
    /// Static, so loaded bundles outlive this component and its scene; valid slots are 0 to 119,
    /// and any other number throws IndexOutOfRangeException, which the getters do not catch.
    /// </summary>
    public　static AssetBundle[]     MemAsset= new AssetBundle[120];//                     最大120個のアセットバンドル保存場所を確保

    public void SetStreamAseetURL(string URL)
    {
        // The path is cut at its last '/', dropping the final folder; for example,
        // "C:/Game/Game_Data" with URL "a.ab" gives "C:/Game/StreamingAssets/a.ab". A path with no
        // '/' makes index -1, and Substring throws.
        string dataPath = Application.dataPath;
        string removePath = "/";
        int  index = dataPath.LastIndexOf(removePath);
        SetUrl= dataPath.Substring(0, index) + "/StreamingAssets/" + URL;
    }
    public bool CHKAssetFile()
    {
        // Also false when SetUrl is null or empty, since File.Exists returns false for those
        // instead of throwing.
        if(!System.IO.File.Exists( SetUrl) ){
            return false;
        }
        return true;
    }

    // abファイルをキャッシュ経由で読み込むメソッド
    public IEnumerator LoadAssetBundleCoroutine( ) {
        // AssetBundleファイルを読み込んでCacheに保存する
        string bundleUrl = SetUrl;
        // The cache is keyed with version 1, so a bundle already cached under this URL is reused
        // rather than read again.
        WWW www = WWW.LoadFromCacheOrDownload(bundleUrl, 1);//1はバージョン
        // ダウンロードが終わるまで待つ
        while( !www.isDone ) {
            yield return null;
        }
        assetBundleCache = www.assetBundle; 
        // WWW クラスのメモリ解放
        www.Dispose( );
    }

    public IEnumerator LoadAssetBundleFile( ) {
        string bundleUrl = SetUrl;
        AssetBundleCreateRequest request = AssetBundle.LoadFromFileAsync(bundleUrl);
        while(!request.isDone) {
            yield return null;
        }
        Debug.Log (bundleUrl);
        assetBundleCache = request.assetBundle;
    }

    // アセットバンドルをキャッシュに保存 SANO=ファイルメモリ管理番号 ASC＝キャシュ化したファイル名
    public void AssetCashSet(int SANO,AssetBundle ASC)
    {
          MemAsset[SANO]= ASC;
    }
 
	public void MAssetSet(int SANO)
	{
		// Stores whatever the last finished load left in assetBundleCache, which is null if no
		// load on this instance has completed.
		MemAsset[SANO] = assetBundleCache;
	}

    // アセットバンドルからスプライトを抽出するメソッド
    public Sprite GetSpriteFromAssetBundle(string assetName,int SANO) {
        try{ 
            // An empty slot raises NullReferenceException, which is logged and turned into a null
            // return; an asset name missing from the bundle also gives null from LoadAsset.
            return MemAsset[SANO].LoadAsset<Sprite>(string.Format("{0}.png"   , assetName));
            }
        catch (System.NullReferenceException exception){
            Debug.Log(exception.ToString());
            return null;
        }
    }    

    // アルファ付アセットバンドルからスプライトを抽出するメソッド
    public Sprite GetMultipleSpriteFromAssetBundle(string assetName,string subname,int SANO) {
        try{ 
            // Sprites is static, so each call overwrites the previous array; Array.Find returns
            // null when no sub-sprite is named subname.
            Sprites = MemAsset[SANO].LoadAssetWithSubAssets<Sprite>(string.Format("{0}.png" , assetName));
            return System.Array.Find(Sprites, item => item.name == subname);            
        }
        catch (System.NullReferenceException exception){
            Debug.Log(exception.ToString());
            return null;
        }
    }

    // jpgファイル読み込みの場合
    public Sprite GetJPGSpriteFromAssetBundle(string assetName,int SANO) {
        try{ 
            return MemAsset[SANO].LoadAsset<Sprite>(string.Format("{0}.jpg"   , assetName));
             }
        catch (System.NullReferenceException exception){
            Debug.Log(exception.ToString());
            return null;
        }
    }    

    // アセットバンドルのフォントからフォント情報を抽出するメソッド
    public Font GetFontFromAssetBundle(string assetName,int SANO) {
       try{ 
            return MemAsset[SANO].LoadAsset<Font>(string.Format("{0}.otf", assetName));
            }
        catch (System.NullReferenceException exception){
            Debug.Log(exception.ToString());
            return null;
        }
    }

    // アセットバンドルからテキストを抽出するメソッド
    public TextAsset GetTextFromAssetBundle(string assetName,int SANO) {
        try{ 
            return MemAsset[SANO].LoadAsset<TextAsset>(string.Format("{0}.txt", assetName));
            }
        catch (System.NullReferenceException exception){
            Debug.Log(exception.ToString());
            return null;
        }
    }
    
    public AudioClip GetAudioFromAssetBundle(string assetName,int SANO,int Patan) {
        try{ 

            // Patan picks the file extension: 3 is wav, 2 is mp4 and 1 is ogg, and any other value
            // falls through to mp3.
            if (Patan == 3){return MemAsset[SANO].LoadAsset<AudioClip>(string.Format("{0}.wav", assetName));}
            if (Patan == 2){return MemAsset[SANO].LoadAsset<AudioClip>(string.Format("{0}.mp4", assetName));}
            if (Patan == 1){return MemAsset[SANO].LoadAsset<AudioClip>(string.Format("{0}.ogg", assetName));}
            //デフォルト
            return MemAsset[SANO].LoadAsset<AudioClip>(string.Format("{0}.mp3", assetName));

        }
        catch (System.NullReferenceException exception){
            Debug.Log(exception.ToString());
            return null;
        }
    }
}

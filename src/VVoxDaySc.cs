/*
 * Edits one of three dated message records in OutPutText.ScheduleMes, picked by the static DNo.
 * Start fills the voice dropdown, then splits ScheduleMes[DNo] into month and day sliders, the
 * dropdown index and the input field text. Update labels the sliders as month and day. ExitTxt
 * previews the rebuilt record, and BuckButton both previews and stores it before returning to
 * DayMesDat.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class VVoxDaySc :MonoBehaviour
{
    public Dropdown dropdown;
    public Button BKBT;
    public Slider SliM,SliD;
    public Text PM,PD,PA;
    public InputField IFA;

    /// <summary>
    /// Start uses this directly as the ScheduleMes index, while ExitTxt and BuckButton act only for
    /// 1, 2 or 3, which give the tags DS1 to DS3.
    /// </summary>
    public static int DNo;
    static string[] DEVD = new string[10];
    //保存しているデータを読み込み、保存形式用の配列に代入	
    void Start()
    {
		//ドロップダウンリストの内容をここに設定
		if (dropdown)
		{
			dropdown.ClearOptions();

			List<string> dataList = new List<string>();
			// Option 0 is blank, and a record keeps the option position, not its label, so
			// inserting or reordering entries changes what every stored index means.
			dataList.Add("");
			dataList.Add("ずんだもん(あまあま)");
			dataList.Add("四国めたん(ノーマル)");
			dataList.Add("ずんだもん(ノーマル)");
			dataList.Add("四国めたん(セクシー)");
			dataList.Add("ずんだもん(セクシー)");
			dataList.Add("四国めたん(ツンツン)");
			dataList.Add("ずんだもん(ツンツン)");
			dataList.Add("春日部つむぎ(ノーマル)");
			dataList.Add("波音リツ(ノーマル)");
			dataList.Add("雨晴はう(ノーマル)");
			dataList.Add("玄野武宏(ノーマル)");
			dataList.Add("白上虎太郎(ふつう)");
			dataList.Add("青山龍星(ノーマル)");
			dataList.Add("冥鳴ひまり(ノーマル)");
			dataList.Add("九州そら(あまあま)");
			dataList.Add("九州そら(ノーマル)");
			dataList.Add("九州そら(セクシー)");
			dataList.Add("九州そら(ツンツン)");
			dataList.Add("九州そら(ささやき)");
			dataList.Add("もち子さん(ノーマル)");
			dataList.Add("剣崎雌雄(ノーマル)");
			dataList.Add("ずんだもん(ささやき)");
			dataList.Add("WhiteCUL(ノーマル)");
			dataList.Add("WhiteCUL(たのしい)");
			dataList.Add("WhiteCUL(かなしい)");
			dataList.Add("WhiteCUL(びえーん)");
			dataList.Add("後鬼(人間Ver)");
			dataList.Add("後鬼(ぬいぐるみVer)");
			dataList.Add("No.7(ノーマル)");
			dataList.Add("No.7(アナウンス)");
			dataList.Add("No.7(読み聞かせ)");
			dataList.Add("白上虎太郎(わーい)");
			dataList.Add("白上虎太郎(びくびく)");
			dataList.Add("白上虎太郎(おこ)");
			dataList.Add("白上虎太郎(びえーん)");
			dataList.Add("四国めたん(ささやき)");
			dataList.Add("四国めたん(ヒソヒソ)");
			dataList.Add("ずんだもん(ひそひそ)");
			dataList.Add("玄野武宏(喜び)");
			dataList.Add("玄野武宏(ツンギレ)");
			dataList.Add("玄野武宏(悲しみ)");
			dataList.Add("ちび式じい(ノーマル)");
			dataList.Add("櫻歌ミコ(ノーマル)");
			dataList.Add("櫻歌ミコ(第二形態)");
			dataList.Add("櫻歌ミコ(ロリ)");
			dataList.Add("小夜/SAYO(ノーマル)");
			dataList.Add("ナースロボ＿タイプＴ(ノーマル)");
			dataList.Add("ナースロボ＿タイプＴ(楽々)");
			dataList.Add("ナースロボ＿タイプＴ(恐怖)");
			dataList.Add("ナースロボ＿タイプＴ(内緒話)");
			dataList.Add("聖騎士 紅桜(ノーマル)");
			dataList.Add("雀松朱司(ノーマル)");
			dataList.Add("麒ヶ島宗麟(ノーマル)");
			dataList.Add("春歌ナナ(ノーマル)");
			dataList.Add("猫使アル(ノーマル)");
			dataList.Add("猫使アル(おちつき)");
			dataList.Add("猫使アル(うきうき)");
			dataList.Add("猫使ビィ(ノーマル)");
			dataList.Add("猫使ビィ(おちつき)");
			dataList.Add("猫使ビィ(人見知り)");
			dataList.Add("中国うさぎ(ノーマル)");
			dataList.Add("中国うさぎ(おどろき)");
			dataList.Add("中国うさぎ(こわがり)");
			dataList.Add("中国うさぎ(へろへろ)");
			dataList.Add("波音リツ(クイーン)");
			dataList.Add("もち子さん(セクシー／あん子)");
			

			// The options go in before the saved index is applied below, so that index refers to
			// this list.
			dropdown.AddOptions(dataList);
		}
    	// The layout is tag,month,day,voice index,text, and the limit of 5 keeps commas inside the
    	// text. For example, DS2,12,25,3,hello gives month 12, day 25 and option 3. Fewer than
    	// five fields makes DEVD[4] throw, and a non-number in fields 1 to 3 makes int.Parse
    	// throw.
    	DEVD = OutPutText.ScheduleMes[DNo].Split(',', 5);

    	dropdown.value = int.Parse(DEVD[3]);
		IFA.text = DEVD[4];
		SliM.value = int.Parse(DEVD[1]);
		SliD.value = int.Parse(DEVD[2]);
    }

    void Update()
    {
    	PM.text = SliM.value+"月";
    	PD.text = SliD.value+"日";
    }
    public void ExitTxt(){
    	if(DNo == 1)
   		{
    		PA.text = "DS1,"+SliM.value+","+SliD.value+","+dropdown.value+","+IFA.text;
    	}
    	if(DNo == 2)
   		{
    		PA.text = "DS2,"+SliM.value+","+SliD.value+","+dropdown.value+","+IFA.text;
    	}
    	if(DNo == 3)
   		{
    		PA.text = "DS3,"+SliM.value+","+SliD.value+","+dropdown.value+","+IFA.text;
    	}
    }
    public void BuckButton(){
    	if(DNo == 1)
   		{
    		PA.text = "DS1,"+SliM.value+","+SliD.value+","+dropdown.value+","+IFA.text;
    		// The stored string matches the preview, so what PA shows is what Start will parse
    		// next time.
    		OutPutText.ScheduleMes[1] = "DS1,"+SliM.value+","+SliD.value+","+dropdown.value+","+IFA.text;
    	}
    	if(DNo == 2)
   		{
    		PA.text = "DS2,"+SliM.value+","+SliD.value+","+dropdown.value+","+IFA.text;
    		OutPutText.ScheduleMes[2] = "DS2,"+SliM.value+","+SliD.value+","+dropdown.value+","+IFA.text;
    	}
    	if(DNo == 3)
   		{
    		PA.text = "DS3,"+SliM.value+","+SliD.value+","+dropdown.value+","+IFA.text;
    		OutPutText.ScheduleMes[3] = "DS3,"+SliM.value+","+SliD.value+","+dropdown.value+","+IFA.text;
    	}
    	SceneManager.LoadScene("DayMesDat");
    }
}

/*
 * Edits the single weekly message record OutPutText.WEEKM. Start fills the voice dropdown, then
 * parses WEEKM into a weekday slider, the dropdown index and the input field. Update names the
 * weekday, ExitTxt previews the rebuilt record in PA, and BuckButton stores the same string and
 * returns to DayMesDat. The record is always saved with the tag WS1, and the tag read back is
 * ignored.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class VVoxWeek : MonoBehaviour
{
    public Dropdown dropdown;
    public Slider SliW;
    public Text PW,PA;
    public InputField IFA;
    /// <summary>
    /// Holds the split fields of WEEKM. Split replaces this array, so its length is the field
    /// count, at most four.
    /// </summary>
    static string[] DEVD = new string[10];
    
    //保存しているデータを読み込み、保存形式用の配列に代入
    void Start()
    {
		//ドロップダウンリストの内容をここに設定
		if (dropdown)
		{
			dropdown.ClearOptions();

			List<string> dataList = new List<string>();
			// Option 0 is blank, and the record stores the option position, so reordering or
			// inserting entries changes what existing records select.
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
			

			dropdown.AddOptions(dataList);
		}

    	// WEEKM needs at least four fields. Fewer throws IndexOutOfRangeException, and a
    	// non-number in field 1 or 2 makes int.Parse throw. The text comes back whole, commas
    	// included.
    	DEVD = OutPutText.WEEKM.Split(',', 4);

    	// For example, WS1,3,5,hello selects option 5, fills the field with hello and sets the
    	// slider to 3, shown as Wednesday. The options were added above, so index 5 refers to that
    	// list.
    	dropdown.value = int.Parse(DEVD[2]);
		IFA.text = DEVD[3];
		SliW.value = int.Parse(DEVD[1]);
    }

    // Update is called once per frame
    void Update()
    {
    	// 0 is Sunday and 1 to 6 are Monday to Saturday; a value outside 0 to 6 keeps the previous
    	// label.
    	if(SliW.value == 1){PW.text = "月曜日";}
    	if(SliW.value == 2){PW.text = "火曜日";}
    	if(SliW.value == 3){PW.text = "水曜日";}
    	if(SliW.value == 4){PW.text = "木曜日";}
    	if(SliW.value == 5){PW.text = "金曜日";}
    	if(SliW.value == 6){PW.text = "土曜日";}
    	if(SliW.value == 0){PW.text = "日曜日";}
    }
    public void ExitTxt(){
   		// This uses the same format as the stored record, so PA shows exactly what BuckButton
   		// would save.
   		PA.text = "WS1,"+SliW.value+","+dropdown.value+","+IFA.text;
    }
    /// <summary>
    /// Stores the slider value as text, which must be a whole number for the int.Parse on reload,
    /// then returns to DayMesDat.
    /// </summary>
    public void BuckButton(){
		OutPutText.WEEKM = "WS1,"+SliW.value+","+dropdown.value+","+IFA.text;
    	SceneManager.LoadScene("DayMesDat");
    }
}

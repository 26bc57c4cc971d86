/*
 * Fills a voice dropdown and keeps its selected index in the static DPP, so other scenes can set
 * and read it. A saved index has to be in DPP before this Start copies it into the dropdown; after
 * that, Update copies the dropdown's current value back into DPP every frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DropSetP: MonoBehaviour
{
    public Dropdown dropdown;
    
    /// <summary>
    /// Static and shared across scenes; it holds an index into the list built in Start, not a name.
    /// </summary>
    public static int DPP;

    // Start is called before the first frame update
    void Start()
    {
    if (dropdown) {
    // すべて消して、用意したリストを格納する
                dropdown.ClearOptions ();
                List<string> items = new List<string>();
                // Entry 0 is an empty label, so index 0 shows blank; the 66 names follow at
                // indices 1 to 66.
                items.Add("");
                // Saved records store these positions, so inserting, removing or reordering
                // entries changes which name an existing record selects.
                items.Add("ずんだもん(あまあま)");
                items.Add("四国めたん(ノーマル)");
                items.Add("ずんだもん(ノーマル)");
                items.Add("四国めたん(セクシー)");
                items.Add("ずんだもん(セクシー)");
                items.Add("四国めたん(ツンツン)");
                items.Add("ずんだもん(ツンツン)");
                items.Add("春日部つむぎ(ノーマル)");
                items.Add("波音リツ(ノーマル)");
                items.Add("雨晴はう(ノーマル)");
                items.Add("玄野武宏(ノーマル)");
                items.Add("白上虎太郎(ふつう)");
                items.Add("青山龍星(ノーマル)");
                items.Add("冥鳴ひまり(ノーマル)");
                items.Add("九州そら(あまあま)");
                items.Add("九州そら(ノーマル)");
                items.Add("九州そら(セクシー)");
                items.Add("九州そら(ツンツン)");
                items.Add("九州そら(ささやき)");
                items.Add("もち子さん(ノーマル)");
                items.Add("剣崎雌雄(ノーマル)");
                items.Add("ずんだもん(ささやき)");
                items.Add("WhiteCUL(ノーマル)");
                items.Add("WhiteCUL(たのしい)");
                items.Add("WhiteCUL(かなしい)");
                items.Add("WhiteCUL(びえーん)");
                items.Add("後鬼(人間Ver)");
                items.Add("後鬼(ぬいぐるみVer)");
                items.Add("No.7(ノーマル)");
                items.Add("No.7(アナウンス)");
                items.Add("No.7(読み聞かせ)");
                items.Add("白上虎太郎(わーい)");
                items.Add("白上虎太郎(びくびく)");
                items.Add("白上虎太郎(おこ)");
                items.Add("白上虎太郎(びえーん)");
                items.Add("四国めたん(ささやき)");
                items.Add("四国めたん(ヒソヒソ)");
                items.Add("ずんだもん(ひそひそ)");
                items.Add("玄野武宏(喜び)");
                items.Add("玄野武宏(ツンギレ)");
                items.Add("玄野武宏(悲しみ)");
                items.Add("ちび式じい(ノーマル)");
                items.Add("櫻歌ミコ(ノーマル)");
                items.Add("櫻歌ミコ(第二形態)");
                items.Add("櫻歌ミコ(ロリ)");
                items.Add("小夜/SAYO(ノーマル)");
                items.Add("ナースロボ＿タイプＴ(ノーマル)");
                items.Add("ナースロボ＿タイプＴ(楽々)");
                items.Add("ナースロボ＿タイプＴ(恐怖)");
                items.Add("ナースロボ＿タイプＴ(内緒話)");
                items.Add("聖騎士 紅桜(ノーマル)");
                items.Add("雀松朱司(ノーマル)");
                items.Add("麒ヶ島宗麟(ノーマル)");
                items.Add("春歌ナナ(ノーマル)");
                items.Add("猫使アル(ノーマル)");
                items.Add("猫使アル(おちつき)");
                items.Add("猫使アル(うきうき)");
                items.Add("猫使ビィ(ノーマル)");
                items.Add("猫使ビィ(おちつき)");
                items.Add("猫使ビィ(人見知り)");
                items.Add("中国うさぎ(ノーマル)");
                items.Add("中国うさぎ(おどろき)");
                items.Add("中国うさぎ(こわがり)");
                items.Add("中国うさぎ(へろへろ)");
                items.Add("波音リツ(クイーン)");
                items.Add("もち子さん(セクシー／あん子)");
                dropdown.AddOptions (items);
        }
        // Set after the list is filled, so the stored index refers to the new options.
        dropdown.value=DPP;
    }



    // Update is called once per frame
    void Update()
    {
        // Polling each frame keeps DPP equal to the user's current choice without a change
        // listener.
        DPP = dropdown.value;
    }
}

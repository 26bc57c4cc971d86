/*
 * Schedule message menu: Start shows entries 1 to 3 of OutPutText.ScheduleMes and the weekly text.
 * The buttons pick a day slot on VVoxDaySc.DNo before loading its editor, open the weekly editor,
 * or return to the alarm menu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DayMesLD: MonoBehaviour
{
    public Text TA;
    public Text TB;
    public Text TC;
    public Text TD;

    // Start is called before the first frame update
    void Start()
    {
        TA.text = OutPutText.ScheduleMes[1];
        TB.text = OutPutText.ScheduleMes[2];
        TC.text = OutPutText.ScheduleMes[3];
        TD.text = OutPutText.WEEKM;

    }

    // Update is called once per frame
    void Update()
    {
        
    }
         
    public void ButtonSKASet(){
        VVoxDaySc.DNo = 1;
        SceneManager.LoadScene("DaySchedule");
    }

    public void ButtonSKBSet(){
        VVoxDaySc.DNo = 2;
        SceneManager.LoadScene("DaySchedule");
    }

    public void ButtonSKCSet(){
        VVoxDaySc.DNo = 3;
        SceneManager.LoadScene("DaySchedule");
    }

    public void ButtonWEEKSet(){
        SceneManager.LoadScene("WeekSchedule");
    }

    public void BKMenu(){
        SceneManager.LoadScene("AlarmMenu");
    }
}

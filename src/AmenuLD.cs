/*
 * Alarm menu scene: Start shows two sleep-time strings from OutPutText, and each button handler
 * picks a slot on the target editor's static field and then loads that editor's scene. The slot
 * must be set before LoadScene because the editors read it in their Start, and the static field
 * keeps it across the load.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AmenuLD: MonoBehaviour
{
    public Button BTA;
    public Button BTB;

    public Button BTC;   
 
    public Button BTD;  
 
    public Button BTE; 

    public Button BTF; 

    public Button BTG; 

    public Button BTMA; 
    
    public Text SlpA;
    
    public Text SlpE;
     

    // Start is called before the first frame update
    void Start()
    {
        // Both texts are read once, so they show OutPutText as it stood when the menu opened.
        SlpA.text = OutPutText.STSM;
        SlpE.text = OutPutText.STLM;
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    public void ButtonALSet(){
        // Slots 1 to 5 select ALM1 to ALM5 in AlSDat.
        AlSDat.ALNo = 1;
        SceneManager.LoadScene("AlarmSet");
    }

    public void ButtonAL2Set(){
        AlSDat.ALNo = 2;
        SceneManager.LoadScene("AlarmSet");
    }

    public void ButtonAL3Set(){
        AlSDat.ALNo = 3;
        SceneManager.LoadScene("AlarmSet");
    }

    public void ButtonAL4Set(){
        AlSDat.ALNo = 4;
        SceneManager.LoadScene("AlarmSet");
    }  
       
    public void ButtonAL5Set(){
        AlSDat.ALNo = 5;
        SceneManager.LoadScene("AlarmSet");
    }       

    public void ButtonSLFSet(){
        VVoxSleep.DNo = 1;
        SceneManager.LoadScene("SlpTime");
    }

    public void ButtonSLESet(){
        VVoxSleep.DNo = 2;
        SceneManager.LoadScene("SlpTime");
    }

       
    public void ASKAlarmSet(){
        // Slots 1 to 5 select the records MSA to MSE in ALDScheSet.
        ALDScheSet.ALNo = 1;
        SceneManager.LoadScene("ALDSchedule");
    }    
 
    public void BSKAlarmSet(){
        ALDScheSet.ALNo = 2;
        SceneManager.LoadScene("ALDSchedule");
    }    

    public void CSKAlarmSet(){
        ALDScheSet.ALNo = 3;
        SceneManager.LoadScene("ALDSchedule");
    } 

    public void DSKAlarmSet(){
        ALDScheSet.ALNo = 4;
        SceneManager.LoadScene("ALDSchedule");
    } 

    public void ESKAlarmSet(){
        ALDScheSet.ALNo = 5;
        SceneManager.LoadScene("ALDSchedule");
    } 

   public void ButtonWAlmASet(){
        // Only three week-alarm slots are offered here.
        VVWeekAl.ALNo = 1;
        SceneManager.LoadScene("WeekAlarm");
   }          

   public void ButtonWAlmBSet(){
        VVWeekAl.ALNo = 2;
        SceneManager.LoadScene("WeekAlarm");
   }  

   public void ButtonWAlmCSet(){
        VVWeekAl.ALNo = 3;
        SceneManager.LoadScene("WeekAlarm");
   }  

   public void ButtonBKSet(){
        SceneManager.LoadScene("Main");

   }        

   public void ButtonMvSK(){
        SceneManager.LoadScene("DayMesDat");

   }        
   
   public void BMvSChK(){
        SceneManager.LoadScene("SkeMenu");

   }

}

/*
 * Reports achievement unlocks to the active Social platform and opens its achievements view. Each
 * ShowAchive method sends 100 percent progress for one fixed ID, which completes it, and ignores
 * the result. showMyAchievement shows the view only when the user is signed in. Otherwise it only
 * starts sign-in and, on success, saves the user name under "name" the same way HomeButton does.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;


public class ShowBoard : MonoBehaviour
{
    
    public Text userTxt;
    
    

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void ShowAchive1()
    {
        // Progress is a percentage, so 100 unlocks the achievement in one call; the empty callback
        // drops any failure.
        Social.ReportProgress ("ACHIEVEMENT_ID_1",100, (bool success)=>
        {});
        
    }
    public void ShowAchive2()
    {
        Social.ReportProgress ("ACHIEVEMENT_ID_2",100, (bool success2)=>
        {});
    }
    public void ShowAchive3()
    {
        Social.ReportProgress ("ACHIEVEMENT_ID_3",100, (bool success3)=>
        {});
    }
    public void ShowAchive4()
    {
        Social.ReportProgress ("ACHIEVEMENT_ID_4",100, (bool success4)=>
        {});
    }
    public void ShowAchive5()
    {
        Social.ReportProgress ("ACHIEVEMENT_ID_5",100, (bool success3)=>
        {});
    }
    public void ShowAchive6()
    {
        Social.ReportProgress ("ACHIEVEMENT_ID_6",100, (bool success3)=>
        {});
    }
    public void ShowAchive7()
    {
        Social.ReportProgress ("ACHIEVEMENT_ID_7",100, (bool success3)=>
        {});
    }
    public void ShowAchive8()
    {
        Social.ReportProgress ("ACHIEVEMENT_ID_8",100, (bool success3)=>
        {});
    }
    public void ShowAchive9()
    {
        Social.ReportProgress ("ACHIEVEMENT_ID_9",100, (bool success3)=>
        {});
    }
    public void ShowAchive10()
    {
        Social.ReportProgress ("ACHIEVEMENT_ID_10",100, (bool success3)=>
        {});
    }
    
     public void showMyAchievement()
     {
         if (Social.localUser.authenticated)
		{
			Social.ShowAchievementsUI();
		}
		else
		{
		 // After a successful sign-in the view is not opened, so a second call is needed to show
		 // it.
		 Social.localUser.Authenticate((bool success) => {
		 if (!success) return;
		 userTxt.text=Social.localUser.userName;
        PlayerPrefs.SetString("name", userTxt.text);
    });
    
		}
     }


}

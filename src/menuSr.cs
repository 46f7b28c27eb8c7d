/*
 * A three-button carousel without score gates. leftMove turns buttons outside the front slot and
 * swaps animator controllers, onAnimComp sends the front button back to index 0, and a click on a
 * front vehicle button loads scene 2. LoadScene adds a second front slot at sibling index 29 for
 * buttons named CAR1 to CAR30. It maps them to LevelManager.currentLevel 0 to 29 and loads scene 3
 * once the saved "LevNo" allows it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menuSr : MonoBehaviour {


    /// <summary>
    /// Animators of this button and of the buttons in animObj1 and animObj2; Start fills them.
    /// </summary>
    Animator animator;

    Animator animator2;
    Animator animator3;
    public GameObject animObj1;
    public GameObject animObj2;

    /// <summary>
    /// These flags are static and shared by every instance; only leftMove sets them, and Awake
    /// resets them.
    /// </summary>
    public static bool isLeft;
    public static bool isRight;

    void Awake()
    {
        // Reset on each scene load, so the first leftMove does not reuse a direction from an
        // earlier scene.
        isLeft = false;
        isRight = false;
    }
    // Use this for initialization
    void Start () {
        // leftMove reads the controller name of this animator, so a controller must be assigned
        // before any click; animObj1 and animObj2 must be set in the scene.
        animator = gameObject.GetComponent<Animator>();

        animator2 = animObj1.GetComponent<Animator>();
        animator3 = animObj2.GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update () {

        

       
    }

    public void onAnimComp()
    {

        // Only the first match moves, checked in the order this, animObj1, animObj2. With siblings
        // A, B, C, moving C to 0 gives C, A, B, so the button at index 1 becomes the front.
        if (transform.GetSiblingIndex() == 2)
        {
            transform.SetSiblingIndex(0);
        }
        else if (animObj1.transform.GetSiblingIndex() == 2)
        {
            animObj1.transform.SetSiblingIndex(0);
        }
        else if (animObj2.transform.GetSiblingIndex() == 2)
        {
            animObj2.transform.SetSiblingIndex(0);
        }
        else if (transform.GetSiblingIndex() == 29)
        {
            // The same rotation applies to a front slot at index 29. Moving that button to 0
            // shifts every earlier sibling up one, so the button at 28 becomes 29.
            transform.SetSiblingIndex(0);
        }
        else if (animObj1.transform.GetSiblingIndex() == 29)
        {
            animObj1.transform.SetSiblingIndex(0);
        }
        else if (animObj2.transform.GetSiblingIndex() == 29)
        {
            animObj2.transform.SetSiblingIndex(0);
        }

    }

    public void leftMove()
    {

        // A button at index 2 is the selection and skips rotation. Every other index goes through
        // the cases below; an index with no matching case keeps the previous shared direction.
        if (transform.GetSiblingIndex() != 2)
        {

            //default state changes
            if (transform.GetSiblingIndex() == 0 && animator.runtimeAnimatorController.name == "Button3")
            {
                // From index 0 with Button3 or Button2, the button moves to 1, which pushes the
                // old index-1 sibling down to 0, and the turn is to the left.
                transform.SetSiblingIndex(1);
                isLeft = true;
                isRight = false;
            }
            else if (transform.GetSiblingIndex() == 0 && animator.runtimeAnimatorController.name == "Button2")
            {
                transform.SetSiblingIndex(1);
                isLeft = true;
                isRight = false;
            }
            else if (transform.GetSiblingIndex() == 1 && animator.runtimeAnimatorController.name == "Button1")
            {

                // At index 1 with Button1, the controller the left case assigns, a further click
                // turns right without moving the button.
                isLeft = false;
                isRight = true;
            }
            else if (transform.GetSiblingIndex() == 0 && animator.runtimeAnimatorController.name == "Button")
            {
                // From index 0 with the plain Button controller, the button still moves to 1, but
                // the turn is to the right.
                transform.SetSiblingIndex(1);
                 
                isRight = true;
                isLeft = false;
            }
            else if (transform.GetSiblingIndex() == 1 && animator.runtimeAnimatorController.name == "Button4")
            {
                
                // Button4, which the right case assigns, keeps the turn going right from index 1.
                isRight = true;
                isLeft = false;
            }

         

            if(isLeft)
            {

                // In a left turn this button gets Button1. Each other button gets Button at index
                // 2 or Button2 at index 0; a button at any other index keeps its current
                // controller.
                animator.runtimeAnimatorController = Resources.Load("Button1") as RuntimeAnimatorController;

                if (animObj1.transform.GetSiblingIndex() == 2)
                {
                    animator2.runtimeAnimatorController = Resources.Load("Button") as RuntimeAnimatorController;
                }
                else if (animObj1.transform.GetSiblingIndex() == 0)
                {
                    animator2.runtimeAnimatorController = Resources.Load("Button2") as RuntimeAnimatorController;
                }
                if (animObj2.transform.GetSiblingIndex() == 2)
                {
                    animator3.runtimeAnimatorController = Resources.Load("Button") as RuntimeAnimatorController;
                }
                else if (animObj2.transform.GetSiblingIndex() == 0)
                {
                    animator3.runtimeAnimatorController = Resources.Load("Button2") as RuntimeAnimatorController;
                }
            }
            else if(isRight)
            {
                // The right turn mirrors the left one with Button4, Button3 and Button5.
                animator.runtimeAnimatorController = Resources.Load("Button4") as RuntimeAnimatorController;

                if (animObj1.transform.GetSiblingIndex() == 2)
                {
                    animator2.runtimeAnimatorController = Resources.Load("Button3") as RuntimeAnimatorController;
                }
                else if (animObj1.transform.GetSiblingIndex() == 0)
                {
                    animator2.runtimeAnimatorController = Resources.Load("Button5") as RuntimeAnimatorController;
                }
                if (animObj2.transform.GetSiblingIndex() == 2)
                {
                    animator3.runtimeAnimatorController = Resources.Load("Button3") as RuntimeAnimatorController;
                }
                else if (animObj2.transform.GetSiblingIndex() == 0)
                {
                    animator3.runtimeAnimatorController = Resources.Load("Button5") as RuntimeAnimatorController;
                }
            }

            // All three animators are switched on so the new controllers play together.
            animator.enabled = true;

            animator2.enabled = true;
            animator3.enabled = true;
        }
        else if (gameObject.name == "CARRED")
        {
            // All three front vehicle buttons load scene 2, and none of them sets a bike type or
            // checks a score.
            LoadingScreen46.show();
            Application.LoadLevel(2);
           
        }
        else if (gameObject.name == "CARBLUE")
        {
            LoadingScreen46.show();
            Application.LoadLevel(2);
           
        }
        else if (gameObject.name == "CARYELLOW")
        {
            LoadingScreen46.show();
            Application.LoadLevel(2);
           
        }
    }

    public void LoadScene()
    {
        // Level buttons act only from sibling index 29; at other indices this method does nothing.
        if (transform.GetSiblingIndex() == 29)
        {
            if (gameObject.name == "CAR1")
            {
                // CAR1 always loads, with currentLevel 0, whatever is stored under LevNo.
                LoadingScreen46.show();
                LevelManager.currentLevel = 0;
                Application.LoadLevel(3);

            }
            else if (gameObject.name == "CAR2" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                // Every later button needs a stored LevNo above zero. Destination stores
                // currentLevel + 3 when a level ends, so finishing level 0 stores 3, which passes
                // this check for CAR2 through CAR30 at once.
                LoadingScreen46.show();
                // Each button's number minus one is its currentLevel, so CAR2 gives 1.
                LevelManager.currentLevel = 1;
                // currentLevel is static, so the value set just before the load keeps it through
                // the scene change.
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR3" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 2;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR4" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 3;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR5" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 4;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR6" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 5;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR7" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 6;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR8" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 7;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR9" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 8;
                Application.LoadLevel(3);
            }

            else if (gameObject.name == "CAR10" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                // Names are compared as whole strings, so CAR1 does not match CAR10, which maps to
                // currentLevel 9.
                LoadingScreen46.show();
                LevelManager.currentLevel = 9;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR11" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 10;
                Application.LoadLevel(3);
            }

            else if (gameObject.name == "CAR12" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 11;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR13" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 12;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR14" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 13;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR15" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                // Branches differ only in name and index, so a new level needs one more branch
                // with the next name and currentLevel.
                LoadingScreen46.show();
                LevelManager.currentLevel = 14;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR16" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 15;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR17" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 16;
                Application.LoadLevel(3);
            }

            else if (gameObject.name == "CAR18" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 17;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR19" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 18;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR20" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 19;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR21" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 20;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR22" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 21;
                Application.LoadLevel(3);
            }

            else if (gameObject.name == "CAR23" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 22;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR24" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 23;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR25" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 24;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR26" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 25;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR27" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 26;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR28" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 27;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR29" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                LoadingScreen46.show();
                LevelManager.currentLevel = 28;
                Application.LoadLevel(3);
            }
            else if (gameObject.name == "CAR30" && PlayerPrefs.GetInt("LevNo") > 0)
            {
                // CAR30 is the last handled name, with currentLevel 29. A button at index 29 with
                // any other name, or with LevNo at zero or below, loads nothing.
                LoadingScreen46.show();
                LevelManager.currentLevel = 29;
                Application.LoadLevel(3);
            }
        }
        



    }
}

/*
 * Runs one of three rotating vehicle buttons, each treating sibling index 2 as the front slot.
 * Clicking a button elsewhere moves it forward and swaps the animator controllers on it and on
 * animObj1 and animObj2; onAnimComp then sends the front button back to 0. Clicking the front
 * button sets SwipeSimpleCS.bikeType and loads scene 2 if the saved "BScore" allows it; otherwise
 * it shows a help text, which LateUpdate hides again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuDragSR : MonoBehaviour
{

    Animator animator;
    Animator animator2;
    Animator animator3;
    public GameObject animObj1;
    public GameObject animObj2;

    /// <summary>
    /// These flags are static, so every instance shares them, and leftMove reuses their last values
    /// when none of its cases match.
    /// </summary>
    public static bool isLeft;
    public static bool isRight;

    public GameObject helptext1;
    public GameObject helptext2;

    /// <summary>
    /// Timer for hiding help text; each instance only advances it for the text that belongs to its
    /// own object name.
    /// </summary>
    float counter;

    void Awake()
    {
        isLeft = false;
        isRight = false;
    }
    // Use this for initialization
    void Start()
    {
        // animObj1 and animObj2 must be assigned in the scene, and leftMove needs these cached
        // animators.
        animator = gameObject.GetComponent<Animator>();

        animator2 = animObj1.GetComponent<Animator>();
        animator3 = animObj2.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {




    }

    void LateUpdate()
    {

        // The help text hides itself after 2 s, about 120 frames at 60 fps.
        if (helptext1 != null && helptext1.activeSelf && gameObject.name == "CARBLUE")
        {
            counter += Time.deltaTime;
            if (counter >= 2f)
            {
                counter = 0f;
                helptext1.SetActive(false);

            }

        }

        if (helptext2 != null && helptext2.activeSelf && gameObject.name == "CARYELLOW")
        {
            counter += Time.deltaTime;
            if (counter >= 2f)
            {
                counter = 0f;
                helptext2.SetActive(false);

            }

        }




        // The text is also hidden in the same frame that its button leaves the front slot.
        if (helptext1 != null && helptext1.activeSelf && gameObject.name == "CARBLUE" && transform.GetSiblingIndex() != 2)
        {

            helptext1.SetActive(false);
        }

        if (helptext2 != null && helptext2.activeSelf && gameObject.name == "CARYELLOW" && transform.GetSiblingIndex() != 2)
        {

            helptext2.SetActive(false);
        }



    }

    public void onAnimComp()
    {

        // Only the first match in this order moves. With siblings A, B, C, moving C to 0 gives C,
        // A, B, so the button at index 1 becomes the front.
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

    }

    public void leftMove()
    {

        // Only buttons outside the front slot rotate; the front button falls through to the
        // selection branches below.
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

                // Button1 is the controller the left case assigns, so a further click from index 1
                // turns right without moving the button.
                isLeft = false;
                isRight = true;
            }
            else if (transform.GetSiblingIndex() == 0 && animator.runtimeAnimatorController.name == "Button")
            {
                transform.SetSiblingIndex(1);

                isRight = true;
                isLeft = false;
            }
            else if (transform.GetSiblingIndex() == 1 && animator.runtimeAnimatorController.name == "Button4")
            {

                isRight = true;
                isLeft = false;
            }



            if (isLeft)
            {

                // In a left turn this button gets Button1; each other button gets Button at index
                // 2 or Button2 at index 0, and a button at any other index keeps its controller.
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
            else if (isRight)
            {
                // The right turn mirrors this with Button4, Button3 and Button5.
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

            animator.enabled = true;

            animator2.enabled = true;
            animator3.enabled = true;
        }
        else if (gameObject.name == "CARRED")
        {
            LoadingScreen46.show();
            // Red needs no score; blue needs a saved BScore of at least 200, and yellow at least
            // 500.
            SwipeSimpleCS.bikeType = 1;
            Application.LoadLevel(2);
           
        }
        else if (gameObject.name == "CARBLUE" && PlayerPrefs.GetFloat("BScore") >= 200f)
        {
            LoadingScreen46.show();
            SwipeSimpleCS.bikeType = 2;
            Application.LoadLevel(2);
           
        }
        else if (gameObject.name == "CARYELLOW" && PlayerPrefs.GetFloat("BScore") >= 500f)
        {
            LoadingScreen46.show();
            SwipeSimpleCS.bikeType = 3;
            Application.LoadLevel(2);
           
        }

        else if (gameObject.name == "CARBLUE" && PlayerPrefs.GetFloat("BScore") < 200f)
        {
            // A BScore of 150 lands here and shows only the blue hint.
            helptext1.SetActive(true);
            helptext2.SetActive(false);
        }

        else if (gameObject.name == "CARYELLOW" && PlayerPrefs.GetFloat("BScore") < 500f)
        {
            helptext2.SetActive(true);
            helptext1.SetActive(false);
        }


    }
}

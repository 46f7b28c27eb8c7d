using UnityEngine;

/// <summary>
/// Handles the exit prompt, the back key and plain scene loads from menu buttons.
/// </summary>
public class homebuttonscripts : MonoBehaviour
{
    public GameObject exitAlert;
    /// <summary>
    /// Static, so every instance shares the prompt state; Awake clears it, as each scene starts
    /// with the prompt hidden.
    /// </summary>
    public static bool isHomepage = false;
    public string levName;

    void Awake()
    {
        isHomepage = false;
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

        // With a prompt present, the first two branches cover both states of isHomepage; the
        // Vehicle and Track branches below serve scenes without one.
        if (Input.GetKeyUp("escape"))
        {
            if (exitAlert != null && isHomepage == false)
            {
                exitAlert.SetActive(true);
                isHomepage = true;

            }
            else if (exitAlert != null && isHomepage == true)
            {
                exitAlert.SetActive(false);
                isHomepage = false;
            }
            else if (exitAlert == null && levName == "Vehicle")
            {
                Application.LoadLevel(levName);
            }
            else if (exitAlert == null && levName == "Track")
            {
                Application.LoadLevel(levName);
            }
        }

    }


    public void ExitMenuLoad()
    {
        Application.Quit();
    }
    public void CancelMenu()
    {
        if (exitAlert != null)
        {
            exitAlert.SetActive(false);
            isHomepage = false;
        }
    }

    /// <summary>
    /// Resets time scale before loading so a paused game does not start the next scene frozen.
    /// </summary>
    public void LoadLevel(string index)
    {
        Time.timeScale = 1f;
        Application.LoadLevel(index);
    }

    public void BackButton()
    {
        if (exitAlert != null && isHomepage == false)
        {
            exitAlert.SetActive(true);
            isHomepage = true;

        }
        else if (exitAlert != null && isHomepage == true)
        {
            exitAlert.SetActive(false);
            isHomepage = false;
        }
    }
}

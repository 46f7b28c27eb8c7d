using UnityEngine;

/// <summary>
/// Sorts each finished touch into a swipe or a tap, measured in screen pixels.
/// </summary>
public class SwipeControl : MonoBehaviour {
    private Vector3 fp;   //First touch position
    private Vector3 lp;   //Last touch position
    public float dragDistance;  //minimum distance for a swipe to be registered

    

    void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
            {
                fp = touch.position;
                // The last position resets on Began, so a touch with no Moved phase measures zero
                // and counts as a tap.
                lp = touch.position;
            }
            if (touch.phase == TouchPhase.Moved)
            {
                lp = touch.position;
            }
            if (touch.phase == TouchPhase.Ended)
            {
                // A swipe needs either axis beyond dragDistance; with 50, a move of (60, 10) is a
                // right swipe. Equal movement on both axes counts as vertical.
                if (Mathf.Abs(lp.x - fp.x) > dragDistance || Mathf.Abs(lp.y - fp.y) > dragDistance)
                {//It's a drag
                    //check if the drag is vertical or horizontal
                    if (Mathf.Abs(lp.x - fp.x) > Mathf.Abs(lp.y - fp.y))
                    {   //If the horizontal movement is greater than the vertical movement...
                        if (lp.x > fp.x)  //If the movement was to the right)
                        {   //Right swipe
                        }
                        else if (lp.x < fp.x)
                        {   //Left swipe
                        }
                    }
                    else
                    {   //the vertical movement is greater than the horizontal movement
                        if (lp.y > fp.y)  //If the movement was up
                        {   //Up swipe
                        }
                    }
                }
                else
                {   //It's a tap as the drag distance is less than dragDistance
                }
            }
        }
    }
}

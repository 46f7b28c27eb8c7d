/*
 * Hides every object in hideObjs while the game is paused, the level is complete or the player has
 * blasted, and shows them again otherwise. Start, the oncomplision callback and Update each apply
 * this check.
 */
using UnityEngine;

public class Onanimationcompt : MonoBehaviour
{
    
    public GameObject[] hideObjs;
    
    // Start is called before the first frame update
    void Start()
    {
        if(Destination.isLevelComplete == true || BlastSr.isBlastplayer == true || PauseMenu.isPauseMenu == true)
        {
            for(int x = 0;x < hideObjs.Length; x++)
            {
                 hideObjs[x].SetActive(false);
            }
           
        }
    }
    
    public void oncomplision()
    {
         if(Destination.isLevelComplete == true || BlastSr.isBlastplayer == true)
        {
            for(int x = 0;x < hideObjs.Length; x++)
            {
                 hideObjs[x].SetActive(false);
            }
           
        }
        
    
        Debug.Log("scale");
    }
    
    // Update is called once per frame
    void Update()
    {
        if(PauseMenu.isPauseMenu == false)
        {
            if(hideObjs[0].activeSelf == false)
            {
                for(int x = 0;x < hideObjs.Length; x++)
                {
                    hideObjs[x].SetActive(true);
                }
            }
        }
// Runs after the block above. With the level complete but not paused, the objects are shown and
// then hidden in the same frame, so they end hidden. hideObjs[0] stands for the whole group.
if(PauseMenu.isPauseMenu == true || Destination.isLevelComplete == true || BlastSr.isBlastplayer == true)
{
    if(hideObjs[0].activeSelf == true)
    {
        for(int x = 0;x < hideObjs.Length; x++)
        {
            hideObjs[x].SetActive(false);
        }
    }
}
    }
}

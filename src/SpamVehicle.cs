/*
 * Spawns traffic around the player in waves and retires it. Each LateUpdate collects the active
 * objects tagged AI. While any exist, it only recycles vehicles that dropped below y 0 and
 * deactivates those more than 20 units past the player in z. Once none are left, it places and
 * activates the next of three fixed layouts from AllVehiclesSr. Waves come in the order spawm1,
 * spawm2, spawm3 and then repeat, and each is laid out from the player's current z. Nothing
 * happens while playerObj is unassigned.
 */
using UnityEngine;

public class SpamVehicle : MonoBehaviour
{
    /// <summary>
    /// Its z is the reference for every spawn and removal distance.
    /// </summary>
    public Transform playerObj;

    bool isSet1;
    /// <summary>
    /// Which wave comes next: 0 runs spawm1, 1 runs spawm2, 2 runs spawm3, and then it wraps back
    /// to 0.
    /// </summary>
    int counter = 0;
    /// <summary>
    /// Set once in Start; the spawn methods read its vehicle1, vehicle2 and vehicle3 arrays.
    /// </summary>
    AllVehiclesSr allVechle;

    // Start is called before the first frame update
    void Start()
    {
        allVechle = FindObjectOfType<AllVehiclesSr>();
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // FindGameObjectsWithTag returns only active objects, so deactivated vehicles drop out of
        // this count. A new wave spawns only on a frame where none are left.
        GameObject [] Ai_vehicle = GameObject.FindGameObjectsWithTag("AI");
        if(Ai_vehicle.Length > 0 && playerObj != null)
        {
            foreach (GameObject obj in Ai_vehicle)
            {
                // A vehicle that dropped below y 0 is moved to x 50, 21 units past the player in
                // z, keeping its y, so the check below puts it away.
                if(obj.transform.position.y < 0)
                {
                    obj.transform.position=new Vector3(50,obj.transform.position.y,playerObj.position.z+21);
                }

                // Only vehicles with a larger z than the player are candidates; those at a smaller
                // z, or at most 20 units past the player, are kept.
                if(obj.transform.position.z > playerObj.position.z)
                {
                    // Removal stops while Dashboad.isGameOver is true, so the current wave stays
                    // in place and no new wave can spawn until the flag clears. Example: with the
                    // player at z 1000, a vehicle at z 1021 is removed and one at z 1015 is kept.
                    if(Mathf.Abs(obj.transform.position.z - playerObj.position.z) > 20 && Dashboad.isGameOver == false)
                    {
                        // Deactivation takes the vehicle out of the AI search on later frames,
                        // which is how a wave empties out.
                        obj.SetActive(false);
                    }

                }
        }
        // Leaves after the pass, so the spawn branch below never runs in a frame that found
        // vehicles.
        return;
        }
        else if(Ai_vehicle.Length == 0 && playerObj != null)
        {
            // One wave per empty frame. If the spawned vehicles carry the AI tag, they hold this
            // branch off until all of them are removed again.
            if(counter == 0)
            {
                spawm1();
                counter = 1;
            }
            else if (counter == 1)
            {
                spawm2();
                counter = 2;
            }
            else
            {
                spawm3();
                counter = 0;
            }
            
        }
   
    }

    public void spawm1()
    {
                   // Places ten vehicles, so the array needs at least ten entries. They sit 200 to
                   // 560 units lower in z than the player, 40 apart, cycling through the x lanes
                   // 55, 45, 48, 52 and keeping each vehicle's own y. Example: with the player at
                   // z 1000, vehicle1[0] goes to (55, y, 800) and vehicle1[9] to (45, y, 440).
                   allVechle.vehicle1[0].transform.position=new Vector3(55,allVechle.vehicle1[0].transform.position.y,playerObj.position.z-200); 
                   allVechle.vehicle1[1].transform.position=new Vector3(45,allVechle.vehicle1[1].transform.position.y,playerObj.position.z-240); 
                   allVechle.vehicle1[2].transform.position=new Vector3(48,allVechle.vehicle1[2].transform.position.y,playerObj.position.z-280); 
                   allVechle.vehicle1[3].transform.position=new Vector3(52,allVechle.vehicle1[3].transform.position.y,playerObj.position.z-320); 
                   allVechle.vehicle1[4].transform.position=new Vector3(55,allVechle.vehicle1[4].transform.position.y,playerObj.position.z-360); 
                   allVechle.vehicle1[5].transform.position=new Vector3(45,allVechle.vehicle1[5].transform.position.y,playerObj.position.z-400); 
                   allVechle.vehicle1[6].transform.position=new Vector3(48,allVechle.vehicle1[6].transform.position.y,playerObj.position.z-440); 
                   allVechle.vehicle1[7].transform.position=new Vector3(52,allVechle.vehicle1[7].transform.position.y,playerObj.position.z-480); 
                   allVechle.vehicle1[8].transform.position=new Vector3(55,allVechle.vehicle1[8].transform.position.y,playerObj.position.z-520); 
                   allVechle.vehicle1[9].transform.position=new Vector3(45,allVechle.vehicle1[9].transform.position.y,playerObj.position.z-560); 

                   // Rotation and activation cover the whole array, so any entry past index 9 is
                   // turned and switched on where it already stands.
                   for(int x = 0; x < allVechle.vehicle1.Length; x++)
                   {
                       // Turns each vehicle 180 degrees about y, facing negative z.
                       allVechle.vehicle1[x].transform.rotation = Quaternion.Euler(0,180,0);
                       
                   }
                    // Activation comes after placement and rotation, so each vehicle appears
                    // already in position.
                    for(int x = 0; x < allVechle.vehicle1.Length; x++)
                   {
                       allVechle.vehicle1[x].SetActive(true);
                       
                   }
    }
public void spawm2()
    {
                   // Places 22 vehicles (indices 0 to 21) from 200 to 930 units lower in z than
                   // the player, in the same four lanes. Offsets are not in index order and some
                   // vehicles share a row: indices 0 and 1 both sit at 200, in lanes 55 and 45.
                   // Index 9 at 460 lies closer to the player than index 8 at 480.
                   allVechle.vehicle2[0].transform.position=new Vector3(55,allVechle.vehicle2[0].transform.position.y,playerObj.position.z-200); 
                   allVechle.vehicle2[1].transform.position=new Vector3(45,allVechle.vehicle2[1].transform.position.y,playerObj.position.z-200); 
                   allVechle.vehicle2[2].transform.position=new Vector3(48,allVechle.vehicle2[2].transform.position.y,playerObj.position.z-260); 
                   allVechle.vehicle2[3].transform.position=new Vector3(52,allVechle.vehicle2[3].transform.position.y,playerObj.position.z-300); 
                   allVechle.vehicle2[4].transform.position=new Vector3(55,allVechle.vehicle2[4].transform.position.y,playerObj.position.z-340); 
                   allVechle.vehicle2[5].transform.position=new Vector3(45,allVechle.vehicle2[5].transform.position.y,playerObj.position.z-350); 
                   allVechle.vehicle2[6].transform.position=new Vector3(48,allVechle.vehicle2[6].transform.position.y,playerObj.position.z-390); 
                   allVechle.vehicle2[7].transform.position=new Vector3(52,allVechle.vehicle2[7].transform.position.y,playerObj.position.z-430); 
                   allVechle.vehicle2[8].transform.position=new Vector3(55,allVechle.vehicle2[8].transform.position.y,playerObj.position.z-480); 
                   allVechle.vehicle2[9].transform.position=new Vector3(45,allVechle.vehicle2[9].transform.position.y,playerObj.position.z-460);
                   allVechle.vehicle2[10].transform.position=new Vector3(55,allVechle.vehicle2[10].transform.position.y,playerObj.position.z-520);
                   allVechle.vehicle2[11].transform.position=new Vector3(45,allVechle.vehicle2[11].transform.position.y,playerObj.position.z-530);
                   allVechle.vehicle2[12].transform.position=new Vector3(48,allVechle.vehicle2[12].transform.position.y,playerObj.position.z-580);
                   allVechle.vehicle2[13].transform.position=new Vector3(52,allVechle.vehicle2[13].transform.position.y,playerObj.position.z-620);
                   allVechle.vehicle2[14].transform.position=new Vector3(55,allVechle.vehicle2[14].transform.position.y,playerObj.position.z-660);
                   allVechle.vehicle2[15].transform.position=new Vector3(45,allVechle.vehicle2[15].transform.position.y,playerObj.position.z-670);
                   allVechle.vehicle2[16].transform.position=new Vector3(48,allVechle.vehicle2[16].transform.position.y,playerObj.position.z-720);
                   allVechle.vehicle2[17].transform.position=new Vector3(52,allVechle.vehicle2[17].transform.position.y,playerObj.position.z-770);
                   allVechle.vehicle2[18].transform.position=new Vector3(55,allVechle.vehicle2[18].transform.position.y,playerObj.position.z-820);
                   allVechle.vehicle2[19].transform.position=new Vector3(45,allVechle.vehicle2[19].transform.position.y,playerObj.position.z-840);
                   allVechle.vehicle2[20].transform.position=new Vector3(48,allVechle.vehicle2[20].transform.position.y,playerObj.position.z-890);
                   allVechle.vehicle2[21].transform.position=new Vector3(52,allVechle.vehicle2[21].transform.position.y,playerObj.position.z-930);
                   

                   // As in spawm1, every entry of vehicle2 is rotated and activated, including any
                   // beyond index 21.
                   for(int x = 0; x < allVechle.vehicle2.Length; x++)
                   {
                       allVechle.vehicle2[x].transform.rotation = Quaternion.Euler(0,180,0);
                       
                   }
                    for(int x = 0; x < allVechle.vehicle2.Length; x++)
                   {
                       allVechle.vehicle2[x].SetActive(true);
                       
                   }
    }
    public void spawm3()
    {
                   // Places 36 vehicles (indices 0 to 35) from 200 to 1440 units lower in z than
                   // the player. Entries 0 to 19 use the same lanes and offsets as spawm2, so the
                   // array needs at least 36 entries. From index 20 the layout differs; for
                   // example, indices 22 and 23 share 950 in lanes 55 and 45.
                   allVechle.vehicle3[0].transform.position=new Vector3(55,allVechle.vehicle3[0].transform.position.y,playerObj.position.z-200); 
                   allVechle.vehicle3[1].transform.position=new Vector3(45,allVechle.vehicle3[1].transform.position.y,playerObj.position.z-200); 
                   allVechle.vehicle3[2].transform.position=new Vector3(48,allVechle.vehicle3[2].transform.position.y,playerObj.position.z-260); 
                   allVechle.vehicle3[3].transform.position=new Vector3(52,allVechle.vehicle3[3].transform.position.y,playerObj.position.z-300); 
                   allVechle.vehicle3[4].transform.position=new Vector3(55,allVechle.vehicle3[4].transform.position.y,playerObj.position.z-340); 
                   allVechle.vehicle3[5].transform.position=new Vector3(45,allVechle.vehicle3[5].transform.position.y,playerObj.position.z-350); 
                   allVechle.vehicle3[6].transform.position=new Vector3(48,allVechle.vehicle3[6].transform.position.y,playerObj.position.z-390); 
                   allVechle.vehicle3[7].transform.position=new Vector3(52,allVechle.vehicle3[7].transform.position.y,playerObj.position.z-430); 
                   allVechle.vehicle3[8].transform.position=new Vector3(55,allVechle.vehicle3[8].transform.position.y,playerObj.position.z-480); 
                   allVechle.vehicle3[9].transform.position=new Vector3(45,allVechle.vehicle3[9].transform.position.y,playerObj.position.z-460);
                   allVechle.vehicle3[10].transform.position=new Vector3(55,allVechle.vehicle3[10].transform.position.y,playerObj.position.z-520);
                   allVechle.vehicle3[11].transform.position=new Vector3(45,allVechle.vehicle3[11].transform.position.y,playerObj.position.z-530);
                   allVechle.vehicle3[12].transform.position=new Vector3(48,allVechle.vehicle3[12].transform.position.y,playerObj.position.z-580);
                   allVechle.vehicle3[13].transform.position=new Vector3(52,allVechle.vehicle3[13].transform.position.y,playerObj.position.z-620);
                   allVechle.vehicle3[14].transform.position=new Vector3(55,allVechle.vehicle3[14].transform.position.y,playerObj.position.z-660);
                   allVechle.vehicle3[15].transform.position=new Vector3(45,allVechle.vehicle3[15].transform.position.y,playerObj.position.z-670);
                   allVechle.vehicle3[16].transform.position=new Vector3(48,allVechle.vehicle3[16].transform.position.y,playerObj.position.z-720);
                   allVechle.vehicle3[17].transform.position=new Vector3(52,allVechle.vehicle3[17].transform.position.y,playerObj.position.z-770);
                   allVechle.vehicle3[18].transform.position=new Vector3(55,allVechle.vehicle3[18].transform.position.y,playerObj.position.z-820);
                   allVechle.vehicle3[19].transform.position=new Vector3(45,allVechle.vehicle3[19].transform.position.y,playerObj.position.z-840);
                   allVechle.vehicle3[20].transform.position=new Vector3(55,allVechle.vehicle3[20].transform.position.y,playerObj.position.z-890);
                   allVechle.vehicle3[21].transform.position=new Vector3(45,allVechle.vehicle3[21].transform.position.y,playerObj.position.z-910);
                   allVechle.vehicle3[22].transform.position=new Vector3(55,allVechle.vehicle3[22].transform.position.y,playerObj.position.z-950);
                   allVechle.vehicle3[23].transform.position=new Vector3(45,allVechle.vehicle3[23].transform.position.y,playerObj.position.z-950);
                   allVechle.vehicle3[24].transform.position=new Vector3(48,allVechle.vehicle3[24].transform.position.y,playerObj.position.z-990);
                   allVechle.vehicle3[25].transform.position=new Vector3(52,allVechle.vehicle3[25].transform.position.y,playerObj.position.z-1000);
                   allVechle.vehicle3[26].transform.position=new Vector3(55,allVechle.vehicle3[26].transform.position.y,playerObj.position.z-1050);
                   allVechle.vehicle3[27].transform.position=new Vector3(45,allVechle.vehicle3[27].transform.position.y,playerObj.position.z-1080);
                   allVechle.vehicle3[28].transform.position=new Vector3(48,allVechle.vehicle3[28].transform.position.y,playerObj.position.z-1130);
                   allVechle.vehicle3[29].transform.position=new Vector3(52,allVechle.vehicle3[29].transform.position.y,playerObj.position.z-1180);
                   allVechle.vehicle3[30].transform.position=new Vector3(55,allVechle.vehicle3[30].transform.position.y,playerObj.position.z-1220);
                   allVechle.vehicle3[31].transform.position=new Vector3(45,allVechle.vehicle3[31].transform.position.y,playerObj.position.z-1250);
                   allVechle.vehicle3[32].transform.position=new Vector3(52,allVechle.vehicle3[32].transform.position.y,playerObj.position.z-1290);
                   allVechle.vehicle3[33].transform.position=new Vector3(48,allVechle.vehicle3[33].transform.position.y,playerObj.position.z-1340);
                   allVechle.vehicle3[34].transform.position=new Vector3(52,allVechle.vehicle3[34].transform.position.y,playerObj.position.z-1390);
                   allVechle.vehicle3[35].transform.position=new Vector3(45,allVechle.vehicle3[35].transform.position.y,playerObj.position.z-1440);

                   // Rotation and activation again span the whole vehicle3 array, so entries past
                   // index 35 are switched on where they stand.
                   for(int x = 0; x < allVechle.vehicle3.Length; x++)
                   {
                       allVechle.vehicle3[x].transform.rotation = Quaternion.Euler(0,180,0);
                       
                   }
                    for(int x = 0; x < allVechle.vehicle3.Length; x++)
                   {
                       allVechle.vehicle3[x].SetActive(true);
                       
                   }
    }

}

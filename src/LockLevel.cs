/*
 * On start, erases every saved PlayerPrefs value. It then writes 0 under "level<world>:<level>"
 * for levels 2 to levels; with 1 world and 8 levels these are level1:2 to level1:8.
 */
using UnityEngine;

public class LockLevel : MonoBehaviour
{

		public static int worlds = 1;
		public static int levels=8;
		int worldIndex;
		int levelIndex;
		void Start ()
		{
				PlayerPrefs.DeleteAll ();
				LockLevels ();
		}

		void LockLevels ()
		{
				for (int i=0; i<worlds; i++) {
						for(int b=1;b<levels;b++){
								worldIndex=i+1;
								levelIndex=b+1;
								if (!PlayerPrefs.HasKey ("level"+worldIndex.ToString()+":"+levelIndex.ToString())) {
										PlayerPrefs.SetInt ("level"+worldIndex.ToString()+":"+levelIndex.ToString(), 0);
								}
						}
				}
		}
}

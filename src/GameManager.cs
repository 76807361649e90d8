/*
 * Runs one shooting level. Awake equips the gun picked in GunManager.GunNo and hides the result
 * panels. Start loads target prefabs from Resources and uses MenuManager.LevelNo to set ammo, time
 * limit, score goal and the first targets. Update refreshes the HUD every frame, respawns targets
 * when targetSpawned drops to 0, counts the timer down and chooses game over or level complete.
 * The game starts frozen with Time.timeScale 0 until PlayButton runs; panel buttons make an ad
 * call, set timeScale back to 1 and load another scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement; 
using gamemanager;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using GoogleMobileAds.Common;

	/// <summary>
	/// Guns needs at least three entries, since Awake sets Guns[2]. BottleSpawnpoints needs at
	/// least ten by the time spawning runs, since BullEyeSpawn9Level reads index 9.
	/// </summary>
	public class GameManager : MonoBehaviour 
	{
		
		//-----  weapon----------
		public WeaponBehavior[] Guns;
		/// <summary>
		/// Receives the 1-based number of the chosen gun through firstWeapon in Awake.
		/// </summary>
		public PlayerWeapons WeaponNo;
		WeaponBehavior weaponAmmo;

		/// <summary>
		/// Spawn anchors used by the spawn methods. Point 0 takes bottle packs and the animated
		/// female pack, point 1 the fixed packs and bullseye, points 2 to 4 random single targets
		/// and packs, point 8 the moving target and pack 8, point 9 pack 9.
		/// </summary>
		[HideInInspector]
		public GameObject[] BottleSpawnpoints;
		/// <summary>
		/// Replaced in Start by four prefabs loaded from Resources.
		/// </summary>
		[HideInInspector]
		public GameObject[] bottlePack;
		/// <summary>
		/// Replaced in Start by two prefabs loaded from Resources.
		/// </summary>
		[HideInInspector]
		public GameObject[] TargetPack;
		public GameObject BullEye;
		public GameObject BulleyePack8;
		public GameObject BulleyePack9;

		public GameObject[] AloneTarget;
		public GameObject Femaletarget;
		public GameObject FemaletargetLine;
		public GameObject FemaleAnimTarget;
		public GameObject Movingtarget;

		/// <summary>
		/// Counter the respawn timers in Update wait on. Spawners add to it: 1 per single target, 5
		/// per pack, 7 per bottle pack, 10 per moving target. A respawn timer only runs while it is
		/// 0.
		/// </summary>
		public int targetSpawned;


		/// <summary>
		/// Seconds gathered toward the next respawn. It only grows while targetSpawned is 0 and is
		/// set back to 0 after each spawn.
		/// </summary>
		private float counter;
		//     --------------DATA Panel---------------

		public float totalTime;
		public Text totaltimeText;

		public int totalTargets;
		/// <summary>
		/// Points needed to complete the level; when BullEyeScore reaches it with more than 3 s
		/// left, the level completes. Start sets no goal for levels 111, 222 and 333.
		/// </summary>
		public int totalScore;
		public Text totalTargetText;

		/// <summary>
		/// Compared with totalScore for every end check and shown on the HUD and result panels.
		/// Nothing in this class raises it.
		/// </summary>
		public int BullEyeScore;
		public Text BullEyeScoreText;
		public Text AmmoText;

		
		public GameObject LoadingBar;

		public GameObject GamePlay;
		public GameObject GamePaused;
		public GameObject GameOver; 
		public GameObject LevelComplet;
		public GameObject FinalLevel;
		public GameObject InputContling;
		public GameObject PauseButton;
		/// <summary>
		/// Static, so it keeps its value across scene loads. OnNext sets it to true just before
		/// loading the menu scene, and Start sets it back to false.
		/// </summary>
		public static bool NextLevel = false;
		public GameObject RatesUs;
		public GameObject player;
		public Text GameoverShowScor;
		public Text GameoverShowEarning;
		public Text GameoverShowTotalScore;

		public Text ComplShowScor;
		public Text ComplShowEarning;
		public Text ComplShowTotalScore;

		bool Adtogle;
		/// <summary>
		/// Makes OnLevelComplete do its panel work once per scene, even though Update starts it
		/// again every frame.
		/// </summary>
		bool levelCompleted;
		/// <summary>
		/// Starts as true; DeactiveRate sets it to false, so later even-level completions skip the
		/// rating panel and freeze time.
		/// </summary>
		private bool RateIsActive= true;
		/// <summary>
		/// Maps GunManager.GunNo 1, 2 or 3 onto WeaponNo.firstWeapon and gives haveWeapon to only
		/// the matching Guns slot. Any other value leaves both as they were.
		/// </summary>
		void Awake(){
			if (GunManager.GunNo == 1) {
				WeaponNo.firstWeapon = 1;
				Guns [0].haveWeapon = true;
				Guns [1].haveWeapon = false;
				Guns [2].haveWeapon = false;
			} else if (GunManager.GunNo == 2) {

				WeaponNo.firstWeapon = 2;
				Guns [0].haveWeapon = false;
				Guns [1].haveWeapon = true;
				Guns [2].haveWeapon = false;

			} else if (GunManager.GunNo == 3) {

				WeaponNo.firstWeapon = 3;
				Guns [0].haveWeapon = false;
				Guns [1].haveWeapon = false;
				Guns [2].haveWeapon = true;
			}

			LoadingBar.gameObject.SetActive (false);
			GameOver.gameObject.SetActive (false);
			LevelComplet.gameObject.SetActive (false);

		}
		 
		void Start ()
		{
			Adtogle = true;
			// Update still runs while timeScale is 0, but Time.deltaTime is 0 then, so the
			// countdown and the respawn timers stand still until PlayButton sets it to 1.
			Time.timeScale = 0;
			NextLevel = false;

			InputContling.gameObject.SetActive (false);
			PauseButton.SetActive (false);
			FinalLevel.gameObject.SetActive (false);
			RatesUs.gameObject.SetActive (false);
			/****************load prefabs ****************/
			//******Load BottlePack target********/
			bottlePack=new GameObject[4];
			// Loads BottlePack1 to BottlePack4; i+1 makes the resource names 1-based while the
			// array stays 0-based.
			for(int i=0;i<bottlePack.Length;i++)
			{
				bottlePack[i]= (GameObject)Resources.Load("BottlePack"+(i+1),typeof(GameObject));
			}
			//******Load Two levels target********/
			TargetPack= new GameObject[2];
			// Loads Targets1 and Targets2 into slots 0 and 1.
			for(int i=0;i<TargetPack.Length;i++)
			{
				TargetPack[i]= (GameObject)Resources.Load("Targets"+(i+1),typeof(GameObject));
			}
//			women target
			Femaletarget=(GameObject)Resources.Load("Femalepack");
//			Women anim
			FemaleAnimTarget=(GameObject)Resources.Load("FemalepackAnim");

			FemaletargetLine=(GameObject)Resources.Load("FemalepackLine");
			Movingtarget=(GameObject)Resources.Load("Movingtarget");
			//******Load bullEye********/
			BullEye=(GameObject)Resources.Load("BullEyeModern",typeof(GameObject));
			BulleyePack8=(GameObject)Resources.Load("BulleyePack8",typeof(GameObject));
			BulleyePack9=(GameObject)Resources.Load("BulleyePack9",typeof(GameObject));

			AloneTarget= new GameObject[3];
			// Loads AloneTarget1 to AloneTarget3 into slots 0 to 2.
			for(int i=0;i<AloneTarget.Length;i++)
			{
				AloneTarget[i]= (GameObject)Resources.Load("AloneTarget"+(i+1),typeof(GameObject));
			}

			// fing weapon ammo
			weaponAmmo= FindObjectOfType<WeaponBehavior> ();

			// ------------Level handler-------------
			if (MenuManager.LevelNo == 1) {

				// Each level branch gives every gun in Guns the same bulletsLeft, not only the
				// equipped one. It then sets totalTime in seconds and the totalScore goal, and
				// places the first targets. Level 1, for example, gets 25 bullets, 40 s and a goal
				// of 40 points.
				foreach (WeaponBehavior w in Guns) {
					w.bulletsLeft = 25;
				}
				totalTime = 40f;
				totalScore = 40;
				TargetPackSpawn ();

			} else if (MenuManager.LevelNo == 2) {
			
				foreach (WeaponBehavior w in Guns) {
					w.bulletsLeft = 22;
				}
				totalTime = 40f;
				totalScore = 50;
				BullEyeSpawn ();
		
			}
			else if (MenuManager.LevelNo == 3) {
				
				foreach (WeaponBehavior w in Guns) {
					w.bulletsLeft = 22;
				}
				totalTime = 40f;
				totalScore = 56;
				BottlePackSpawn ();
			}
			else if (MenuManager.LevelNo == 4) {
				
				foreach (WeaponBehavior w in Guns) {
					w.bulletsLeft = 27;
				}
				totalTime = 60f;
				totalScore = 100;
				LevelFourTarget();
			}
			else if (MenuManager.LevelNo == 5) {
				
				foreach (WeaponBehavior w in Guns) {
					w.bulletsLeft = 35;
				}
				totalTime = 70f;
				totalScore = 200;
				LevelFiveTarget();
			}
			else if (MenuManager.LevelNo == 111) {
				
				// Levels 111, 222 and 333 have no score goal. They end when the timer reaches 3 s
				// or a gun runs dry. Levels 111 and 222 also raise bulletsPerClip to 100.
				foreach (WeaponBehavior w in Guns) {
				
					w.bulletsLeft = 90;
					w.bulletsPerClip=100;
				}
				totalTime = 90f;
				BottlePackSpawn ();

			}
			else if (MenuManager.LevelNo == 6) {
				
				foreach (WeaponBehavior w in Guns) {
					w.bulletsLeft = 40;
				}
				totalTime = 70f;
				totalScore = 200;
				BullEyeSpawn ();

			}
			else if (MenuManager.LevelNo == 7) {
				
				foreach (WeaponBehavior w in Guns) {
					w.bulletsLeft = 25;
				}
				totalTime = 70f;
				totalScore = 160;
				// Level 7 places a bottle pack and the bullseye together; later bottle packs come
				// from the respawn timer in Update.
				BottlePackSpawn ();
				BullEyeSpawn ();
			}
			else if (MenuManager.LevelNo == 8) {
				
				foreach (WeaponBehavior w in Guns) {
					w.bulletsLeft = 26;
				}
				totalTime = 80f;
				totalScore = 128;
				BottlePackSpawn ();
				BullEyeSpawn8Level ();
			}
			else if (MenuManager.LevelNo == 9) {
				
				foreach (WeaponBehavior w in Guns) {
					w.bulletsLeft = 27;
				}
				totalTime = 80f;
				totalScore = 122;
				TargetPackSpawn ();
				BullEyeSpawn8Level ();
			}
			else if (MenuManager.LevelNo == 10) {
				
				foreach (WeaponBehavior w in Guns) {
					w.bulletsLeft = 37;
				}
				totalTime = 120f;
				totalScore = 248;
				BullEyeSpawn9Level();
				LevelFourTarget();
				BottlePackSpawn ();

			}

			else if (MenuManager.LevelNo == 222) {
				
				foreach (WeaponBehavior w in Guns) {

					w.bulletsLeft = 90;
					w.bulletsPerClip=100;
				}
				totalTime = 90f;
				LevelFiveTarget ();

			}
			else if (MenuManager.LevelNo == 11) {
				
				foreach (WeaponBehavior w in Guns) {

					w.bulletsLeft = 40;
				}
				totalTime = 90f;
				totalScore = 200;
				BullEyeSpawn ();

			}
			else if (MenuManager.LevelNo == 12) {
				
				foreach (WeaponBehavior w in Guns) {

					w.bulletsLeft = 30;
					w.bulletsPerClip=150;
				}
				totalTime = 90f;
				totalScore = 150;
				Level12target ();
			}
			else if (MenuManager.LevelNo == 13) {
				
				foreach (WeaponBehavior w in Guns) {
					// Level 13 gives 6 bullets and 25 s. Its one spawn adds nothing to
					// targetSpawned, and Update has no respawn for this level.
					w.bulletsLeft = 6;
					w.bulletsPerClip=200;
				}
				totalTime = 25;
				totalScore = 50;
				Kidnaperswawn ();
			}
			else if (MenuManager.LevelNo == 14) {
				
				foreach (WeaponBehavior w in Guns) {

					w.bulletsLeft = 35;
					w.bulletsPerClip=100;
				}
				totalTime = 120f;
				totalScore = 200;
				SaveFemaleTarget ();
			}
			else if (MenuManager.LevelNo == 15) {
				
				foreach (WeaponBehavior w in Guns) {

					w.bulletsLeft = 60;

				}
				totalTime = 120f;
				totalScore = 300;
				SaveFemaleAnimTarget ();
			}
			else if (MenuManager.LevelNo == 333) {
				
				foreach (WeaponBehavior w in Guns) {

					w.bulletsLeft = 90;
				}
				totalTime = 90f;
				Level12target ();
				SaveFemaleTarget ();
			}
		}
//       -------------utility functions-------------
		void Update ()
		{


			/******AmmoCounting********/
			foreach (WeaponBehavior w in Guns) {
				// The ammo label ends up showing the last gun in Guns that is both enabled and
				// active. At exactly 10 bullets neither color branch runs, so the previous frame's
				// color stays.
				if (w.enabled && w.isActiveAndEnabled) {
					if (w.bulletsLeft > 10) {
						AmmoText.color = Color.black;
					} else if (w.bulletsLeft < 10) {
						AmmoText.color = Color.red;
					}
					AmmoText.text = string.Empty + w.bulletsLeft;

				}
			}
			// Per-level HUD and spawning. Levels 1 and 3 count the live Target or Bottle objects
			// for the target label. The other levels show only BullEyeScore against totalScore;
			// some of them also animate the bullseye or respawn targets.
			if (MenuManager.LevelNo == 1) {
				if (BullEyeScore < totalScore) {
					totalTargets = FindObjectsOfType<Target> ().Length;
					totalTargetText.text = string.Empty + totalTargets;
					BullEyeScoreText.text = string.Empty + BullEyeScore + "/" + totalScore + string.Empty;
				}
			} else if (MenuManager.LevelNo == 2) {
				
				if (BullEyeScore < totalScore) {
					Bulleye B;
					B = FindObjectOfType<Bulleye> ();
					// Level 2 keeps the bullseye still by turning off the Animation on its parent
					// every frame while the goal is not yet met.
					B.GetComponentInParent<Animation>().enabled = false;
					BullEyeScoreText.text = string.Empty + BullEyeScore + "/" + totalScore + string.Empty;
				}
			}
			else if (MenuManager.LevelNo == 3) {
				if (BullEyeScore < totalScore) {
					totalTargets = FindObjectsOfType<Bottle> ().Length;
					totalTargetText.text = string.Empty + totalTargets;
					BullEyeScoreText.text = string.Empty + BullEyeScore + "/" + totalScore + string.Empty;
				}
			}
			else if (MenuManager.LevelNo == 4) {
				if (BullEyeScore < totalScore) {
					// Level 4 adds a new single target once more than 0.2 s have gathered with
					// none alive. At 60 fps, with deltaTime about 0.0167 s, that takes about 13
					// frames.
					if (targetSpawned == 0) {
						float spawnTime = 0.2f;
						counter += Time.deltaTime;
						print ("Spawn4");
						if (spawnTime < counter) {
							LevelFourTarget ();
							counter = 0;
						}
					}
				}
				BullEyeScoreText.text = string.Empty + BullEyeScore + "/" + totalScore + string.Empty;
			}
			else if (MenuManager.LevelNo == 5) {
				// Level 5 works like level 4 but waits 0.1 s and spawns a pack worth 5 counts.
				if (BullEyeScore < totalScore) {
					if (targetSpawned == 0) {
						float spawnTime = 0.1f;
						counter += Time.deltaTime;
						if (spawnTime < counter) {
							LevelFiveTarget (); 
							counter = 0;
						}
					}
				}
				BullEyeScoreText.text = string.Empty + BullEyeScore + "/" + totalScore + string.Empty;
			}
			else if (MenuManager.LevelNo == 111) {
				if (totalTime > 3f) {
					// Each hit target counts off targetSpawned, so the respawn timer in this branch
					// runs again once all spawned targets are gone.
					if (targetSpawned == 0) {
						float spawnTime = 0.1f;
						counter += Time.deltaTime;
						if (spawnTime < counter) {
							BottlePackSpawn ();
							counter = 0;
						}
					}
				} else {
					// Once 3 s or less remain, level 111 writes UnlockL6 and starts completion.
					if (MenuManager.LevelNo == 111) {
						PlayerPrefs.SetInt ("UnlockL6", 1);
					}
					StartCoroutine ("OnLevelComplete");
				}
				// Bonus levels show the bare score, with no goal after it.
				BullEyeScoreText.text = string.Empty + BullEyeScore + string.Empty;
			}
			else if (MenuManager.LevelNo == 6) {
				
				if (BullEyeScore < totalScore) {
					Bulleye B;
					B = FindObjectOfType<Bulleye> ();
					// Level 6 turns the bullseye animation on and cross-fades to the moveing clip
					// over 1 s while the goal is not yet met.
					B.GetComponentInParent<Animation>().enabled = true;
					B.GetComponentInParent<Animation> ().CrossFade ("moveing", 1f);
				}
				BullEyeScoreText.text = string.Empty + BullEyeScore + "/" + totalScore + string.Empty;
			}
			else if (MenuManager.LevelNo == 7) {

				if (BullEyeScore < totalScore) {
					Bulleye B;
					B = FindObjectOfType<Bulleye> ();
					B.GetComponentInParent<Animation>().enabled = true;
					// Level 7 plays the levelv7Anim clip on the bullseye and also respawns bottle
					// packs.
					B.GetComponentInParent<Animation> ().CrossFade ("levelv7Anim", 1f);
					if (targetSpawned == 0) {
						float spawnTime = 0.1f;
						counter += Time.deltaTime;
						if (spawnTime < counter) {
							BottlePackSpawn ();
							counter = 0;
						}
					}
				}
				BullEyeScoreText.text = string.Empty + BullEyeScore + "/" + totalScore + string.Empty;
			}
			else if (MenuManager.LevelNo == 8) {

				// Levels 8, 9 and 10 only refresh the score label; Start places all of their
				// targets.
				BullEyeScoreText.text = string.Empty + BullEyeScore + "/" + totalScore + string.Empty;
			}
			else if (MenuManager.LevelNo == 9) {

			
				BullEyeScoreText.text = string.Empty + BullEyeScore + "/" + totalScore + string.Empty;
			}
			else if (MenuManager.LevelNo == 10) {


				BullEyeScoreText.text = string.Empty + BullEyeScore + "/" + totalScore + string.Empty;
			}
			
			else if (MenuManager.LevelNo == 11) {
	
				if (BullEyeScore < totalScore) {
					Bulleye B;
					B = FindObjectOfType<Bulleye> ();
					B.GetComponentInParent<Animation>().enabled = true;
					B.GetComponentInParent<Animation> ().CrossFade ("moveing", 1f);
					// Same motion as level 6, with the moveing clip played at double speed.
					B.GetComponentInParent<Animation> () ["moveing"].speed = 2;
				}
				BullEyeScoreText.text = string.Empty + BullEyeScore + "/" + totalScore + string.Empty;
			}
			else if (MenuManager.LevelNo == 12) {
				if (BullEyeScore < totalScore) {
					// Level 12 respawns the moving target, which is worth 10 counts.
					if (targetSpawned == 0) {
						float spawnTime = 0.1f;
						counter += Time.deltaTime;
						if (spawnTime < counter) {
							Level12target (); 
							counter = 0;
						}
					}
				}
				BullEyeScoreText.text = string.Empty + BullEyeScore + "/" + totalScore + string.Empty;
			}
			else if (MenuManager.LevelNo == 13) {


				BullEyeScoreText.text = string.Empty + BullEyeScore + "/" + totalScore + string.Empty;
			}
			else if (MenuManager.LevelNo == 14) {
				

				// Levels 14 and 15 respawn the static and the animated female packs, each worth 5
				// counts.
				if (BullEyeScore < totalScore) {
					if (targetSpawned == 0) {
						float spawnTime = 0.1f;
						counter += Time.deltaTime;
						if (spawnTime < counter) {
							SaveFemaleTarget ();
							counter = 0;
						}
					}
				}
				BullEyeScoreText.text = string.Empty + BullEyeScore + "/" + totalScore + string.Empty;
			}
			else if (MenuManager.LevelNo == 15) {
				

				if (BullEyeScore < totalScore) {
					if (targetSpawned == 0) {
						float spawnTime = 0.1f;
						counter += Time.deltaTime;
						if (spawnTime < counter) {
							SaveFemaleAnimTarget ();
							counter = 0;
						}
					}
				}
				BullEyeScoreText.text = string.Empty + BullEyeScore + "/" + totalScore + string.Empty;
			}

			else if (MenuManager.LevelNo == 333) {
				if (totalTime > 3f) {
					// Level 333 respawns the female pack and the moving target together, and
					// starts completion once 3 s or less remain. It writes no unlock key.
					if (targetSpawned == 0) {
						float spawnTime = 0.1f;
						counter += Time.deltaTime;
						if (spawnTime < counter) {
							SaveFemaleTarget ();
							Level12target ();
							counter = 0;
						}
					}
				} else {
					StartCoroutine ("OnLevelComplete");
				}
				BullEyeScoreText.text = string.Empty + BullEyeScore;
			}

			else if (MenuManager.LevelNo == 222) {
				// Level 222 respawns the level 5 pack; at the time limit it writes UnlockL11 and
				// starts completion.
				if (totalTime > 3f) {
					if (targetSpawned == 0) {
						float spawnTime = 0.1f;
						counter += Time.deltaTime;
						if (spawnTime < counter) {
							LevelFiveTarget ();
							counter = 0;
						}
					}
				} else {
					if (MenuManager.LevelNo == 222) {
						PlayerPrefs.SetInt ("UnlockL11", 1);
					}
					StartCoroutine ("OnLevelComplete");
				}
				BullEyeScoreText.text = string.Empty + BullEyeScore + string.Empty;
			}

			//---timer
			if (GamePlay.gameObject.activeInHierarchy) {

				// The countdown only runs while the gameplay panel is active, so it stops once an
				// end panel replaces that panel.
				totalTime -= Time.deltaTime;
				// Splits seconds for display. For totalTime 75.4, minutes = floor(75.4 / 60) = 1
				// and seconds = FloorToInt(75.4 - 60) = 15, so the label reads 1:15.
				float minutes = Mathf.Floor (totalTime / 60);
				float seconds = Mathf.FloorToInt (totalTime - minutes * 60);
				totaltimeText.text = string.Format ("{0:0}:{1:00}", minutes, seconds);
			}
			// End rules treat 3 s left as the limit, not 0. Below the goal with 3 s or less left
			// means game over. With more than 3 s left, any gun in Guns at 0 bullets also means
			// game over. The coroutines are started by name, so these strings must match their
			// method names.
			if (totalTime <= 3f && BullEyeScore < totalScore) {
				StartCoroutine ("OnGameOver");
			} else if (totalTime > 3f && BullEyeScore < totalScore) {

				foreach (WeaponBehavior w in Guns) {

					if (w.bulletsLeft <= 0) {

						StartCoroutine ("OnGameOver");
					}
				}
			}  else if (totalTime > 3f && MenuManager.LevelNo == 111 || (MenuManager.LevelNo == 222 || MenuManager.LevelNo == 333)) {
	
				// For the bonus levels, a gun at 0 bullets completes the level and writes the same
				// unlock key that the time limit does.
				foreach (WeaponBehavior w in Guns) {
					if(w.bulletsLeft <= 0) {
						StartCoroutine ("OnLevelComplete");
						if (MenuManager.LevelNo == 111) {
							PlayerPrefs.SetInt ("UnlockL6", 1);
						}
						if (MenuManager.LevelNo == 222) {
							PlayerPrefs.SetInt ("UnlockL11", 1);
						}
					}
				}
			}
		
			else if (totalTime > 3f && BullEyeScore >= totalScore && ((MenuManager.LevelNo != 111 ))&& ((MenuManager.LevelNo != 222)) && ((MenuManager.LevelNo != 333))) {
				// Goal met with time to spare: start completion and write the key for the next
				// level. Finishing level 4, for example, writes UnlockL5. Levels 5, 10 and 15
				// write UnlockBL1, UnlockBL2 and UnlockBL3 instead. Each key is written as 1.
				StartCoroutine ("OnLevelComplete");
				if (MenuManager.LevelNo == 1) {
					PlayerPrefs.SetInt ("UnlockL2", 1);
				} else if (MenuManager.LevelNo == 2) {
					PlayerPrefs.SetInt ("UnlockL3", 1);
				} else if (MenuManager.LevelNo == 3) {
					PlayerPrefs.SetInt ("UnlockL4", 1);
				} else if (MenuManager.LevelNo == 4) {
					PlayerPrefs.SetInt ("UnlockL5", 1);
				} else if (MenuManager.LevelNo == 5) {
					PlayerPrefs.SetInt ("UnlockBL1", 1);
				} else if (MenuManager.LevelNo == 111) {
					PlayerPrefs.SetInt ("UnlockL6", 1);
				} else if (MenuManager.LevelNo == 6) {
					PlayerPrefs.SetInt ("UnlockL7", 1);
				} else if (MenuManager.LevelNo == 7) {
					PlayerPrefs.SetInt ("UnlockL8", 1);
				} else if (MenuManager.LevelNo == 8) {
					PlayerPrefs.SetInt ("UnlockL9", 1);
				} else if (MenuManager.LevelNo == 9) {
					PlayerPrefs.SetInt ("UnlockL10", 1);
				} else if (MenuManager.LevelNo == 10) {
					PlayerPrefs.SetInt ("UnlockBL2", 1);
				} else if (MenuManager.LevelNo == 222) {
					PlayerPrefs.SetInt ("UnlockL11", 1);
				} else if (MenuManager.LevelNo == 11) {
					PlayerPrefs.SetInt ("UnlockL12", 1);
				} else if (MenuManager.LevelNo == 12) {
					PlayerPrefs.SetInt ("UnlockL13", 1);
				} else if (MenuManager.LevelNo == 13) {
					PlayerPrefs.SetInt ("UnlockL14", 1);
				} else if (MenuManager.LevelNo == 14) {
					PlayerPrefs.SetInt ("UnlockL15", 1);
				} 
				else if (MenuManager.LevelNo == 15) {
					PlayerPrefs.SetInt ("UnlockBL3", 1);
				} 
			}

		}

		/*********Button Functions********/

		public  void PlayButton ()
		{
			// Start froze time, so setting timeScale to 1 here lets deltaTime drive the timer and
			// respawns. The input and pause controls appear only now.
			Time.timeScale = 1;
			InputContling.gameObject.SetActive (true);
			PauseButton.SetActive (true);
		}

		private  void BottlePackSpawn ()
		{

			// The upper bound of the int Range is exclusive, so any of the four loaded bottle packs
			// can be picked.
			int ranNo1 = UnityEngine.Random.Range (0, 4);
			// Bottle packs always go to spawn point 0, using its rotation.
			Instantiate (bottlePack [ranNo1], BottleSpawnpoints [(0)].transform.position, BottleSpawnpoints [(0)].transform.rotation);
			// A bottle pack adds 7 to targetSpawned, which keeps the timed respawn in Update from
			// firing again until its bottles are hit.
			targetSpawned =targetSpawned+7;

		}

		private void TargetPackSpawn()
		{
			// Places TargetPack[0] 3 units along +z from spawn point 1. It adds nothing to
			// targetSpawned and is only called from Start.
			Vector3 spawnLocto = BottleSpawnpoints[(1)].transform.position+new Vector3(0,0,3);
			Quaternion rotationTo = BottleSpawnpoints[(1)].transform.rotation;
			Instantiate (TargetPack[0],
				spawnLocto,rotationTo);
		}

		private  void LevelFourTarget()
		{
			// Range(2,5) picks spawn point 2, 3 or 4, and Range(0,2) picks AloneTarget 0 or 1. The
			// x offset is a float between -3 and 3, which spreads targets sideways.
			int SpawnPointNo=UnityEngine.Random.Range(2,5);
			int TargetLevelFour=UnityEngine.Random.Range(0,2);
			Vector3 spawnLocto = BottleSpawnpoints[(SpawnPointNo)].transform.position+new Vector3(UnityEngine.Random.Range(-3f,3f),0,3);
			Quaternion rotationTo = BottleSpawnpoints[(SpawnPointNo)].transform.rotation;
			Instantiate (AloneTarget[TargetLevelFour],
				spawnLocto,rotationTo);
			// Adds one count per single target, so level 4 keeps one target alive at a time.
			targetSpawned++;

		}
		private  void LevelFiveTarget()
		{
			int SpawnPointNo=UnityEngine.Random.Range(2,5);
			// Range(0,1) returns only 0, so TargetPack[0] spawns at a random point from 2 to 4.
			int TargetLevelFive=UnityEngine.Random.Range(0,1);
			Vector3 spawnLocto = BottleSpawnpoints[(SpawnPointNo)].transform.position+new Vector3(0,0,3);
			Quaternion rotationTo = BottleSpawnpoints[(SpawnPointNo)].transform.rotation;
			Instantiate (TargetPack[TargetLevelFive],
				spawnLocto,rotationTo);
			targetSpawned=targetSpawned+5;

		}
		private  void Level12target()
		{
			// Range(8,9) returns only 8, so the moving target always starts at spawn point 8.
			int SpawnPointNo=UnityEngine.Random.Range(8,9);
			Vector3 spawnLocto = BottleSpawnpoints[(SpawnPointNo)].transform.position+new Vector3(0,0,3);
			Quaternion rotationTo = BottleSpawnpoints[(SpawnPointNo)].transform.rotation;
			Instantiate (Movingtarget,
				spawnLocto,rotationTo);
			targetSpawned=targetSpawned+10;

		}

		private void Kidnaperswawn ()
		{
			// Placed on spawn point 1 with no offset and no count.
			Vector3 spawnLocto = BottleSpawnpoints[(1)].transform.position;
			Quaternion rotationTo = BottleSpawnpoints[(1)].transform.rotation;
			Instantiate (FemaletargetLine,
				spawnLocto,rotationTo);
		}
		private void SaveFemaleTarget ()
		{
			// The female pack sits 3 units along +z from spawn point 1 and counts 5.
			Vector3 spawnLocto = BottleSpawnpoints[(1)].transform.position+new Vector3(0,0,3);
			Quaternion rotationTo = BottleSpawnpoints[(1)].transform.rotation;
			Instantiate (Femaletarget,
				spawnLocto,rotationTo);
			targetSpawned =targetSpawned+5;
		}
		private void SaveFemaleAnimTarget()
		{
			// The animated female pack uses spawn point 0 and counts 5.
			Vector3 spawnLocto = BottleSpawnpoints[(0)].transform.position+new Vector3(0,0,3);
			Quaternion rotationTo = BottleSpawnpoints[(0)].transform.rotation;
			Instantiate (FemaleAnimTarget,
				spawnLocto,rotationTo);
			targetSpawned =targetSpawned+5;
		}
		private  void BullEyeSpawn ()
		{
			
			// Adds no count. Update finds this bullseye with FindObjectOfType for levels 2, 6, 7
			// and 11.
			Instantiate (BullEye,
				BottleSpawnpoints [(1)].transform.position,
				BottleSpawnpoints [(1)].transform.rotation);

		}

		private void BullEyeSpawn8Level ()
		{
			
			// Pack 8 goes to spawn point 8 and pack 9 to point 9; neither adds a count, so neither
			// is respawned.
			Instantiate (BulleyePack8,
				BottleSpawnpoints [(8)].transform.position,
				BottleSpawnpoints [(8)].transform.rotation);

		}
		private void BullEyeSpawn9Level ()
		{
			
			Instantiate (BulleyePack9,
				BottleSpawnpoints [(9)].transform.position,
				BottleSpawnpoints [(9)].transform.rotation);

		}
//		  ------------Pause Screen/Game Over/Level complete------------

		public void MainMenu ()
		{
			// Picks one of two AdsManager calls by level parity: even levels use the first, odd
			// levels the second. For level 7, 7 % 2 = 1, so it gets the second call.
			if (MenuManager.LevelNo % 2 == 0) {
				AdsManager.Instance.HeyzapUnityAdmob ();
            } else {
				AdsManager.Instance.UnityHeyzapAdmob ();

			}

			// timeScale is global and outlives the scene load, so it is set back to 1 before
			// leaving; otherwise the next scene would start frozen.
			Time.timeScale = 1;
			LoadingBar.gameObject.SetActive (true);
			InputContling.gameObject.SetActive (false);
			PauseButton.SetActive (false);
			SceneManager.LoadScene ("Menu");
		}
		public void OnPause ()
		{
			// Pausing always makes the even-level ad call and then freezes time; OnResume sets
			// timeScale back to 1.
			AdsManager.Instance.HeyzapUnityAdmob ();
			Time.timeScale = 0;

		}
		public void OnResume(){
			Adtogle = true;
			Time.timeScale = 1;
		}
		public void OnRestart ()
		{
			
			if (MenuManager.LevelNo % 2 == 0) {
				AdsManager.Instance.HeyzapUnityAdmob ();
			} else {
				AdsManager.Instance.UnityHeyzapAdmob ();
			}
			Time.timeScale = 1;
			LoadingBar.gameObject.SetActive (true);
			InputContling.gameObject.SetActive (false);
			PauseButton.SetActive (false);
			// Reloads the current scene by index, so every field starts over and Start freezes
			// time again until PlayButton.
			Application.LoadLevel (Application.loadedLevel);
		}
		public void OnNext ()
		{
			if (MenuManager.LevelNo % 2 == 0) {
				AdsManager.Instance.HeyzapUnityAdmob ();
			} else {
				AdsManager.Instance.UnityHeyzapAdmob ();
			}
			LoadingBar.gameObject.SetActive (true);
			InputContling.gameObject.SetActive (false);
			PauseButton.SetActive (false);
			// Set before the load so the value is in place when the menu scene starts.
			NextLevel = true;
			Time.timeScale = 1;
			Application.LoadLevel ("Menu");
		}
		public  void Inventory ()
		{
			if (MenuManager.LevelNo % 2 == 0) {
				AdsManager.Instance.HeyzapUnityAdmob ();
			} else {
				AdsManager.Instance.UnityHeyzapAdmob ();
			}
			// analyitcs
            if (GoogleAnalytics.instance)
            {
                // The screen is logged only when an analytics instance exists, so scenes without
                // one skip the call.
                GoogleAnalytics.instance.LogScreen("Inventory");
            }
            LoadingBar.gameObject.SetActive (true);
			InputContling.gameObject.SetActive (false);
			PauseButton.SetActive (false);
			Time.timeScale = 1;
			// Loads the scene named Guns, with time restored so it does not open frozen.
			Application.LoadLevel ("Guns");
		}

		/******more games button***************/

		public void OnRateUs(){
			// Opens a fixed store page with Application.OpenURL; the next two methods do the same
			// for two other pages.
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.firstgame");
		}
		public void DeerHuntInJungle(){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.secondgame");
		}
		public void RealJungleHunting(){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.thirdgame");
		}

		public void DeactiveRate()
		{
			RateIsActive = false;
		}
/*********level completed/gameover start ********/
		IEnumerator OnGameOver()
		{
			// WaitForSeconds counts scaled time, so this 2 s delay only passes while timeScale is
			// above 0. Hiding the gameplay panel afterwards also stops the countdown in Update.
			yield return new WaitForSeconds(2f);

            if (GoogleAnalytics.instance)
            {
                GoogleAnalytics.instance.LogScreen("GameOver");
            }
            GamePlay.gameObject.SetActive (false);
			GamePaused.gameObject.SetActive (false);
			GameOver.gameObject.SetActive (true);
			LevelComplet.gameObject.SetActive (false);
			InputContling.gameObject.SetActive (false);
			PauseButton.SetActive (false);
			// Started while the GameOver panel is active, because ScoreRoutine picks its texts
			// from whichever result panel is active.
			StartCoroutine ("ScoreRoutine");
			Time.timeScale = 0;
		}

		IEnumerator  OnLevelComplete()
		{
			// Update starts this on every frame once the level is done; only the first run goes on.
			if (levelCompleted) yield break;
			levelCompleted = true;
			// The 2 s delay also counts scaled time, so the panels only change while the game is
			// running.
			yield return new WaitForSeconds(2f);
            if (GoogleAnalytics.instance)
            {
                GoogleAnalytics.instance.LogScreen("Completed");
            }
			// Every level up to 15, plus 111 and 222, shows the Level Complete panel. Only level
			// 333 and above shows FinalLevel, and it does not hide the gameplay UI but freezes the game.
			if (MenuManager.LevelNo <= 15 ||(MenuManager.LevelNo==111)||(MenuManager.LevelNo==222)) {
                print("11copmleted");
				// Hides the player and gameplay and shows LevelComplet. Time keeps running here;
				// only the rating block below can freeze it.
				player.gameObject.SetActive (false);
				GamePlay.gameObject.SetActive (false);
				GamePaused.gameObject.SetActive (false);
				GameOver.gameObject.SetActive (false);
				LevelComplet.gameObject.SetActive (true);
				InputContling.gameObject.SetActive (false);
				PauseButton.SetActive (false);
				StartCoroutine ("ScoreRoutine");
			} else if (MenuManager.LevelNo >= 333) {
				FinalLevel.gameObject.SetActive (true);
				Time.timeScale = 0;
			}
			// Even levels 2 to 14 show the rating panel while RateIsActive is true and keep time
			// running. Once DeactiveRate has run, they hide the panel and freeze time instead.
			if (MenuManager.LevelNo == 2 || MenuManager.LevelNo == 4 || MenuManager.LevelNo == 6 || MenuManager.LevelNo == 8 || MenuManager.LevelNo == 10 || MenuManager.LevelNo == 12 || MenuManager.LevelNo == 14) {
				if (RateIsActive) {
					RatesUs.gameObject.SetActive (true);
					player.gameObject.SetActive (false);
					Time.timeScale = 1;
				}
				else
				{
					RatesUs.gameObject.SetActive (false);
					player.gameObject.SetActive (false);
					Time.timeScale = 0;
				}
			}

		}
/*********level completed/gameover end ********/
		IEnumerator ScoreRoutine()
		{
			// Yields once, then checks GameOver before LevelComplet. The first of the two panels
			// that is active decides which set of texts is filled.
			yield return new WaitForSeconds(0);
			if (GameOver.gameObject.activeInHierarchy)/*if game is over*/
			{
				// Language index read from PlayerPrefs: 0 English, 1 Portuguese, 2 Spanish, 3
				// Indonesian. Any other value leaves the texts unchanged. Each line joins a label
				// with a number converted by ToString.
				if (PlayerPrefs.GetInt("Langauge") == 0) { /*english-0*/
					GameoverShowScor.text = "Your Score: " + BullEyeScore.ToString ();
					GameoverShowEarning.text = "Total Earning: $" + ScoreManager.score.ToString ();
					GameoverShowTotalScore.text = "Score: " + ScoreManager.dollar.ToString ();
				}
				if (PlayerPrefs.GetInt("Langauge") == 1) { /*portugal-1*/
					GameoverShowScor.text = "Sua pontuação: " + BullEyeScore.ToString ();
					GameoverShowEarning.text = "Ganhando Total: $" + ScoreManager.score.ToString ();
					GameoverShowTotalScore.text = "Ponto: " + ScoreManager.dollar.ToString ();
				}
				if (PlayerPrefs.GetInt("Langauge") == 2) { /*spanish-2*/
					GameoverShowScor.text = "Tu puntuación: " + BullEyeScore.ToString ();
					GameoverShowEarning.text = "Ganancia Total: $" + ScoreManager.score.ToString ();
					GameoverShowTotalScore.text = "Puntuación: " + ScoreManager.dollar.ToString ();
				}
				if (PlayerPrefs.GetInt("Langauge") == 3) { /*indonesian-3*/
					GameoverShowScor.text = "Nilai Anda: " + BullEyeScore.ToString ();
					GameoverShowEarning.text = "Total produktif: $" + ScoreManager.score.ToString ();
					GameoverShowTotalScore.text = "Skor: " + ScoreManager.dollar.ToString ();
				}
			} else if (LevelComplet.activeInHierarchy)/*if level complete*/
			{
				// The completion panel gets the same four language branches as the game-over
				// panel, with the same sources for each number.
				if (PlayerPrefs.GetInt("Langauge") == 0) { /*english-0*/
					ComplShowScor.text = "Your Score: " + BullEyeScore.ToString ();
					ComplShowEarning.text = "Total Earning: $" + ScoreManager.score.ToString ();
					ComplShowTotalScore.text = "Score: " + ScoreManager.dollar.ToString ();
				}
				if (PlayerPrefs.GetInt("Langauge") == 1) { /*portugal-1*/
					ComplShowScor.text = "Sua pontuação: " + BullEyeScore.ToString ();
					ComplShowEarning.text = "Ganhando Total: $" + ScoreManager.score.ToString ();
					ComplShowTotalScore.text = "Ponto: " + ScoreManager.dollar.ToString ();
				}
				if (PlayerPrefs.GetInt("Langauge") == 2) { /*spanish-2*/
					ComplShowScor.text = "Tu puntuación: " + BullEyeScore.ToString ();
					ComplShowEarning.text = "Ganancia Total: $" + ScoreManager.score.ToString ();
					ComplShowTotalScore.text = "Puntuación: " + ScoreManager.dollar.ToString ();
				}
				if (PlayerPrefs.GetInt("Langauge") == 3) { /*indonesian-3*/
					ComplShowScor.text = "Nilai Anda: " + BullEyeScore.ToString ();
					ComplShowEarning.text = "Total produktif: $" + ScoreManager.score.ToString ();
					ComplShowTotalScore.text = "Skor: " + ScoreManager.dollar.ToString ();
				}

			}
		}

    }

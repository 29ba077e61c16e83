/*
 * Runs one gameplay scene for levels 1 to 10. Start reads the saved "Level" pref, moves the player
 * and props to that level's spawn points, and starts a timed intro coroutine that reveals the
 * player and then drives collapsing buildings and looping sound cues. Update polls public static
 * flags that any script may set, applies the matching scene change (landing, shield return,
 * helicopter kill, weapon pickup, fire sparks) and resets each flag to 0 so it runs once. flyOn
 * and shieldFire switch the player into flying or shield-throw mode by hiding the fighting buttons
 * and swapping cameras, and Update undoes each switch when OnGroundTrue or shieldReturnBackStatus
 * becomes 1. The public On* methods serve the pause panel and scene navigation, pausing with
 * Time.timeScale = 0 and setting it back to 1 before any scene load.
 */
using System.Collections; 
using UnityEngine; 
using UnityEngine.SceneManagement; 
using UnityEngine.UI; 
using UnityEngine.Advertisements;
using Invector.CharacterController;
using Heyzap;

/// <summary>
/// None of the public references are assigned in this class, so they must be set on the component.
/// Most access is by fixed index, so the arrays must be long enough for the level being played:
/// PlayerFightingBtns needs at least 10 entries, Cameras and Fires at least 2, attackers at least
/// 15, and L5FallDownBuildings at least 10 on level 5.
/// </summary>
public class GameMangr : MonoBehaviour 
{ public GameObject specialLevel3Camera, cf2DualStackCanvas, player, sword, helicopter, shieldPlayerFollow; 
public GameObject typingSound, L6StartCamera, shieldCheckBackCOllider, shieldCheckBackCOllider2,Lvl1HomeFire, soundss, menuSound,Lvl1FireTrack;
public GameObject HelieCam,vThirdPersonCam,SpaceShip,Lvl1FronSpaceShip,Lvl2FronSpaceShip,pausePanel,controlPanel,weapon,Lvl8Object,L8Car,L9Helicopter,miniMap;
public GameObject shieldBtnFlyPanel,Lvl7FronSpaceShip,captainAMericaBackShield;
public GameObject[] attackers,weaponPos,L9Objects,stamina;
/// <summary>
/// Copy of PlayerPrefs "Level" taken in Start. The landing and shield-return branches of Update use
/// it to choose which buttons to restore.
/// </summary>
int getLevel;
/// <summary>
/// One-shot landing signal: when it equals 1, Update reverses everything flyOn changed and sets it
/// back to 0 in the same frame. Static fields keep their value across scene loads, which is why
/// Start clears it.
/// </summary>
public static int OnGroundTrue;
public GameObject Helipanel;
public GameObject[] Cameras;
/// <summary>
/// True from flyOn until landing. While set, pause, resume, shieldFire and the shield return toggle
/// Helipanel and Cameras[0] rather than the ground camera and fighting buttons.
/// </summary>
bool heliPanelState;
public GameObject[] Fires;
public GameObject[] PlayerFightingBtns,level1ObjectOn,SpaceShipPosition,L2FallDownBuildings,L3FallDownBuildings,L5FallDownBuildings,L6Car,L6Objects,L7Obj,Lvl8Objects,L8FallDownBuildings,L9Buildings;
/// <summary>
/// Two-valued signal for Update: 1 hides child 1 of Fires[0] and Fires[1], 2 shows it again. Either
/// way it is reset to 0, so any other value is ignored.
/// </summary>
public static int fireSparkOff;
/// <summary>
/// Set to 1 to end a shield throw started by shieldFire. Update then restores the camera, buttons
/// and colliders that shieldFire changed, and clears the flag.
/// </summary>
public static int shieldReturnBackStatus;
/// <summary>
/// Counts shieldFire calls since the scene started. Start resets it, since a static value would
/// otherwise carry over into the next level.
/// </summary>
public static int ShieldCountL3 ;
/// <summary>
/// When 1, Update switches the helicopter from its path mover to FallDown and, 2.15 seconds later,
/// runs L4StatusC. It is cleared right away so this happens once.
/// </summary>
public static int L4Complete;
/// <summary>
/// True from shieldFire until Update handles shieldReturnBackStatus.
/// </summary>
public static bool  ShieldAttackBtnStatusFar;
/// <summary>
/// When 1, Update hides every weaponPos object and clears the flag.
/// </summary>
public static int  pickTrue = 0;
/// <summary>
/// INFO holds the intro message for levels 3 and 6, and Information holds its words split on single
/// spaces. The typing loops show one word every 0.3 seconds.
/// </summary>
string INFO;
string[] Information;
/// <summary>
/// The typing loops append to InfoText.text and never clear it, so any text already in the
/// component stays in front of the message.
/// </summary>
public Text InfoText,shieldAttackText;
/// <summary>
/// Found by tag in Start. Of the position objects, only playerPos10 is read, by the level 10
/// branch.
/// </summary>
GameObject playerPos,
playerPos2,playerPos3,playerPos4,playerPos5,playerPos6,playerPos7,playerPos8,playerPos9,playerPos10,enemy1Pos,FindPlayer;
/// <summary>
/// Spawn points per level, found by tag. Levels 4 and 8 have none of their own and reuse NewLvl3Pos
/// and NewLvl1Pos.
/// </summary>
GameObject
 NewLvl1Pos, 
 NewLvl2Pos, 
 NewLvl3Pos,  
 NewLvl5Pos, 
 NewLvl6Pos, 
 NewLvl7Pos,NewLvl9Pos;
 void Start() 
 {ShieldAttackBtnStatusFar = false;
  ShieldCountL3 = 0;
  shieldReturnBackStatus = 0;
  pickTrue = 0;
  OnGroundTrue = 0;
  // Removes the "defaultBanner" that OnPause can show, so the level starts without it.
  admob.Admob.Instance().removeBanner("defaultBanner");
  // Kept for the navigation handlers, which set the player's Rigidbody to kinematic before leaving
  // the scene.
  FindPlayer = player;
   fireSparkOff = 0;
      // FindGameObjectWithTag returns null when nothing carries the tag. That only fails later,
      // when the branch for the current level reads .transform from a missing spawn point, so each
      // level's tag must exist in the scene.
      playerPos = GameObject.FindGameObjectWithTag("PlayerPos");
      playerPos2 = GameObject.FindGameObjectWithTag("PlayerPos2");
      playerPos3 = GameObject.FindGameObjectWithTag("PlayerPos3");
      playerPos4 = GameObject.FindGameObjectWithTag("PlayerPos4");
      playerPos5 = GameObject.FindGameObjectWithTag("PlayerPos5");
      playerPos6 = GameObject.FindGameObjectWithTag("PlayerPos6");
      playerPos7 = GameObject.FindGameObjectWithTag("PlayerPos7");
      playerPos8 = GameObject.FindGameObjectWithTag("PlayerPos8");
      playerPos9 = GameObject.FindGameObjectWithTag("PlayerPos9");
      playerPos10 = GameObject.FindGameObjectWithTag("PlayerPos10");
      NewLvl1Pos = GameObject.FindGameObjectWithTag("Lvl1NewPos");
      NewLvl2Pos = GameObject.FindGameObjectWithTag("Lvl2NewPos");
      NewLvl3Pos = GameObject.FindGameObjectWithTag("Lvl3NewPos");
      NewLvl5Pos = GameObject.FindGameObjectWithTag("Lvl5NewPos");
      NewLvl6Pos = GameObject.FindGameObjectWithTag("Lvl6NewPos");
      NewLvl7Pos = GameObject.FindGameObjectWithTag("Lvl7NewPos");
      NewLvl9Pos = GameObject.FindGameObjectWithTag("Lvl9NewPos");
      // PlayerPrefs.GetInt returns 0 when the key was never saved. No branch matches 0, so the
      // scene then stays as authored and no intro coroutine runs.
      getLevel = PlayerPrefs.GetInt("Level");
      // Levels 1, 2, 5, 7 and 8 hide button 9 and the fly panel, and place both the player and the
      // spaceship before the intro starts.
      if(getLevel == 1)
       {  
          PlayerFightingBtns[9].gameObject.SetActive(false);
          shieldBtnFlyPanel.gameObject.SetActive(false);
          player.transform.position = NewLvl1Pos.transform.position;
          player.transform.rotation = NewLvl1Pos.transform.rotation;
          SpaceShip.transform.position = SpaceShipPosition[0].transform.position;
          SpaceShip.transform.rotation = SpaceShipPosition[0].transform.rotation;
          StartCoroutine(Level1Start());
       }       
      else if(getLevel == 2)
        {
           // Levels 2, 6, 7, 8 and 9 raise stamina to 250 with recovery 5, and level 10 raises it
           // to 300 with 5.5. Levels 1, 3, 4 and 5 keep the values set on the controller.
           player.gameObject.GetComponent<vThirdPersonController>().maxStamina =250;
          player.gameObject.GetComponent<vThirdPersonController>().staminaRecovery =5;
          PlayerFightingBtns[9].gameObject.SetActive(false);
          shieldBtnFlyPanel.gameObject.SetActive(false);
          player.transform.position = NewLvl2Pos.transform.position;
          player.transform.rotation = NewLvl2Pos.transform.rotation;
          SpaceShip.transform.position = SpaceShipPosition[1].transform.position;
          SpaceShip.transform.rotation = SpaceShipPosition[1].transform.rotation;
          StartCoroutine(Level2Start());
        }
        else if(getLevel == 3)
        {
            player.transform.position = NewLvl3Pos.transform.position;
            player.transform.rotation = NewLvl3Pos.transform.rotation;
            helicopter.SetActive(true);
            // Levels 3 and 4 turn on sound child 5 at volume 0.4 and activate attackers 3 and 7
            // for the helicopter fight.
            soundss.gameObject.transform.GetChild(5).gameObject.SetActive(true);
            soundss.gameObject.transform.GetChild(5).gameObject.GetComponent<AudioSource>().volume = 0.4f;
            attackers[3].gameObject.SetActive(true);
            attackers[7].gameObject.SetActive(true);
            // Split(' ') turns this sentence into 10 words. Level3Start types them with a 0.3
            // second wait after each, so typing takes 3.0 seconds before its 3.5 second pause.
            INFO = "You have 2 Chance to throw Shield towards the Helicopter";
            Information = INFO.Split(' ');
            // Buttons 0 and 1 keep their GameObjects active and lose only their Image, while
            // buttons 2 to 8 are deactivated. Button 9 stays as it is, so it is the only fighting
            // button left on these levels.
            PlayerFightingBtns[0].gameObject.GetComponent<Image>().enabled = false;
            PlayerFightingBtns[1].gameObject.GetComponent<Image>().enabled = false;
            for(int i =2;i<9;i++)
            {
                  PlayerFightingBtns[i].gameObject.SetActive(false);
            }
            StartCoroutine(Level3Start());
        }
         // Level 4 repeats the level 3 setup without the typed message, and Level4Start skips the
         // typing step to match.
         if(getLevel == 4)
        {
            player.transform.position = NewLvl3Pos.transform.position;
            player.transform.rotation = NewLvl3Pos.transform.rotation;
            helicopter.SetActive(true);
            soundss.gameObject.transform.GetChild(5).gameObject.SetActive(true);
            soundss.gameObject.transform.GetChild(5).gameObject.GetComponent<AudioSource>().volume = 0.4f;
            attackers[3].gameObject.SetActive(true);
            attackers[7].gameObject.SetActive(true);
            PlayerFightingBtns[0].gameObject.GetComponent<Image>().enabled = false;
            PlayerFightingBtns[1].gameObject.GetComponent<Image>().enabled = false;
            for(int i =2;i<9;i++)
            {
                  PlayerFightingBtns[i].gameObject.SetActive(false);
            }
            StartCoroutine(Level4Start());
        } 
       // Level 5 uses SpaceShipPosition[1], the same spaceship placement as level 2.
       if(getLevel == 5)
        {  
          PlayerFightingBtns[9].gameObject.SetActive(false);
          shieldBtnFlyPanel.gameObject.SetActive(false);
          player.transform.position = NewLvl5Pos.transform.position;
          player.transform.rotation = NewLvl5Pos.transform.rotation;
          SpaceShip.transform.position = SpaceShipPosition[1].transform.position;
          SpaceShip.transform.rotation = SpaceShipPosition[1].transform.rotation;
          StartCoroutine(Level5Start());
       }        
       if(getLevel == 6)
        {
          // Every L6Objects entry is activated. L6Car[2] gets its Animator enabled at once, while
          // the other cars are started one by one by Level6Start.
          for(int i=0;i<L6Objects.Length;i++)
          {
            L6Objects[i].gameObject.SetActive(true);
          }
          player.gameObject.GetComponent<vThirdPersonController>().maxStamina =250;
          player.gameObject.GetComponent<vThirdPersonController>().staminaRecovery =5;
          L6Car[2].gameObject.GetComponent<Animator>().enabled = true;
          PlayerFightingBtns[9].gameObject.SetActive(false);
          shieldBtnFlyPanel.gameObject.SetActive(false);
          player.transform.position = NewLvl6Pos.transform.position;
          player.transform.rotation = NewLvl6Pos.transform.rotation;
          attackers[13].gameObject.SetActive(true);
          attackers[14].gameObject.SetActive(true);
          // L6StartCamera stays on through the typed message, and Level6Start switches it off when
          // it enables vThirdPersonCam.
          L6StartCamera.gameObject.SetActive(true);
          INFO = "Monster attack on the City. Fight with Monster to save city";
          Information = INFO.Split(' ');
          StartCoroutine(Level6Start());
        }
          if(getLevel == 7)
        {
          player.gameObject.GetComponent<vThirdPersonController>().maxStamina =250;
          player.gameObject.GetComponent<vThirdPersonController>().staminaRecovery =5;
          PlayerFightingBtns[9].gameObject.SetActive(false);
          shieldBtnFlyPanel.gameObject.SetActive(false);
          player.transform.position = NewLvl7Pos.transform.position;
          player.transform.rotation = NewLvl7Pos.transform.rotation;
          SpaceShip.transform.position = SpaceShipPosition[2].transform.position;
          SpaceShip.transform.rotation = SpaceShipPosition[2].transform.rotation;
          // The sword is moved to L7Obj[1]'s position and rotation before being activated, so it
          // appears there rather than where it was placed in the scene.
          sword.transform.position =L7Obj[1].transform.position;
          sword.transform.rotation = L7Obj[1].transform.rotation;
          sword.gameObject.SetActive(true); 
          L7Obj[0].gameObject.SetActive(true);
          StartCoroutine(Level7Start());
        }
         if(getLevel == 8)
        {
          // Level 8 hides the back shield, turns on Lvl8Objects 0 and 1, and reuses the level 1
          // spawn points for the player and the spaceship.
          captainAMericaBackShield.SetActive(false);
          player.gameObject.GetComponent<vThirdPersonController>().maxStamina =250;
          player.gameObject.GetComponent<vThirdPersonController>().staminaRecovery =5;
          PlayerFightingBtns[9].gameObject.SetActive(false);
          Lvl8Objects[0].SetActive(true);
          Lvl8Objects[1].SetActive(true);
          shieldBtnFlyPanel.gameObject.SetActive(false);
          player.transform.position = NewLvl1Pos.transform.position;
          player.transform.rotation = NewLvl1Pos.transform.rotation;
          SpaceShip.transform.position = SpaceShipPosition[0].transform.position;
          SpaceShip.transform.rotation = SpaceShipPosition[0].transform.rotation;
          StartCoroutine(Level8Start());
        }
         if(getLevel == 9)
        {
          player.gameObject.GetComponent<vThirdPersonController>().maxStamina =250;
          player.gameObject.GetComponent<vThirdPersonController>().staminaRecovery =5;
          // Level 9 leaves button 9 and the fly panel as authored and starts its coroutine with no
          // intro cutscene.
          player.transform.position = NewLvl9Pos.transform.position;
          player.transform.rotation = NewLvl9Pos.transform.rotation;
          StartCoroutine(Level9Start());
        }
         if(getLevel == 10)
        {
          // Level 10 has no intro coroutine. The controller is enabled at once, four attackers are
          // activated, and Off clears isKinematic again 2 seconds later.
          player.transform.position = playerPos10.transform.position;
          player.transform.rotation = playerPos10.transform.rotation;
          player.gameObject.GetComponent<vThirdPersonController>().maxStamina =300;
          player.gameObject.GetComponent<vThirdPersonController>().staminaRecovery =5.5f;
          player.gameObject.GetComponent<Rigidbody>().isKinematic = false; 
          player.gameObject.GetComponent<vThirdPersonController>().enabled = true;
          attackers[11].gameObject.SetActive(true);
          attackers[12].gameObject.SetActive(true);
          attackers[13].gameObject.SetActive(true);
          attackers[2].gameObject.SetActive(true); 
          Invoke("Off",2);
        }
 }
 void Update() 
 { 
    // Helicopter defeat: child 0 of the helicopter is shown again, sound child 7 is stopped, the
    // shield follower and DistanceCheck are turned off, and movement passes from BezierMover to
    // FallDown.
    if(L4Complete == 1)
    {
      helicopter.gameObject.transform.GetChild(0).gameObject.SetActive(true);
      soundss.gameObject.transform.GetChild(7).gameObject.SetActive(false);
      shieldPlayerFollow.SetActive(false);
      player.gameObject.GetComponent<DistanceCheck>().enabled = false;
      helicopter.gameObject.GetComponent<BezierMover>().enabled = false;
      helicopter.gameObject.GetComponent<FallDown>().enabled = true;
      // Invoke counts scaled time, so a pause with timeScale 0 delays L4StatusC. The name string
      // must match the method, because a rename compiles but the call then silently never runs.
      Invoke("L4StatusC",2.15f);
      // The flag is cleared in the same frame, so the next Update does not schedule L4StatusC
      // again.
      L4Complete = 0;
    }
    if(pickTrue == 1)
    {
      
        // A weapon pickup hides every weapon spawn point at once, not only the one picked up.
        for(int i =0;i<weaponPos.Length;i++)
        {
            weaponPos[i].gameObject.SetActive(false);
        }
        pickTrue = 0;
      
    }
    if(OnGroundTrue == 1)
    {
        for(int i =0;i<Fires.Length;i++)
         {
            Fires[i].gameObject.SetActive(false);
         }
        // Landing undoes flyOn. The fires go off, the Invector components come back on, the bottom
        // collider child is turned off (and its pending BottomCollider cancelled), and the flying
        // camera Cameras[0] is swapped back for Cameras[1].
        heliPanelState = false;
        CancelInvoke("BottomCollider");
        player.gameObject.GetComponent<Animator>().enabled = true;
        player.gameObject.GetComponent<vThirdPersonController>().enabled = true;
        player.gameObject.GetComponent<vMeleeCombatInput>().enabled = true;
        player.gameObject.GetComponent<vFootStepFromTexture>().enabled = true;
        player.gameObject.GetComponent<vMeleeManager>().enabled = true;
        player.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        Helipanel.gameObject.SetActive(false);
        PlayerFightingBtns[0].gameObject.GetComponent<Image>().enabled = true;
        PlayerFightingBtns[1].gameObject.GetComponent<Image>().enabled = true;
        // Every button from index 2 up is reactivated, so a flight on level 3, 4, 9 or 10 ends
        // with all buttons shown.
        for(int i =2;i<PlayerFightingBtns.Length;i++)
            {
                  PlayerFightingBtns[i].gameObject.SetActive(true);
            }
         // These are the levels whose Start hides button 9, so landing hides it again after the
         // loop above turned it on.
         if(getLevel == 1 || getLevel == 2 || getLevel == 5 || getLevel ==6 || getLevel == 7 || getLevel == 8)
            {
              PlayerFightingBtns[9].gameObject.SetActive(false);
            }  
        Cameras[0].gameObject.SetActive(false);
        Cameras[1].gameObject.SetActive(true);
        OnGroundTrue = 0;
    }
    // Only child 1 of the first two Fires entries is toggled. The rest of each fire object keeps
    // its state.
    if(fireSparkOff == 1)
    {
    Fires[0].gameObject.transform.GetChild(1).gameObject.SetActive(false);
    Fires[1].gameObject.transform.GetChild(1).gameObject.SetActive(false);
   fireSparkOff = 0;
    }
    if(fireSparkOff == 2)
    {
    Fires[0].gameObject.transform.GetChild(1).gameObject.SetActive(true);
    Fires[1].gameObject.transform.GetChild(1).gameObject.SetActive(true);
   fireSparkOff = 0;
    }
      if(shieldReturnBackStatus == 1)
        {
            // The throw has ended, so the flag that shieldFire raised is lowered first, before the
            // view is restored.
            ShieldAttackBtnStatusFar = false;
           // In flight, shieldFire hid only Cameras[0] and Helipanel, so only those come back. The
           // fighting buttons stay hidden as flyOn left them.
           if(heliPanelState)
            {
                Cameras[0].gameObject.SetActive(true);
                Helipanel.SetActive(true);
            }
            else
            {
                    // On levels 3 and 4 only button 9 comes back, as they start with the others
                    // hidden. Every other level gets all buttons back.
                    if(getLevel == 3 || getLevel == 4)
                    {
                        PlayerFightingBtns[0].gameObject.GetComponent<Image>().enabled = false;
                        PlayerFightingBtns[1].gameObject.GetComponent<Image>().enabled = false;
                        for(int i =2;i<9;i++)
                        {
                            PlayerFightingBtns[i].gameObject.SetActive(false);
                        }
                        PlayerFightingBtns[9].gameObject.SetActive(true);
                    }
                    else
                    {
                          PlayerFightingBtns[0].gameObject.GetComponent<Image>().enabled = true;
                        PlayerFightingBtns[1].gameObject.GetComponent<Image>().enabled = true;
                         for(int i =2;i<PlayerFightingBtns.Length;i++)
                            {
                                PlayerFightingBtns[i].gameObject.SetActive(true);
                            }
                    }
                    // The pref is read again here and matches getLevel unless "Level" is changed
                    // during play. Levels 3 and 4 use specialLevel3Camera, the others
                    // vThirdPersonCam, mirroring what shieldFire turned off.
                    if(PlayerPrefs.GetInt("Level") == 3 || PlayerPrefs.GetInt("Level") == 4 )
                    {
                        specialLevel3Camera.SetActive(true);
                    }
                    else
                    {
                      vThirdPersonCam.SetActive(true);
                    }
            }
           
            // Sound child 7 and shieldPlayerFollow were both turned on by shieldFire and are
            // turned off here in every case.
            soundss.gameObject.transform.GetChild(7).gameObject.SetActive(false);
            shieldPlayerFollow.SetActive(false);
            if(PlayerPrefs.GetInt("Level") == 3 || PlayerPrefs.GetInt("Level") == 4)
            {
                 // The return collider is turned off here, but ShieldCheckBackColliderOn may still
                 // turn it on if this runs less than 1 second after shieldFire.
                 shieldCheckBackCOllider.gameObject.SetActive(false);
            }
            if(PlayerPrefs.GetInt("Level") == 9)
            {
                shieldCheckBackCOllider2.gameObject.SetActive(false);
            }
            shieldReturnBackStatus = 0;
        }
 }
 /// <summary>
 /// Sets timeScale back to 1 before leaving, because it is global and persists across scene loads.
 /// A return from the pause panel would otherwise start the next scene frozen.
 /// </summary>
 public void OnHome()
 {
    admob.Admob.Instance().removeBanner("defaultBanner");  
    // The player's Rigidbody is made kinematic before the scene is unloaded.
    if(FindPlayer.gameObject != null)
    {FindPlayer.gameObject.GetComponent<Rigidbody>().isKinematic = true;}
   Time.timeScale = 1f; 
   // Application.LoadLevel(0) loads the scene at build index 0.
   Application.LoadLevel(0); 
 } 
 public void OnRestart() 
 { 
   admob.Admob.Instance().removeBanner("defaultBanner");  
   if(FindPlayer.gameObject != null)
    {FindPlayer.gameObject.GetComponent<Rigidbody>().isKinematic = true ;}
   Time.timeScale = 1f;
   // LevelSelection.restart is static, so the value set here is still there when the
   // "LevelSelection" scene loads.
   LevelSelection.restart = 1;
   SceneManager.LoadScene("LevelSelection");
 
 } 
 /// <summary>
 /// Hides the minimap and, in flight, the heli panel, so the pause panel is the only control on
 /// screen.
 /// </summary>
 public void OnPause() 

 { 
   miniMap.gameObject.SetActive(false);
   if(heliPanelState)
   {Helipanel.gameObject.SetActive(false);}
   // Ads are skipped when the "ADSUNLOCK" pref is 1. Otherwise the AdMob banner is shown at the
   // top right, followed by the first full-screen ad that is ready, checked in order: Unity Ads,
   // AppLovin interstitial (with the next one preloaded), Heyzap video, then AdMob interstitial.
   if( PlayerPrefs.GetInt("ADSUNLOCK")!= 1)
  {
    admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0,"defaultBanner" );
    if (Advertisement.IsReady())
    { 
      Advertisement.Show();
    }
    else if(AppLovin.HasPreloadedInterstitial())
    { 
      AppLovin.ShowInterstitial();
      AppLovin.PreloadInterstitial();
     }
    else if(HZVideoAd.isAvailable())
    {HZVideoAd.show();}
    else if(admob.Admob.Instance().isInterstitialReady())
    {
     admob.Admob.Instance().showInterstitial();
    }
  }
   // timeScale 0 also halts every WaitForSeconds and Invoke in this class, so intro timelines and
   // sound loops stop until OnResume sets it back to 1.
   Time.timeScale = 0f; 
   pausePanel.gameObject.SetActive(true); 
 }
 /// <summary>
 /// Undoes OnPause in reverse: banner removed, minimap shown, heli panel shown only if still
 /// flying, time restored and the pause panel hidden.
 /// </summary>
 public void OnResume() 
 { 
   admob.Admob.Instance().removeBanner("defaultBanner");
   miniMap.gameObject.SetActive(true);
   if(heliPanelState)
   {Helipanel.gameObject.SetActive(true);}
   // Also removes a native banner named "large", which nothing in this class shows.
   admob.Admob.Instance().removeNativeBanner("large");
   Time.timeScale = 1f;
   pausePanel.gameObject.SetActive(false); 
 } 
 /// <summary>
 /// Unlike OnHome and OnRestart, this reads FindPlayer with no null check before making its
 /// Rigidbody kinematic.
 /// </summary>
 public void OnNext() 
 { 
   admob.Admob.Instance().removeBanner("defaultBanner");
   Time.timeScale = 1f;
   FindPlayer.gameObject.GetComponent<Rigidbody>().isKinematic = true;
   SceneManager.LoadScene("LevelSelection");
 }
 
 /// <summary>
 /// Scheduled through Invoke("Off", 2) after each level reveals the player, making the player's
 /// Rigidbody respond to physics again.
 /// </summary>
 void Off()
 {
   FindPlayer.gameObject.GetComponent<Rigidbody>().isKinematic = false;
 }
 /// <summary>
 /// Enters flight mode. The fires are shown, and the Animator and the four Invector components are
 /// disabled so ground movement and melee stop reacting. Update's landing branch restores each of
 /// them when OnGroundTrue becomes 1.
 /// </summary>
 public void flyOn()
 {
    for(int i=0;i<Fires.Length;i++)
    {
         Fires[i].gameObject.SetActive(true);
    }
   heliPanelState = true;
   player.gameObject.GetComponent<Animator>().enabled = false;
   player.gameObject.GetComponent<vThirdPersonController>().enabled = false;
   player.gameObject.GetComponent<vMeleeCombatInput>().enabled = false;
   player.gameObject.GetComponent<vFootStepFromTexture>().enabled = false;
   player.gameObject.GetComponent<vMeleeManager>().enabled = false;
   // The bottom collider is enabled only after 4 seconds. Landing cancels this Invoke, so it never
   // fires once the player is back on the ground.
   Invoke("BottomCollider",4);
   // Sets the static HelicopterController.TestABc to 1.
   HelicopterController.TestABc = 1;
   PlayerFightingBtns[0].gameObject.GetComponent<Image>().enabled = false;
    PlayerFightingBtns[1].gameObject.GetComponent<Image>().enabled = false;
    for(int i =2;i<PlayerFightingBtns.Length;i++)
   {
        PlayerFightingBtns[i].gameObject.SetActive(false);
   }
   Helipanel.gameObject.SetActive(true);
   // Cameras[0] replaces Cameras[1] while flying, and Helipanel replaces the fighting buttons
   // hidden just above.
   Cameras[0].gameObject.SetActive(true);
   Cameras[1].gameObject.SetActive(false);
 }
  /// <summary>
  /// Runs 4 seconds after flyOn unless landing cancels it first. It turns on the player's first
  /// child.
  /// </summary>
  void BottomCollider()
 {
   player.gameObject.transform.GetChild(0).gameObject.SetActive(true);
 }
 /// <summary>
 /// Level 1 intro timeline: at 7 seconds attackers[0] appears, at 10 seconds the player, controls
 /// and third-person camera are revealed, at 12 seconds Off runs and Lvl1HomeFire starts, at 14
 /// seconds the fire track starts, and at 22 seconds BlastMixSound takes over the sound.
 /// </summary>
 IEnumerator Level1Start()
 {SpaceShip.gameObject.SetActive(true);
    yield return new WaitForSeconds(5);
    SpaceShip.gameObject.transform.GetChild(0).gameObject.SetActive(false);
    Lvl1FronSpaceShip.SetActive(true);
    soundss.gameObject.transform.GetChild(1).gameObject.SetActive(true) ;
    menuSound.gameObject.SetActive(false) ;
     yield return new WaitForSeconds(2);
         // Each attacker enters the same way: Animator off, object and child 0 shown, then after a
         // wait child 0 hidden and the Animator switched on, so the attacker only starts animating
         // after that window.
         attackers[0].gameObject.GetComponent<Animator>().enabled = false;
         attackers[0].gameObject.SetActive(true);
       attackers[0].gameObject.transform.GetChild(0).gameObject.SetActive(true);
      Lvl1FronSpaceShip.SetActive(false);
    yield return new WaitForSeconds(1);
    Lvl1FronSpaceShip.SetActive(true);
     attackers[0].gameObject.transform.GetChild(0).gameObject.SetActive(false);

     attackers[0].gameObject.GetComponent<Animator>().enabled = true;
     
     // The Rigidbody turns non-kinematic and the controller is enabled here, before the player
     // object is activated 2 seconds later, and Off clears isKinematic again after that.
     player.gameObject.GetComponent<Rigidbody>().isKinematic = false;
        player.gameObject.GetComponent<vThirdPersonController>().enabled = true;
        yield return new WaitForSeconds(2);
        cf2DualStackCanvas.SetActive(true);
        player.SetActive(true); 
        vThirdPersonCam.SetActive(true); 
        Lvl1FronSpaceShip.SetActive(false); 
        Invoke("Off",2);
         yield return new WaitForSeconds(2);
         Lvl1HomeFire.SetActive(true);
         soundss.gameObject.transform.GetChild(0).gameObject.SetActive(true);
     yield return new WaitForSeconds(2);
        Lvl1FireTrack.SetActive(true);
         soundss.gameObject.transform.GetChild(0).gameObject.SetActive(false) ;
         soundss.gameObject.transform.GetChild(2).gameObject.SetActive(true) ;
       soundss.gameObject.transform.GetChild(1).gameObject.SetActive(false) ;
        yield return new WaitForSeconds(6);
        soundss.gameObject.transform.GetChild(0).gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
       soundss.gameObject.transform.GetChild(0).gameObject.SetActive(false);
         soundss.gameObject.transform.GetChild(2).gameObject.SetActive(false) ;
         menuSound.gameObject.SetActive(true);
  // The intro ends by handing the background sound to BlastMixSound, which keeps looping after
  // this coroutine finishes.
  StartCoroutine(BlastMixSound());
 }
    /// <summary>
    /// Endless sound loop. One pass takes 2+2+4+2+4+4 = 18 seconds, switching sound children 0, 1
    /// and 2 and menuSound, then starts a new copy of itself. The copy is started as the last step,
    /// so only one pass runs at a time and it continues until the object is destroyed or its
    /// coroutines are stopped.
    /// </summary>
    IEnumerator BlastMixSound()
    {

        yield return new WaitForSeconds(2);
            soundss.gameObject.transform.GetChild(0).gameObject.SetActive(true);
          
        yield return new WaitForSeconds(2);
          soundss.gameObject.transform.GetChild(0).gameObject.SetActive(false);
           soundss.gameObject.transform.GetChild(1).gameObject.SetActive(true) ;
         menuSound.gameObject.SetActive(false) ;
        yield return new WaitForSeconds(4);
          soundss.gameObject.transform.GetChild(1).gameObject.SetActive(false) ;
           soundss.gameObject.transform.GetChild(2).gameObject.SetActive(true);
           soundss.gameObject.transform.GetChild(0).gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
          soundss.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        yield return new WaitForSeconds(4);
         soundss.gameObject.transform.GetChild(2).gameObject.SetActive(false) ;
         menuSound.gameObject.SetActive(true);
        yield return new WaitForSeconds(4);
        // StartCoroutine runs the new pass up to its first yield and returns, so this pass ends
        // here and nothing builds up between passes.
        StartCoroutine(BlastMixSound());
    }
    /// <summary>
    /// Level 2 intro timeline: attackers[1] appears at 10 seconds and attackers[2] at 12, the
    /// player is revealed at 15, Off runs at 17, building 0 is shown at 20 and animated at 22, and
    /// at 30 seconds the remaining buildings are scheduled and DestroyMixSound starts.
    /// </summary>
    IEnumerator Level2Start()
    {
         SpaceShip.gameObject.SetActive(true);
        yield return new WaitForSeconds(8);
        SpaceShip.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        Lvl2FronSpaceShip.SetActive(true);
        soundss.gameObject.transform.GetChild(1).gameObject.SetActive(true);
        menuSound.gameObject.SetActive(false); 
        yield return new WaitForSeconds(2);
         attackers[1].gameObject.GetComponent<Animator>().enabled = false;
         attackers[1].gameObject.SetActive(true);
         attackers[1].gameObject.transform.GetChild(0).gameObject.SetActive(true);
        Lvl1FronSpaceShip.SetActive(false);
         yield return new WaitForSeconds(2);
         attackers[1].gameObject.transform.GetChild(0).gameObject.SetActive(false);
         attackers[1].gameObject.GetComponent<Animator>().enabled = true;
         // The second attacker enters as the first finishes, using the same
         // hide-child-then-animate pattern with a 1 second window.
         attackers[2].gameObject.GetComponent<Animator>().enabled = false;
         attackers[2].gameObject.SetActive(true);
         attackers[2].gameObject.transform.GetChild(0).gameObject.SetActive(true);
        Lvl2FronSpaceShip.SetActive(false);
    yield return new WaitForSeconds(1);
    Lvl2FronSpaceShip.SetActive(true);
     attackers[2].gameObject.transform.GetChild(0).gameObject.SetActive(false);
     attackers[2].gameObject.GetComponent<Animator>().enabled = true;
     player.gameObject.GetComponent<Rigidbody>().isKinematic = false;
     player.gameObject.GetComponent<vThirdPersonController>().enabled = true;
        yield return new WaitForSeconds(2);
        cf2DualStackCanvas.SetActive(true);
        player.SetActive(true); 
        vThirdPersonCam.SetActive(true); 
        Lvl2FronSpaceShip.SetActive(false); 
        Invoke("Off",2);
        yield return new WaitForSeconds(5);
         L2FallDownBuildings[0].gameObject.transform.GetChild(0).gameObject.SetActive(true);
         soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true) ;
        yield return new WaitForSeconds(2);
        L2FallDownBuildings[0].gameObject.GetComponent<Animator>().enabled = true;
       soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false);
         soundss.gameObject.transform.GetChild(2).gameObject.SetActive(true) ;
       soundss.gameObject.transform.GetChild(1).gameObject.SetActive(false) ;
        yield return new WaitForSeconds(6); 
         soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true) ;
        yield return new WaitForSeconds(2);
        soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false);
        soundss.gameObject.transform.GetChild(2).gameObject.SetActive(false) ; 
        menuSound.gameObject.SetActive(true);
       // Invoke by name: FourthBuilding and ThirdBuilding run 3 seconds from here and
       // SecondBuilding 4 seconds, all in scaled time.
       Invoke("SecondBuilding",4);
       Invoke("ThirdBuilding",3);
       Invoke("FourthBuilding",3);
       StartCoroutine(DestroyMixSound());
    }
     /// <summary>
     /// One pass of this second sound loop takes 2+3+4+3+4+4 = 20 seconds, then it hands over to
     /// BlastMixSound. That means levels using it hear this pattern once and the 18 second blast
     /// loop after that.
     /// </summary>
     IEnumerator DestroyMixSound()
    {
             yield return new WaitForSeconds(2);
         soundss.gameObject.transform.GetChild(4).gameObject.SetActive(true) ;
        yield return new WaitForSeconds(3);
        soundss.gameObject.transform.GetChild(4).gameObject.SetActive(false);
        soundss.gameObject.transform.GetChild(1).gameObject.SetActive(true) ;
       menuSound.gameObject.SetActive(false) ;
        yield return new WaitForSeconds(4);
          soundss.gameObject.transform.GetChild(1).gameObject.SetActive(false) ;
         soundss.gameObject.transform.GetChild(2).gameObject.SetActive(true); 
           soundss.gameObject.transform.GetChild(4).gameObject.SetActive(true); 
        yield return new WaitForSeconds(3);
        soundss.gameObject.transform.GetChild(4).gameObject.SetActive(false);
        yield return new WaitForSeconds(4);
        soundss.gameObject.transform.GetChild(2).gameObject.SetActive(false) ; 
        menuSound.gameObject.SetActive(true);
        yield return new WaitForSeconds(4);
        StartCoroutine(BlastMixSound());
    }
 /// <summary>
 /// Level 3 intro: the typed message takes 3.0 seconds and a 3.5 second pause follows, so the
 /// player and the shield prompt appear at 6.5 seconds. From there the helicopter follows its path
 /// and two buildings collapse, with two more scheduled at about 24.6 and 25.6 seconds.
 /// </summary>
 IEnumerator Level3Start()
 {
    player.gameObject.GetComponent<Rigidbody>().isKinematic = false;
    player.gameObject.GetComponent<vThirdPersonController>().enabled = true;
    typingSound.gameObject.SetActive(true);
    InfoText.gameObject.SetActive(true);
    attackers[3].gameObject.transform.GetChild(0).gameObject.SetActive(false);
    // Each word is uppercased and followed by two spaces, so "You have" shows as "YOU  HAVE  ".
    // The wait comes after every word, including the last.
    for(int i=0; i<Information.Length; i++)
    {
            InfoText.text += Information[i].ToUpper() + "  ";
            yield return new WaitForSeconds(0.3f);
    }
    typingSound.gameObject.SetActive(false);
    yield return new WaitForSeconds(3.5f);
    shieldAttackText.text = "Press the Shield Attack Button to Destroy the Helicopter";
    cf2DualStackCanvas.SetActive(true);
    player.SetActive(true); 
    // Both stamina displays are hidden on the helicopter levels.
    stamina[0].gameObject.SetActive(false);
    stamina[1].gameObject.SetActive(false);
    player.gameObject.GetComponent<DistanceCheck>().enabled = true;
    Invoke("Off",2);
   specialLevel3Camera.SetActive(true);
   helicopter.gameObject.transform.GetChild(0).gameObject.SetActive(false);
    // The helicopter's Animator is turned off before BezierMover is enabled, so only the mover
    // drives it from here. The L4Complete handler in Update later turns BezierMover off again.
    helicopter.gameObject.GetComponent<Animator>().enabled = false;
    helicopter.gameObject.GetComponent<BezierMover>().enabled = true;
    StartCoroutine(BlastMixSound());
    yield return new WaitForSeconds(3);
    soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true);
    L3FallDownBuildings[0].gameObject.transform.GetChild(0).gameObject.SetActive(true);
    yield return new WaitForSeconds(2);
    soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false);
     // Building 0's Animator runs for only 2 seconds and is then disabled, stopping the animation
     // where it reached. Building 1 gets 3.1 seconds the same way.
     L3FallDownBuildings[0].gameObject.GetComponent<Animator>().enabled = true;
   yield return new WaitForSeconds(2);
     L3FallDownBuildings[0].gameObject.GetComponent<Animator>().enabled = false;
    yield return new WaitForSeconds(4);
    L3FallDownBuildings[1].gameObject.transform.GetChild(0).gameObject.SetActive(true);
    yield return new WaitForSeconds(1);
    L3FallDownBuildings[1].gameObject.GetComponent<Animator>().enabled = true;
    soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true);
    yield return new WaitForSeconds(3.1f);
    soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false);
    L3FallDownBuildings[1].gameObject.GetComponent<Animator>().enabled = false;
    // These two Invokes handle L3FallDownBuildings 2 and 3, which are left animating with no later
    // disable.
    Invoke("SecondBuilding2",4);
    Invoke("ThirdBuilding2",3);
 }
   /// <summary>
   /// Same timeline as Level3Start minus the typed message, so the player appears at 3.5 seconds
   /// rather than 6.5, and every later step shifts 3 seconds earlier.
   /// </summary>
   IEnumerator Level4Start()
 {
    player.gameObject.GetComponent<Rigidbody>().isKinematic = false;
    player.gameObject.GetComponent<vThirdPersonController>().enabled = true;
    attackers[3].gameObject.transform.GetChild(0).gameObject.SetActive(false);
   
    yield return new WaitForSeconds(3.5f); 
    shieldAttackText.text = "Press the Shield Attack Button to Destroy the Helicopter";
    cf2DualStackCanvas.SetActive(true);
    player.SetActive(true); 
    stamina[0].gameObject.SetActive(false);
    stamina[1].gameObject.SetActive(false);
    player.gameObject.GetComponent<DistanceCheck>().enabled = true;
    Invoke("Off",2);
    specialLevel3Camera.SetActive(true);
    helicopter.gameObject.transform.GetChild(0).gameObject.SetActive(false);
    helicopter.gameObject.GetComponent<Animator>().enabled = false;
    helicopter.gameObject.GetComponent<BezierMover>().enabled = true;
    StartCoroutine(BlastMixSound());
    yield return new WaitForSeconds(3);
    soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true);
    L3FallDownBuildings[0].gameObject.transform.GetChild(0).gameObject.SetActive(true);
    yield return new WaitForSeconds(2);
    soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false);
     L3FallDownBuildings[0].gameObject.GetComponent<Animator>().enabled = true;
   yield return new WaitForSeconds(2);
     L3FallDownBuildings[0].gameObject.GetComponent<Animator>().enabled = false;
    yield return new WaitForSeconds(4);
    L3FallDownBuildings[1].gameObject.transform.GetChild(0).gameObject.SetActive(true);
    yield return new WaitForSeconds(1);
    L3FallDownBuildings[1].gameObject.GetComponent<Animator>().enabled = true;
    soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true);
    yield return new WaitForSeconds(3.1f);
    soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false);
    L3FallDownBuildings[1].gameObject.GetComponent<Animator>().enabled = false;
    Invoke("SecondBuilding2",4);
    Invoke("ThirdBuilding2",3);
 }
     /// <summary>
     /// Level 5 opens with the same 15 second spaceship and attacker entry as level 2, then sets
     /// off a chain of collapses every few seconds from 20 to 55 seconds. The closing sounds run at
     /// 61 and 63 seconds, followed by the same Invokes and DestroyMixSound as level 2.
     /// </summary>
     IEnumerator Level5Start()
    {
        SpaceShip.gameObject.SetActive(true);
        yield return new WaitForSeconds(8);
        SpaceShip.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        Lvl2FronSpaceShip.SetActive(true);
        soundss.gameObject.transform.GetChild(1).gameObject.SetActive(true);
        menuSound.gameObject.SetActive(false); 
        yield return new WaitForSeconds(2);
         attackers[1].gameObject.GetComponent<Animator>().enabled = false;
         attackers[1].gameObject.SetActive(true);
         attackers[1].gameObject.transform.GetChild(0).gameObject.SetActive(true);
        Lvl1FronSpaceShip.SetActive(false);
         yield return new WaitForSeconds(2);
         attackers[1].gameObject.transform.GetChild(0).gameObject.SetActive(false);
         attackers[1].gameObject.GetComponent<Animator>().enabled = true;
         attackers[2].gameObject.GetComponent<Animator>().enabled = false;
         attackers[2].gameObject.SetActive(true);
         attackers[2].gameObject.transform.GetChild(0).gameObject.SetActive(true);
        Lvl2FronSpaceShip.SetActive(false);
    yield return new WaitForSeconds(1);
    Lvl2FronSpaceShip.SetActive(true);
     attackers[2].gameObject.transform.GetChild(0).gameObject.SetActive(false);
     attackers[2].gameObject.GetComponent<Animator>().enabled = true;
     player.gameObject.GetComponent<Rigidbody>().isKinematic = false;
     player.gameObject.GetComponent<vThirdPersonController>().enabled = true;
        yield return new WaitForSeconds(2);
        cf2DualStackCanvas.SetActive(true);
        player.SetActive(true); 
        vThirdPersonCam.SetActive(true); 
        Lvl2FronSpaceShip.SetActive(false); 
        Invoke("Off",2);
        yield return new WaitForSeconds(5);
         L5FallDownBuildings[0].gameObject.transform.GetChild(0).gameObject.SetActive(true);
         soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true) ;
        yield return new WaitForSeconds(2);
        L5FallDownBuildings[0].gameObject.GetComponent<Animator>().enabled = true;
       soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false);
         yield return new WaitForSeconds(3);
         L5FallDownBuildings[1].gameObject.transform.GetChild(0).gameObject.SetActive(true);
          soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true) ;
        yield return new WaitForSeconds(2);
        L5FallDownBuildings[1].gameObject.GetComponent<Animator>().enabled = true;
         yield return new WaitForSeconds(3);
         L5FallDownBuildings[2].gameObject.transform.GetChild(0).gameObject.SetActive(true);
          soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true) ;
        yield return new WaitForSeconds(2);
        L5FallDownBuildings[2].gameObject.GetComponent<Animator>().enabled = true;
         yield return new WaitForSeconds(3);
         L5FallDownBuildings[3].gameObject.transform.GetChild(0).gameObject.SetActive(true);
          soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true) ;
        yield return new WaitForSeconds(2);
        L5FallDownBuildings[3].gameObject.GetComponent<Animator>().enabled = true;
         yield return new WaitForSeconds(3);
         // L2FallDownBuildings[0] is shared with levels 2 and 7, and here it is the fifth collapse
         // in the chain.
         L2FallDownBuildings[0].gameObject.transform.GetChild(0).gameObject.SetActive(true);
          soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true) ;
        yield return new WaitForSeconds(2);
        L2FallDownBuildings[0].gameObject.GetComponent<Animator>().enabled = true;
         yield return new WaitForSeconds(3);
         L5FallDownBuildings[4].gameObject.transform.GetChild(0).gameObject.SetActive(true);
          soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true) ;
        yield return new WaitForSeconds(2);
         // From L5FallDownBuildings[4] to [9] only child 0 is shown, two seconds apart. Their
         // Animators are not enabled in this method.
         L5FallDownBuildings[5].gameObject.transform.GetChild(0).gameObject.SetActive(true);
         yield return new WaitForSeconds(2);
         L5FallDownBuildings[6].gameObject.transform.GetChild(0).gameObject.SetActive(true);
         yield return new WaitForSeconds(2);
         L5FallDownBuildings[7].gameObject.transform.GetChild(0).gameObject.SetActive(true);
         yield return new WaitForSeconds(2);
         L5FallDownBuildings[8].gameObject.transform.GetChild(0).gameObject.SetActive(true);
         yield return new WaitForSeconds(2);
         L5FallDownBuildings[9].gameObject.transform.GetChild(0).gameObject.SetActive(true);
        soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false);
        soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false);
        soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false);
        soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false);
         soundss.gameObject.transform.GetChild(2).gameObject.SetActive(true) ;
       soundss.gameObject.transform.GetChild(1).gameObject.SetActive(false) ;
        yield return new WaitForSeconds(6); 
         soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true) ;
        yield return new WaitForSeconds(2);
        soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false);
        soundss.gameObject.transform.GetChild(2).gameObject.SetActive(false) ; 
        menuSound.gameObject.SetActive(true);
       Invoke("SecondBuilding",4);
       Invoke("ThirdBuilding",3);
       Invoke("FourthBuilding",3);
       StartCoroutine(DestroyMixSound());
    }
    /// <summary>
    /// Level 6 intro: the 11-word message takes 3.3 seconds and a 3.5 second pause follows, so
    /// control moves from L6StartCamera to the player at 6.8 seconds. The car Animators are then
    /// enabled in a fixed order (0, 1, 5, 4, 3, 7, 6) over the next 19 seconds, with sound children
    /// 9, 10 and 11 switched between them.
    /// </summary>
    IEnumerator Level6Start()
    {
     player.gameObject.GetComponent<Rigidbody>().isKinematic = false;
     player.gameObject.GetComponent<vThirdPersonController>().enabled = true;

     // The AudioSource on typingSound's first child is disabled before typingSound is activated,
     // so this level's message types without that sound.
     typingSound.gameObject.transform.GetChild(0).gameObject.GetComponent<AudioSource>().enabled = false;
    typingSound.gameObject.SetActive(true);
     InfoText.gameObject.SetActive(true);
    for(int i=0; i<Information.Length; i++)
    {
            InfoText.text += Information[i].ToUpper() + "  ";
            yield return new WaitForSeconds(0.3f);
    }
    typingSound.gameObject.SetActive(false);
    yield return new WaitForSeconds(3.5f);
    cf2DualStackCanvas.SetActive(true);
    vThirdPersonCam.SetActive(true); 
    L6StartCamera.gameObject.SetActive(false);
    player.SetActive(true); 
    soundss.gameObject.transform.GetChild(9).gameObject.SetActive(true);
    menuSound.gameObject.SetActive(false); 
     yield return new WaitForSeconds(2);
        // Car 0's Animator starts 2 seconds before its child 0 is shown. The other cars only get
        // their Animator enabled here.
        L6Car[0].gameObject.GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(2);
         L6Car[0].gameObject.transform.GetChild(0).gameObject.SetActive(true);
          soundss.gameObject.transform.GetChild(9).gameObject.SetActive(false);
         soundss.gameObject.transform.GetChild(10).gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        soundss.gameObject.transform.GetChild(10).gameObject.SetActive(false);
         soundss.gameObject.transform.GetChild(9).gameObject.SetActive(true);
          L6Car[1].gameObject.GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(2);
          L6Car[5].gameObject.GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(4);
          soundss.gameObject.transform.GetChild(11).gameObject.SetActive(true);
           L6Car[4].gameObject.GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(2);
           soundss.gameObject.transform.GetChild(11).gameObject.SetActive(false);
        yield return new WaitForSeconds(3);
          L6Car[3].gameObject.GetComponent<Animator>().enabled = true;
          yield return new WaitForSeconds(2);
           L6Car[7].gameObject.GetComponent<Animator>().enabled = true;
            soundss.gameObject.transform.GetChild(11).gameObject.SetActive(true);
          yield return new WaitForSeconds(2);
           soundss.gameObject.transform.GetChild(11).gameObject.SetActive(false);
         L6Car[6].gameObject.GetComponent<Animator>().enabled = true;
         StartCoroutine(DestroyMixSound());
    }
    /// <summary>
    /// Level 7 intro: three children of SpaceShip's second child are hidden first. attackers[10]
    /// appears at 7 seconds, the spaceship part runs with SpaceShipForward.flag false from 9 to 14
    /// seconds, attackers[9] appears at 14, and the player gets control at 16. Off runs at 18 and
    /// one building collapses at 21 to 23 seconds.
    /// </summary>
    IEnumerator Level7Start()
    {
       SpaceShip.gameObject.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject.SetActive(false);
       SpaceShip.gameObject.transform.GetChild(1).gameObject.transform.GetChild(1).gameObject.SetActive(false);
       SpaceShip.gameObject.transform.GetChild(1).gameObject.transform.GetChild(2).gameObject.SetActive(false);
       SpaceShip.gameObject.SetActive(true);
        yield return new WaitForSeconds(5);
        SpaceShip.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        Lvl7FronSpaceShip.SetActive(true);
        soundss.gameObject.transform.GetChild(1).gameObject.SetActive(true);
        menuSound.gameObject.SetActive(false); 
        yield return new WaitForSeconds(2);
         attackers[10].gameObject.GetComponent<Animator>().enabled = false;
         attackers[10].gameObject.SetActive(true);
         attackers[10].gameObject.transform.GetChild(0).gameObject.SetActive(true);
        Lvl7FronSpaceShip.SetActive(false);
         yield return new WaitForSeconds(2);
         attackers[10].gameObject.transform.GetChild(0).gameObject.SetActive(false);
         attackers[10].gameObject.GetComponent<Animator>().enabled = true;
         // SpaceShipForward.flag is static and is held false for exactly the 5 second wait below,
         // while SpaceShip's child 0 is shown.
         SpaceShipForward.flag = false;
        SpaceShip.gameObject.transform.GetChild(0).gameObject.SetActive(true);
         yield return new WaitForSeconds(5);
            SpaceShipForward.flag = true;
        SpaceShip.gameObject.transform.GetChild(0).gameObject.SetActive(false);
         // Once the flag is set back to true, the second attacker enters with the same
         // hide-child-then-animate pattern used for the first.
         attackers[9].gameObject.GetComponent<Animator>().enabled = false;
         attackers[9].gameObject.SetActive(true);
         attackers[9].gameObject.transform.GetChild(0).gameObject.SetActive(true);
        
         yield return new WaitForSeconds(2);
         attackers[9].gameObject.transform.GetChild(0).gameObject.SetActive(false);
         attackers[9].gameObject.GetComponent<Animator>().enabled = true;
     player.gameObject.GetComponent<Rigidbody>().isKinematic = false;
     player.gameObject.GetComponent<vThirdPersonController>().enabled = true;
        cf2DualStackCanvas.SetActive(true);
        player.SetActive(true); 
        vThirdPersonCam.SetActive(true); 
        Invoke("Off",2);
        yield return new WaitForSeconds(5);
         L2FallDownBuildings[0].gameObject.transform.GetChild(0).gameObject.SetActive(true);
         soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true) ;
        yield return new WaitForSeconds(2);
        L2FallDownBuildings[0].gameObject.GetComponent<Animator>().enabled = true;
        soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false);
         soundss.gameObject.transform.GetChild(2).gameObject.SetActive(true) ;
       soundss.gameObject.transform.GetChild(1).gameObject.SetActive(false) ;
        yield return new WaitForSeconds(6); 
         soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true) ;
        yield return new WaitForSeconds(2);
        soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false);
        soundss.gameObject.transform.GetChild(2).gameObject.SetActive(false) ; 
        menuSound.gameObject.SetActive(true);
       StartCoroutine(DestroyMixSound());
    }
    /// <summary>
    /// Same 22 second timeline as Level1Start, with attackers 11 and 8 added at the 10 second
    /// reveal and no Lvl1HomeFire. At the end, BlastMixSound and Level8Building1 start together and
    /// run side by side.
    /// </summary>
    IEnumerator Level8Start()
 { SpaceShip.gameObject.SetActive(true);
    yield return new WaitForSeconds(5);
    SpaceShip.gameObject.transform.GetChild(0).gameObject.SetActive(false);
    Lvl1FronSpaceShip.SetActive(true);
    soundss.gameObject.transform.GetChild(1).gameObject.SetActive(true) ;
    menuSound.gameObject.SetActive(false) ;
     yield return new WaitForSeconds(2);
         attackers[0].gameObject.GetComponent<Animator>().enabled = false;
         attackers[0].gameObject.SetActive(true);
       attackers[0].gameObject.transform.GetChild(0).gameObject.SetActive(true);
      Lvl1FronSpaceShip.SetActive(false);
    yield return new WaitForSeconds(1);
    Lvl1FronSpaceShip.SetActive(true);
     attackers[0].gameObject.transform.GetChild(0).gameObject.SetActive(false);

     attackers[0].gameObject.GetComponent<Animator>().enabled = true;
     
     player.gameObject.GetComponent<Rigidbody>().isKinematic = false;
        player.gameObject.GetComponent<vThirdPersonController>().enabled = true;
        yield return new WaitForSeconds(2);
        attackers[11].gameObject.SetActive(true);
        attackers[8].gameObject.SetActive(true);
        cf2DualStackCanvas.SetActive(true);
        player.SetActive(true); 
        vThirdPersonCam.SetActive(true); 
        Lvl1FronSpaceShip.SetActive(false); 
        Invoke("Off",2);
         yield return new WaitForSeconds(2);
         soundss.gameObject.transform.GetChild(0).gameObject.SetActive(true);
     yield return new WaitForSeconds(2);
        Lvl1FireTrack.SetActive(true);
         soundss.gameObject.transform.GetChild(0).gameObject.SetActive(false) ;
         soundss.gameObject.transform.GetChild(2).gameObject.SetActive(true) ;
       soundss.gameObject.transform.GetChild(1).gameObject.SetActive(false) ;
        yield return new WaitForSeconds(6);
        soundss.gameObject.transform.GetChild(0).gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
       soundss.gameObject.transform.GetChild(0).gameObject.SetActive(false);
         soundss.gameObject.transform.GetChild(2).gameObject.SetActive(false) ;
         menuSound.gameObject.SetActive(true);
  StartCoroutine(BlastMixSound());
  // Level8Building1 runs in parallel with the sound loop and uses sound child 3 on its own
  // schedule.
  StartCoroutine(Level8Building1());
 }
    /// <summary>
    /// Level 9 has no cutscene. The player is revealed immediately and Off runs at 2 seconds.
    /// L9Buildings 0, 1 and 2 collapse around 7, 12 and 17 seconds, L9Buildings[3] only has its
    /// child 0 shown at 7 seconds, and DestroyMixSound starts at 25.
    /// </summary>
    IEnumerator Level9Start()
    {
        attackers[5].gameObject.SetActive(true);
     player.gameObject.GetComponent<Rigidbody>().isKinematic = false;
     player.gameObject.GetComponent<vThirdPersonController>().enabled = true;
        cf2DualStackCanvas.SetActive(true);
        player.SetActive(true); 
        vThirdPersonCam.SetActive(true); 
        Invoke("Off",2);
        yield return new WaitForSeconds(5);
         L9Buildings[0].gameObject.transform.GetChild(0).gameObject.SetActive(true);
         soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true) ;
        yield return new WaitForSeconds(2);
        // These buildings use the legacy Animation component, not Animator, so the component on
        // each L9Buildings entry must be Animation.
        L9Buildings[0].gameObject.GetComponent<Animation>().enabled = true;
        soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false);
         soundss.gameObject.transform.GetChild(2).gameObject.SetActive(true) ;
        L9Buildings[3].gameObject.transform.GetChild(0).gameObject.SetActive(true);
       soundss.gameObject.transform.GetChild(1).gameObject.SetActive(false) ;
        yield return new WaitForSeconds(3); 
        L9Buildings[1].gameObject.transform.GetChild(0).gameObject.SetActive(true);
         soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true) ;
        yield return new WaitForSeconds(2);
        L9Buildings[1].gameObject.GetComponent<Animation>().enabled = true;
        soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false);
        yield return new WaitForSeconds(3); 
       L9Buildings[2].gameObject.transform.GetChild(0).gameObject.SetActive(true);
         soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true) ;
        yield return new WaitForSeconds(2);
        L9Buildings[2].gameObject.GetComponent<Animation>().enabled = true;
        soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false);
        yield return new WaitForSeconds(6);
        soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false);
        soundss.gameObject.transform.GetChild(2).gameObject.SetActive(false) ; 
        menuSound.gameObject.SetActive(true);
       StartCoroutine(DestroyMixSound());
    }
 /// <summary>
 /// SecondBuilding, ThirdBuilding and FourthBuilding handle L2FallDownBuildings 1, 2 and 3 and are
 /// called only through Invoke by name from Level2Start and Level5Start. Renaming one of them
 /// compiles but stops that call.
 /// </summary>
 void SecondBuilding()
 {
    L2FallDownBuildings[1].gameObject.GetComponent<Animator>().enabled = true;
    L2FallDownBuildings[1].gameObject.transform.GetChild(0).gameObject.SetActive(true);
 }
 void ThirdBuilding()
 {
    L2FallDownBuildings[2].gameObject.GetComponent<Animator>().enabled = true;
    L2FallDownBuildings[2].gameObject.transform.GetChild(0).gameObject.SetActive(true);
 }
 /// <summary>
 /// Called by name from Level3Start and Level4Start for L3FallDownBuildings[2]. Unlike buildings 0
 /// and 1, its Animator is not turned off again.
 /// </summary>
 void SecondBuilding2()
 {
    L3FallDownBuildings[2].gameObject.transform.GetChild(0).gameObject.SetActive(true);
    L3FallDownBuildings[2].gameObject.GetComponent<Animator>().enabled = true;
 }
 void ThirdBuilding2()
 {
    L3FallDownBuildings[3].gameObject.transform.GetChild(0).gameObject.SetActive(true);
    L3FallDownBuildings[3].gameObject.GetComponent<Animator>().enabled = true;
 }
 void FourthBuilding()
 {
    L2FallDownBuildings[3].gameObject.GetComponent<Animator>().enabled = true;
    L2FallDownBuildings[3].gameObject.transform.GetChild(0).gameObject.SetActive(true);
 }
 /// <summary>
 /// Two collapses for level 8, 9 seconds apart. Each shows child 0, waits 2 seconds, then enables
 /// the Animator together with sound child 3, over about 15 seconds in all.
 /// </summary>
 IEnumerator Level8Building1()
 {
     print("1111");
    L8FallDownBuildings[0].gameObject.transform.GetChild(0).gameObject.SetActive(true);
    yield return new WaitForSeconds(2);
    soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true) ;
    L8FallDownBuildings[0].GetComponent<Animator>().enabled = true;
    yield return new WaitForSeconds(2);
    soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false) ;
    yield return new WaitForSeconds(5);
     L8FallDownBuildings[1].gameObject.transform.GetChild(0).gameObject.SetActive(true);
    yield return new WaitForSeconds(2);
    soundss.gameObject.transform.GetChild(3).gameObject.SetActive(true) ;
    L8FallDownBuildings[1].GetComponent<Animator>().enabled = true;
    yield return new WaitForSeconds(4);
    soundss.gameObject.transform.GetChild(3).gameObject.SetActive(false) ;
 }
/// <summary>
/// Starts a shield throw. The prompt text is cleared, the throw is counted,
/// ShieldMove.shieldTowardsPlayer is set to 1 and sound child 7 starts. Everything changed here
/// stays that way until Update handles shieldReturnBackStatus == 1.
/// </summary>
public void shieldFire()
{
  shieldAttackText.text = string.Empty;
  ShieldAttackBtnStatusFar = true;
  // ShieldCountL3 counts every call, on any level and also in flight. Only Start resets it.
  ShieldCountL3+=1;
  ShieldMove.shieldTowardsPlayer = 1;
  soundss.gameObject.transform.GetChild(7).gameObject.SetActive(true) ;
  // In flight, only Cameras[0] and Helipanel are hidden, because flyOn already hid the fighting
  // buttons. On the ground, the current level's camera and all buttons are hidden.
  if(heliPanelState)
  {
   Cameras[0].gameObject.SetActive(false);
   Helipanel.SetActive(false);
  }
  else
  {   if(PlayerPrefs.GetInt("Level") == 3 || PlayerPrefs.GetInt("Level") == 4)
      {
        specialLevel3Camera.SetActive(false);
      }
      else
      {
        vThirdPersonCam.SetActive(false);
      }
        // Every button from index 2 up is deactivated here, button 9 included. The return handler
        // in Update later chooses which of them to show again per level.
        PlayerFightingBtns[0].gameObject.GetComponent<Image>().enabled = false;
        PlayerFightingBtns[1].gameObject.GetComponent<Image>().enabled = false;
        for(int i =2;i<PlayerFightingBtns.Length;i++)
        {
            PlayerFightingBtns[i].gameObject.SetActive(false);
        }
  }
  shieldPlayerFollow.SetActive(true);
  // The return collider comes on 1 second after the throw, in scaled time. The return handler
  // turns it off again for the same levels.
  Invoke("ShieldCheckBackColliderOn",1);
}
/// <summary>
/// Only levels 3, 4 and 9 have a return collider. On other levels this does nothing.
/// </summary>
void ShieldCheckBackColliderOn()
{
   if(PlayerPrefs.GetInt("Level") == 3 || PlayerPrefs.GetInt("Level") == 4)
    {
         shieldCheckBackCOllider.gameObject.SetActive(true);
    }
    if(PlayerPrefs.GetInt("Level") == 9)
    {
      shieldCheckBackCOllider2.gameObject.SetActive(true);
    }
}
/// <summary>
/// Runs 2.15 seconds after the helicopter is defeated and sets the static LevelSelection.count to
/// 0.
/// </summary>
void L4StatusC()
{
    LevelSelection.count = 0;
}
}

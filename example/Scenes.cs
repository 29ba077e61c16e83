// The engine's part: the four scenes, built in code because the engine's scene files are not part of
// this source. Each builder makes the objects the scripts look up and wires their public fields.
using System;
using System.Linq;
using Examples;
using Invector.CharacterController;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Each field holds a component from the latest build of its scene. A reload overwrites it, so a
/// reference kept from an earlier build still points at the old objects.
/// </summary>
public static class Scenes
{
    // What the host presses and reads, as the last builds left them.
    public static Loading loading;
    public static MenuChangeMusic menuMusic;
    public static VolumeSettings volume;
    public static Share share;
    public static N2 n2;
    public static LevelSelection levelSelection;
    public static GameMangr game;
    public static LevelComplete levelComplete;
    public static Tutorial tutorial;
    public static Rocket rocket;
    public static FirstPersonExample touchpad;
    public static RotateShield rotateShield;

    /// <summary>Build order: 0 "Menu", 1 "LevelSelection", 2 "GamePlay", 3 "ShieldPower".</summary>
    public static void Register()
    {
        // The order of the Add calls gives the build indices. Each builder runs when its scene
        // loads, not here.
        SceneManager.Add("Menu", Menu);
        SceneManager.Add("LevelSelection", () => levelSelection = Obj("LevelSelection").AddComponent<LevelSelection>());
        SceneManager.Add("GamePlay", GamePlay);
        SceneManager.Add("ShieldPower", ShieldPower);
    }

    static void Menu()
    {
        loading = Obj("Menu").AddComponent<Loading>();
        // RemoveAdbtn is both stored on Loading and given its own RemoveAdBtn behaviour.
        loading.RemoveAdbtn = Obj("RemoveAdbtn");
        loading.RemoveAdbtn.AddComponent<RemoveAdBtn>();
        // The panels start off, so anything that shows them later is the menu's own code.
        loading.LoadingP = Obj("LoadingP", active: false);
        loading.mainPanel = Obj("mainPanel", active: false);
        loading.exitpanel = Obj("exitpanel", active: false);
        loading.MainMenu = Obj("MainMenu");
        loading.settingspanel = Obj("settingspanel", active: false);
        loading.settingbuttons = Objs("settingbutton", 4);
        var music = Obj("MenuMusic");
        music.AddComponent<AudioSource>();
        menuMusic = music.AddComponent<MenuChangeMusic>();
        menuMusic.audioClip = new[] { new AudioClip { name = "menu" }, new AudioClip { name = "menu2" } };
        var sound = Obj("VolumeSettings");
        sound.AddComponent<AudioSource>();
        volume = sound.AddComponent<VolumeSettings>();
        share = Obj("Share").AddComponent<Share>();
        n2 = Obj("N2").AddComponent<N2>();
    }

    static void GamePlay()
    {
        // Markers sit at x = 10 × level, so Lvl3NewPos is at (30, 0, 0) and PlayerPos10 at (100,
        // 0, 0). Levels 4, 8 and 10 have no Lvl marker of their own, so the host maps them to
        // others.
        Obj("PlayerPos10", tag: "PlayerPos10", at: new Vector3(100, 0, 0));
        foreach (int level in new[] { 1, 2, 3, 5, 6, 7, 9 })
            Obj("Lvl" + level + "NewPos", tag: "Lvl" + level + "NewPos", at: new Vector3(10 * level, 0, 0));

        // The player's one child starts off, and the host reports it as the bottom collider. The
        // player starts kinematic, with the controller disabled.
        var player = Obj("Player", 1, tag: "Player", at: new Vector3(0, 0, -20));
        player.AddComponent<Rigidbody>().isKinematic = true;
        player.AddComponent<Animator>();
        player.AddComponent<vThirdPersonController>().enabled = false;
        player.AddComponent<vMeleeCombatInput>();
        player.AddComponent<vFootStepFromTexture>();
        player.AddComponent<vMeleeManager>();
        player.AddComponent<HelicopterController>();

        // The helicopter loops on its curve within reach of the level 3 and 4 start.
        var helicopter = Obj("Helicopter", 1, active: false, at: new Vector3(30, 15, 30));
        helicopter.AddComponent<Animator>();
        var path = helicopter.AddComponent<BezierMover>();
        path.enabled = false;
        // The first and last points are equal, so at t = 0 and t = 1 the curve gives (30, 15, 30),
        // and BezierMover's wrap of t back to 0 makes no jump.
        path.controlPoints = new[] { At(30, 15, 30), At(0, 25, 45), At(60, 25, 45), At(30, 15, 30) };
        helicopter.AddComponent<FallDown>().enabled = false;
        var hit = helicopter.AddComponent<ShieldCOllide>();
        hit.BrokenEffect = Obj("BrokenEffect", active: false);
        hit.hitSound = Obj("hitSound", active: false);
        hit.FireFlame = Objs("FireFlame", 4, active: false);
        // Triggers fire when two centres are nearer than the sum of the radii, so the shield
        // (radius 0.5) hits the helicopter within 3.5 units.
        helicopter.AddComponent<SphereCollider>().radius = 3;

        var target = Obj("L8Girl", at: new Vector3(90, 0, 30));
        target.AddComponent<shieldCollide2>();
        target.AddComponent<SphereCollider>().radius = 1;

        // ShieldMove.player is wired to the helicopter, L8Girl to the target, and CaptainAmerica
        // to the player's transform.
        var shield = Obj("Shield", active: false, tag: "Shield", at: new Vector3(30, 0, 0));
        var move = shield.AddComponent<ShieldMove>();
        move.player = helicopter.transform;
        move.L8Girl = target.transform;
        move.CaptainAmerica = player.transform;
        shield.AddComponent<SphereCollider>();

        var ship = Obj("SpaceShip", 2, active: false, at: new Vector3(0, 40, 0));
        ship.AddComponent<SpaceShipForward>();
        // The three parts go under the ship's second child.
        Objs("SpaceShipPart", 3).ToList().ForEach(o => o.transform.SetParent(ship.transform.GetChild(1)));

        // The rocket starts 20 units from its target, and both have radius 1, so they touch only
        // once they are within 2 units.
        rocket = Obj("Rocket", at: new Vector3(0, 50, -100)).AddComponent<Rocket>();
        rocket.rocketPosition = At(0, 50, -100);
        // The explosion is tagged so FindGameObjectWithTag can reach it, but only while it is
        // active.
        rocket.explosion = Obj("Explosion", active: false, tag: "Explosion");
        rocket.delay = 2;
        rocket.fireRate = 10;
        rocket.gameObject.AddComponent<SphereCollider>().radius = 1;
        Obj("RocketTarget", at: new Vector3(0, 50, -80)).AddComponent<SphereCollider>().radius = 1;

        tutorial = Obj("Tutorial").AddComponent<Tutorial>();
        tutorial.tutorialObj = Obj("tutorialObj", active: false);
        tutorial.UserText = Objs("UserText", 9, active: false);
        tutorial.userButton = Objs("userButton", 9, active: false);

        levelComplete = Obj("LevelComplete").AddComponent<LevelComplete>();
        levelComplete.levelCompletePanel = Obj("levelCompletePanel", active: false);
        levelComplete.levelFailPanel = Obj("levelFailPanel", active: false);

        // GameMangr is made after the objects it references. Live goes through objects in creation
        // order, so the earlier components (Tutorial, LevelComplete) get their Start in the same
        // frame before GameMangr's.
        game = Obj("GameMangr").AddComponent<GameMangr>();
        game.player = player;
        game.helicopter = helicopter;
        game.shieldPlayerFollow = shield;
        game.SpaceShip = ship;
        game.specialLevel3Camera = Obj("specialLevel3Camera", active: false);
        game.cf2DualStackCanvas = Obj("cf2DualStackCanvas", active: false);
        game.sword = Obj("sword", active: false);
        game.typingSound = Obj("typingSound", 1, active: false);
        game.typingSound.transform.GetChild(0).gameObject.AddComponent<AudioSource>();
        game.L6StartCamera = Obj("L6StartCamera", active: false);
        // The colliders sit at the level starts they serve: x = 30 is Lvl3NewPos, used by levels 3
        // and 4, and x = 90 is Lvl9NewPos.
        game.shieldCheckBackCOllider = Return("shieldCheckBackCOllider", 30);
        game.shieldCheckBackCOllider2 = Return("shieldCheckBackCOllider2", 90);
        game.Lvl1HomeFire = Obj("Lvl1HomeFire", active: false);
        // soundss gets 12 children so that index 5 exists, and only that child carries an
        // AudioSource.
        game.soundss = Obj("soundss", 12);
        game.soundss.transform.GetChild(5).gameObject.AddComponent<AudioSource>();
        game.menuSound = Obj("menuSound");
        game.Lvl1FireTrack = Obj("Lvl1FireTrack", active: false);
        game.vThirdPersonCam = Obj("vThirdPersonCam", active: false);
        game.Lvl1FronSpaceShip = Obj("Lvl1FronSpaceShip", active: false);
        game.Lvl2FronSpaceShip = Obj("Lvl2FronSpaceShip", active: false);
        game.Lvl7FronSpaceShip = Obj("Lvl7FronSpaceShip", active: false);
        game.pausePanel = Obj("pausePanel", active: false);
        game.miniMap = Obj("miniMap");
        game.shieldBtnFlyPanel = Obj("shieldBtnFlyPanel");
        game.captainAMericaBackShield = Obj("captainAMericaBackShield");
        game.Helipanel = Obj("Helipanel", active: false);
        // Index 0 is the flying camera, off at the start; index 1 is the ground camera, on.
        game.Cameras = new[] { Obj("flyingCamera", active: false), Obj("groundCamera") };
        game.InfoText = Obj("InfoText", active: false).AddComponent<Text>();
        game.shieldAttackText = Obj("shieldAttackText").AddComponent<Text>();
        game.attackers = Objs("attacker", 15, 1, false, Animated);
        game.weaponPos = Objs("weaponPos", 3);
        game.stamina = Objs("stamina", 2);
        // Both Fire objects start off, but child 1 of each is switched on, so turning a Fire on
        // shows that child.
        game.Fires = Objs("Fire", 2, 2, false, o => o.transform.GetChild(1).gameObject.SetActive(true));
        // Ten buttons, so index 9 exists; DistanceCheck below drives that button.
        game.PlayerFightingBtns = Objs("PlayerFightingBtn", 10, 0, true, o => o.AddComponent<Image>());
        game.SpaceShipPosition = new[] { At(0, 40, 10), At(0, 40, 20), At(0, 40, 70) }.Select(t => t.gameObject).ToArray();
        game.L2FallDownBuildings = Objs("L2Building", 4, 1, true, Animated);
        game.L3FallDownBuildings = Objs("L3Building", 4, 1, true, Animated);
        game.L5FallDownBuildings = Objs("L5Building", 10, 1, true, Animated);
        game.L6Car = Objs("L6Car", 8, 1, true, Animated);
        game.L6Objects = Objs("L6Object", 2, active: false);
        // The second L7 entry is only a position, at (72, 0, 2).
        game.L7Obj = new[] { Obj("L7Object", active: false), At(72, 0, 2).gameObject };
        game.Lvl8Objects = Objs("Lvl8Object", 2, active: false);
        game.L8FallDownBuildings = Objs("L8Building", 2, 1, true, Animated);
        // Level 9 buildings get a disabled Animation instead of an Animator.
        game.L9Buildings = Objs("L9Building", 4, 1, true, o => o.AddComponent<Animation>().enabled = false);

        // Added last and disabled. Once enabled, it shows button 9 while the player is within 60
        // units of the helicopter and ShieldAttackBtnStatusFar is false.
        var check = player.AddComponent<DistanceCheck>();
        check.enabled = false;
        check.target = helicopter.transform;
        check.shieldAttackBtn = game.PlayerFightingBtns[9];
    }

    static void ShieldPower()
    {
        Obj("ShieldPowerPlayer", tag: "Player");
        // The MainCamera tag and the Camera component let Camera.main find this object, and the
        // touchpad script shares its transform, which the host reads as the camera.
        var camera = Obj("Main Camera", tag: "MainCamera", at: new Vector3(0, 2, -6));
        camera.AddComponent<Camera>();
        touchpad = camera.AddComponent<FirstPersonExample>();
        rotateShield = Obj("Shield").AddComponent<RotateShield>();
    }

    /// <summary>
    /// Adds an Animator that starts disabled.
    /// </summary>
    static readonly Action<GameObject> Animated = o => o.AddComponent<Animator>().enabled = false;

    /// <summary>A Return collider at the player's start on its levels, off until a throw.</summary>
    static GameObject Return(string name, float x)
    {
        var o = Obj(name, active: false, at: new Vector3(x, 0, 0));
        o.AddComponent<Return>();
        o.AddComponent<SphereCollider>().radius = 2;
        return o;
    }

    /// <summary>
    /// Makes an object named Point with no components, used only for its position.
    /// </summary>
    static Transform At(float x, float y, float z) => Obj("Point", at: new Vector3(x, y, z)).transform;

    /// <summary>An object with the given number of children, each off.</summary>
    static GameObject Obj(string name, int children = 0, bool active = true, string tag = "Untagged", Vector3 at = default)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = at;
        // Children are made and parented before the object's own active flag is set. Obj("Fire0",
        // 2) gives Fire0Child0 and Fire0Child1, both off.
        foreach (var child in Objs(name + "Child", children, active: false)) child.transform.SetParent(o.transform);
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// Names end with the index, so Objs("settingbutton", 4) gives settingbutton0 to
    /// settingbutton3. add runs after each object's children exist, so it can reach them.
    /// </summary>
    static GameObject[] Objs(string name, int count, int children = 0, bool active = true, Action<GameObject> add = null) =>
        Enumerable.Range(0, count).Select(i =>
        {
            var o = Obj(name + i, children, active);
            add?.Invoke(o);
            return o;
        }).ToArray();
}

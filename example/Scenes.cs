/*
 * Builds each scene in code. Each builder creates GameObjects, adds the game's components and
 * fills their public fields. Register files the builders with Host under the scene names that
 * Host.Load looks up after it clears the previous scene. Place and Sphere position and parent
 * objects, and Clip makes named blank assets. Hunt lays out the action camera with its presets,
 * the player and its controls, the score and UI objects, an animal with head and body hit spheres,
 * a rock, and an enemy given waypoints and a target. Status finds AnimalKillnScore and
 * Player.Shoot finds AS_ActionCamera by name, so those names must stay.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// The game's three scenes, built from its scripts as the scene files would hold them. There is no
/// art: clips and styles are blank. The player stands at the origin looking along +Z.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Host.Load indexes this table, so loading a name that was never registered throws; the
        // hunt is built under the name "Mobile Demo Scene".
        Host.Register("Menu", Menu);
        Host.Register("Demo", Demo);
        Host.Register("Mobile Demo Scene", Hunt);
    }

    static GameObject Place(string name, float x, float y, float z, Transform parent = null)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.position = new Vector3(x, y, z);
        gameObject.transform.SetParent(parent);
        return gameObject;
    }

    /// <summary>
    /// A SphereCollider is the only collider that Physics.Raycast tests here, so only objects made
    /// by Sphere can be hit by a bullet.
    /// </summary>
    static GameObject Sphere(string name, float radius, float x, float y, float z, Transform parent)
    {
        var gameObject = Place(name, x, y, z, parent);
        gameObject.AddComponent<SphereCollider>().radius = radius;
        return gameObject;
    }

    static T Clip<T>(string name) where T : Object, new() => new T { name = name };

    static void Menu()
    {
        var menu = new GameObject("MainMenu");
        menu.AddComponent<mainmenu>().Load = menu.AddComponent<LoadingEffect>();
        menu.AddComponent<fogControl>();
        new GameObject("Bottle").AddComponent<bottle_rptate>();
        new GameObject("Tomato").AddComponent<tomato_rotate>();
    }

    static void Demo()
    {
        var menu = new GameObject("MainMenu");
        menu.AddComponent<AudioSource>();
        var mainMenu = menu.AddComponent<MainMenu>();
        mainMenu.bgSound = Clip<AudioClip>("bgSound");
        mainMenu.buttonclick = Clip<AudioClip>("buttonclick");
        var shop = new GameObject("Shop").AddComponent<shopManager>();
        shop.coinshop = new GameObject("CoinShop");
        // Inactive from the start: Program's Find still reaches it through Host.Objects, but Host
        // sends no messages to its scripts until it is activated.
        shop.coinshop.SetActive(false);
        shop.cointextshow = new GameObject("CoinText").AddComponent<Text>();
        new GameObject("Ads").AddComponent<showinterstitial>();
    }

    static void Hunt()
    {
        // Eye height at the origin, where Player.Shoot fires from. Aiming at the Head as placed,
        // centre (-20, 2.5, 31.5), the ray passes about 1.67 from the Body centre, beyond its
        // radius 1, so only Head is reached.
        var camera = Place("AS_ActionCamera", 0, 1.5f, 0);
        var actionCam = camera.AddComponent<AS_ActionCamera>();
        // Player.Shoot picks its preset by class name among this object's components, so only
        // these four presets can be fired through.
        camera.AddComponent<AP_BulletFollowPreset>().ActionCam = actionCam;
        camera.AddComponent<AP_FastHit>().ActionCam = actionCam;
        camera.AddComponent<AP_HitSlowPreset>().ActionCam = actionCam;
        camera.AddComponent<AP_SlowHitPreset>().ActionCam = actionCam;
        new GameObject("Shoot").AddComponent<GUITexture>();
        new GameObject("Zoom").AddComponent<GUITexture>();

        var player = new GameObject("Player");
        player.AddComponent<FPSInputController>();
        player.AddComponent<FirstPersonControl>();
        player.AddComponent<RadarSystem>();
        player.AddComponent<PlayerHealth>();
        player.AddComponent<PlayerAttack>().PlayerCamera = player.transform;
        player.AddComponent<FreeCamera>();
        new GameObject("toucharearyt").AddComponent<JoyStick>();
        new GameObject("Radar").AddComponent<radarnew>();
        new GameObject("TimeTrial").AddComponent<TimeTrial>();
        new GameObject("AnimalKillnScore").AddComponent<score>();
        var uiManager = new GameObject("UIManager");
        uiManager.tag = "UIManager";
        uiManager.AddComponent<gameUIManager>();

        var impact = new[] { Clip<AudioClip>("impact") };
        // AS_BulletHiter's Awake sets an unset RootObject to the transform's root. For Head and
        // Body that root is this object, which holds Status; Rock has no parent and no Status.
        var animal = Place("Animal", -20, 1, 30);
        animal.AddComponent<Status>();
        Sphere("Head", 0.5f, -20, 2.5f, 31.5f, animal.transform).AddComponent<Hit_Head>().Sounds = impact;
        var body = Sphere("Body", 1, -20, 1, 30, animal.transform);
        body.AddComponent<Hit_Body>().Sounds = impact;
        body.AddComponent<AS_RagdollReplace>();
        Sphere("Rock", 1, 20, 1, 30, null).AddComponent<Hit_Normal>().Sounds = impact;

        var holder = Place("Waypoints", 0, 0, 30);
        holder.tag = "Waypoints";
        Place("Waypoint1", 4, 0, 34, holder.transform);
        Place("Waypoint2", 0, 0, 38, holder.transform);
        Place("Waypoint3", -4, 0, 34, holder.transform);
        var enemy = Place("Enemy", 0, 0, 30);
        var manager = enemy.AddComponent<AIManager>();
        manager.Player = player.transform;
        manager.waypointName = "Waypoints";
        manager.Waypoints = holder.transform.GetComponentsInChildren<Transform>();
        var brain = Sphere("AI", 1, 0, 0, 30, enemy.transform);
        brain.AddComponent<NavMeshAgent>();
        var ai = brain.AddComponent<AI>();
        ai.AIAnimation = brain.AddComponent<Animation>();
        ai.Target = player.transform;
        ai.WaypointsLoop = true;
        // The AI starts 30 from the player at the origin, twice this range.
        ai.attackRange = 15;
        ai.StoppingDistancePlayer = 1.5f;
        ai.StoppingDistanceWaypoint = 0.5f;
        ai.IdleAnimation = Clip<AnimationClip>("Idle");
        ai.IdleFightingAnimation = Clip<AnimationClip>("IdleFighting");
        ai.WalkAnimation = Clip<AnimationClip>("Walk");
        ai.RunAnimation = Clip<AnimationClip>("Run");
        ai.AttackAnimation = Clip<AnimationClip>("Attack");

        new GameObject("Achievements").AddComponent<AchievementManager>();
        var pads = new GameObject("TouchPads").AddComponent<ScreenValues>();
        pads.leftpad = new GameObject("LeftPad").AddComponent<GUITexture>();
        pads.rightpad = new GameObject("RightPad").AddComponent<GUITexture>();
    }
}

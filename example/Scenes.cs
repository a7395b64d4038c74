/*
 * Builds the game's twelve scenes in code: Mainmenu, LevelSelection and level1 to level10. Start
 * gives Engine the names and the Build method, then loads index 0. Build makes the objects for a
 * scene, and every level gets the same layout. Add attaches a script and fills its public object
 * and component fields with new objects named after those fields. Tagged makes the tagged objects
 * that the host's hit and enter commands look for.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's scenes in build order, built in code as their scene files would hold them: each
/// script's public fields are wired to fresh objects named after the fields, with the scene's
/// inspector values, and panels start hidden.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Level n is at index n + 1; Application.LoadLevel by name looks the index up in this array.
    /// </summary>
    public static readonly string[] names = new[] { "Mainmenu", "LevelSelection" }
        .Concat(Enumerable.Range(1, 10).Select(n => "level" + n)).ToArray();

    /// <summary>Loads the first scene, Mainmenu.</summary>
    public static void Start()
    {
        Engine.scenes = names;
        Engine.build = Build;
        // Load calls build on scenes[0] and then Awake, so both fields must be set before it.
        Engine.Load(0);
    }

    static void Build(string scene)
    {
        if (scene == "Mainmenu") {
            Mainmenu menu = Add<Mainmenu>(new GameObject("Mainmenu"));
            menu.valueX = 5000;
            menu.valueY = 5000;
            // The panels exist only after Add has filled the fields, so they can be hidden only
            // here.
            Hide(menu.SettingPanel, menu.btn1, menu.steer, menu.tilt, menu.LoadingPanel);
        }
        else if (scene == "LevelSelection") {
            Hide(Add<LevelSelection>(new GameObject("LevelSelection")).loadingPanel);
        }
        else {
            // All of these scripts share one object, so GetComponent from any of them finds the
            // others.
            GameObject manager = new GameObject("GameManager");
            GameManager game = Add<GameManager>(manager);
            game.minutes = 1;
            game.seconds = 0;
            Hide(game.PausePanel, game.Completepanel, game.lvlfail);
            Add<DriveRevers>(manager);
            Add<cameramove>(manager);
            Add<direction>(manager);

            // The tag "Player" is the side that Host's hit and enter commands always use.
            GameObject vehicle = Tagged("vehicle", "Player");
            Add<FailScript>(vehicle);
            Add<TractorInitialization>(vehicle);
            CompleteScript goal = Add<CompleteScript>(Tagged("goal", "Complete"));
            goal.cash1 = 200;
            Hide(goal.completepanel);
            ZombieMovement zombie = Add<ZombieMovement>(Tagged("zombie", "death"));
            Patrol(zombie.cube);
            Hide(zombie.bonous);
            ragdollzombiemovement ragdoll = Add<ragdollzombiemovement>(new GameObject("ragdoll zombie"));
            Patrol(ragdoll.cube);
            // The gate object comes from Add; it gets an Animation so it has one to play.
            Add<DoorOpen>(Tagged("gate trigger", "gateopen")).gate.AddComponent<Animation>();
            Add<directionarrow>(Tagged("arrow trigger", "arrow")).arrow = 2;
            // The wall is not stored anywhere; it exists so that "hit wall" finds an object tagged
            // wall.
            Tagged("wall", "wall");
            GameObject lamp = new GameObject("lamp");
            lamp.AddComponent<Light>();
            light flashing = Add<light>(lamp);
            flashing.minwait = 1;
            flashing.maxwait = 3;
        }
    }

    /// <summary>
    /// The new() constraint is needed by GameObject.AddComponent.
    /// </summary>
    static T Add<T>(GameObject holder) where T : MonoBehaviour, new()
    {
        T script = holder.AddComponent<T>();
        // Only public instance fields are filled; fields of any other type keep their default
        // values.
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance)) {
            if (field.FieldType == typeof(GameObject)) {
                field.SetValue(script, new GameObject(field.Name));
            }
            else if (field.FieldType == typeof(GameObject[])) {
                // Each array gets exactly two objects, name0 and name1, which is what Patrol
                // indexes.
                field.SetValue(script, new[] { new GameObject(field.Name + "0"), new GameObject(field.Name + "1") });
            }
            else if (typeof(Component).IsAssignableFrom(field.FieldType)) {
                MethodInfo add = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(field.FieldType);
                // The component is placed on a new object named after the field, not on the
                // holder. Like every GameObject, that object adds itself to Engine.objects, so it
                // can be found by name.
                field.SetValue(script, add.Invoke(new GameObject(field.Name), null));
            }
        }
        return script;
    }

    static GameObject Tagged(string name, string tag)
    {
        // The tag is set after the constructor has already registered the object in
        // Engine.objects.
        return new GameObject(name) { tag = tag };
    }

    static void Hide(params GameObject[] objects)
    {
        // Engine starts and updates only scripts on active objects, so scripts on these objects
        // wait until they are shown.
        foreach (GameObject o in objects) o.SetActive(false);
    }

    /// <summary>The character starts at the origin, between its two waypoints four units apart.</summary>
    static void Patrol(GameObject[] waypoints)
    {
        waypoints[0].transform.position = new Vector3(-2, 0, 0);
        // Each waypoint is 2 units from the origin, so the two are 4 units apart.
        waypoints[1].transform.position = new Vector3(2, 0, 0);
    }
}

using System;
using System.Linq;
using SWS;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does what the Unity scenes would: creates the objects each scene holds, adds the game's scripts
/// and wires their public fields. No game rule lives here.
/// </summary>
public static class Scenes
{
    /// <summary>A scene object; panels, badges and icons start hidden unless active is given.</summary>
    public static GameObject Obj(string name, bool active = true)
    {
        var go = new GameObject(name, typeof(RectTransform));
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Adds a script and fills its empty object, label, sound, camera and material fields with new
    /// objects named after the fields, as a scene's inspector would hold them; objects start hidden.
    /// </summary>
    public static T Add<T>(GameObject go) where T : MonoBehaviour, new()
    {
        T script = go.AddComponent<T>();
        foreach (var field in typeof(T).GetFields().Where(f => !f.IsStatic && f.GetValue(script) == null))
        {
            Type type = field.FieldType;
            if (type == typeof(GameObject))
                field.SetValue(script, Obj(field.Name, false));
            else if (type == typeof(Text) || type == typeof(AudioSource) || type == typeof(Camera))
                field.SetValue(script, Obj(field.Name).AddComponent(type));
            else if (type == typeof(AudioClip) || type == typeof(Material))
            {
                var asset = (UnityEngine.Object)Activator.CreateInstance(type);
                asset.name = field.Name;
                field.SetValue(script, asset);
            }
        }
        return script;
    }

    public static void Set(object target, string field, object value) => target.GetType().GetField(field).SetValue(target, value);

    /// <summary>A level entry as the area screen's inspector holds it.</summary>
    public static LevelManager Level(PlayerPosition position, int time)
    {
        var level = (LevelManager)Activator.CreateInstance(typeof(LevelManager), true);
        level.position = position;
        level.Time = time;
        return level;
    }

    public static Menu MainMenu() => Add<Menu>(Obj("Menu"));

    public static VehicleSelection VehicleSelection()
    {
        var screen = Add<VehicleSelection>(Obj("VehicleSelection"));
        screen.LockTruck.SetActive(true);
        screen.LockPickUpTruck.SetActive(true);
        return screen;
    }

    /// <summary>The area screen with ten levels, one per start position, 60 seconds and up.</summary>
    public static LevelController AreaSelection()
    {
        var screen = Add<LevelController>(Obj("LevelController"));
        screen.LockLakeSide.SetActive(true);
        screen.LockSkyScrapers.SetActive(true);
        screen.levels = Enumerable.Range(0, 10).Select(i => Level((PlayerPosition)i, 60 + 10 * i)).ToArray();
        return screen;
    }

    public class Chase
    {
        public CustomController controller;
        public ATGameStart start;
        public targetDistance distance;
        public animationenable arrest;
        public WaypointSystem marker;
        public GameObject[] enemies = new GameObject[11];
    }

    /// <summary>
    /// The chase scene for LevelManager's current level: three police vehicles with their cameras,
    /// ten fleeing cars each on its own path with the catch script, the race start, HUD and light bar.
    /// The controller is switched on last, so its Awake sees every field wired.
    /// </summary>
    public static Chase ChaseScene()
    {
        var chase = new Chase();
        GameObject game = Obj("GameController", false);
        var c = chase.controller = Add<CustomController>(game);
        foreach (string car in new[] { "van", "truck", "pickuptruck" })
        {
            GameObject vehicle = Obj(car, false);
            vehicle.AddComponent<RCCCarControllerV2>();
            vehicle.AddComponent<Rigidbody>();
            vehicle.tag = "Player";
            Set(c, car, vehicle);
        }
        GameObject sceneWaypoint = c.waypoint;
        for (int i = 1; i <= 10; i++)
        {
            GameObject start = Obj("pos" + i);
            start.transform.position = new Vector3(100 * i, 0, 0);
            var path = Obj("path" + i, false).AddComponent<PathManager>();
            path.waypoints = new[] { 100, 200, 400 }.Select(z =>
            {
                Transform point = Obj("point").transform;
                point.position = start.transform.position + new Vector3(0, 0, z);
                return point;
            }).ToArray();
            GameObject enemy = chase.enemies[i] = Obj("enemyCar" + i, false);
            enemy.AddComponent<splineMove>();
            enemy.AddComponent<Waypoint>();
            var caught = Add<CarChase>(enemy);
            caught.ChaseCar1 = enemy;
            caught.waypont = sceneWaypoint;
            caught.criminal.AddComponent<Animator>();
            caught.policeMan.AddComponent<Animator>();
            Set(c, "pos" + i, start);
            Set(c, i == 2 ? "path2nd" : "path" + i, path);
            Set(c, "enemyCar" + i, enemy);
        }

        var race = chase.start = Add<ATGameStart>(Obj("RaceStart"));
        race.obj = c;
        race.waypont = sceneWaypoint;
        race.light.SetActive(true);
        Add<policelights1>(race.light);
        Add<policelights2>(race.light);
        Add<LightsEffects>(race.light);
        GameObject marker = Obj("Waypoints");
        chase.marker = marker.AddComponent<WaypointSystem>();
        Add<waypointscheck>(marker).obj = c;
        chase.distance = Add<targetDistance>(Obj("Distance"));
        chase.distance.obj = c;
        Add<TimeScript>(Obj("Timer"));
        chase.arrest = Add<animationenable>(Obj("Arrest"));
        chase.arrest.obj = c;
        chase.arrest.policeCar1.transform.position = new Vector3(105, 0, 150);
        game.SetActive(true);
        return chase;
    }
}

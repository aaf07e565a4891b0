// The host's part for one scene: builds it from src/'s classes, runs its frames on the engine
// stand-in, delivers the contacts of ants reaching the sugar, and clicks on one ant.
using System;
using UnityEngine;

GameObject Place(string name, string tag, float x, float z)
{
    var go = new GameObject(name) { tag = tag };
    go.transform.position = new Vector3(x, 0, z);
    return go;
}

var camera = Place("Main Camera", "MainCamera", 0, 0);
camera.AddComponent<Camera>();
camera.transform.position = new Vector3(0, 20, 0);
camera.transform.rotation = Quaternion.Euler(90, 0, 0);
Place("Nest", "AntHome", 0, -10);
var sugar = Place("Sugar", "SugarCube", 0, 10);
sugar.AddComponent<BoxCollider>();
sugar.AddComponent<BugHasSugar>();
var ants = new Antmove[2];
for (int i = 0; i < 2; i++)
{
    var ant = Place("Ant" + (i + 1), "AntMain", i * 8 - 4, 0);
    ant.layer = 8;
    ant.AddComponent<BoxCollider>();
    ants[i] = ant.AddComponent<Antmove>();
    ants[i].mySpeed = new float[] { 2, 2.5f };
    ants[i].SlowmySpeed = 1;
    ants[i].carrymySpeed = 0.5f;
}
var splat = Place("QueenDeath", "Untagged", 0, 0);
splat.SetActive(false);
var killer = Place("Tapper", "Untagged", 0, 0).AddComponent<BugAntQueenDie>();
killer.QueenDeath = new[] { splat };
killer.Maskedlayers = 1 << 8;

for (int frame = 1; frame <= 60 * 10; frame++)
{
    Engine.Frame(1 / 60f);
    foreach (var ant in ants)
        if ((ant.transform.position - sugar.transform.position).sqrMagnitude < 1)
            sugar.SendMessage("OnCollisionStay", new Collision { collider = ant.GetComponent<Collider>() });
    if (frame % 60 == 0)
        Console.WriteLine($"{frame / 60,2} s  sugar {sugar.tag}  " + string.Join("  ", Array.ConvertAll(ants, a => $"{a.name} {a.tag} at {a.transform.position}")));
}

var target = ants[1].transform.position;
Input.mousePosition = new Vector3(target.x, target.z, 0);
Input.PressMouse(0);
Engine.Frame(1 / 60f);
Console.WriteLine($"click at {target}: {ants[1].name} {(ants[1] ? "still there" : "killed")}, " +
    $"{(GameObject.Find("QueenDeath(Clone)") ? "a QueenDeath spawned there" : "nothing spawned")}; {ants[0].name} {ants[0].tag}");

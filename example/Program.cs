// Plays the Unity engine's part: starts both scripts, then runs a frame for each line of standard input.
using System;
using UnityEngine;

var needle = new compass { CompasObject = new GameObject() };
var tilt = new control();
needle.SendMessage("Start");
tilt.SendMessage("Start");
// Every frame counts as a sixtieth of a second.
Time.deltaTime = 1 / 60f;
string line;
while ((line = Console.ReadLine()) != null)
{
    // Each line holds acceleration x, y and z, then the heading; fewer than four numbers throws,
    // and float.Parse follows the current culture.
    var v = Array.ConvertAll(line.Split(' ', StringSplitOptions.RemoveEmptyEntries), float.Parse);
    Input.acceleration = new Vector3(v[0], v[1], v[2]);
    Input.compass.magneticHeading = v[3];
    needle.SendMessage("Update");
    tilt.SendMessage("Update");
    Console.WriteLine(Text(needle.CompasObject.transform.rotation) + " " + Text(tilt.transform.rotation));
}

static string Text(Quaternion q) => $"{q.x} {q.y} {q.z} {q.w}";

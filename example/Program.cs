/*
 * Plays the example scene from command-line arguments, each a camera position "x,y" run as one
 * frame at 0.1 time units per index, and prints the clock, both texture offsets and each layer's
 * position.
 */
using System;
using Decorator;
using UnityEngine;

var scene = new Scene();
scene.Begin();
for (var frame = 0; frame < args.Length; frame++)
{
    var xy = Array.ConvertAll(args[frame].Split(','), float.Parse);
    scene.Frame(frame * 0.1f, new Vector3(xy[0], xy[1], 0f));
    var layers = Array.ConvertAll(scene.layers, layer => Show(layer.transform.position.ToVector2()));
    Console.WriteLine($"t={Time.time:0.###} camera=({args[frame]}) offset={Show(scene.plain.mainTextureOffset)} bound={Show(scene.cameraBound.mainTextureOffset)} layers={string.Join(' ', layers)}");
}

static string Show(Vector2 vector) => $"({vector.x:0.###}, {vector.y:0.###})";

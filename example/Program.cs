// Stands in for the engine: puts the text components and a VersionDisplay on an object, starts it
// as the engine does, then prints what each text shows.
using System;
using System.Reflection;
using Fidelity.VersionInfo;
using UnityEngine;

var gameObject = new GameObject();
var textMesh = gameObject.AddComponent<TextMesh>();
var text = gameObject.AddComponent<UnityEngine.UI.Text>();
var textMeshPro = gameObject.AddComponent<TMPro.TextMeshPro>();
var textMeshProUGUI = gameObject.AddComponent<TMPro.TextMeshProUGUI>();
var display = gameObject.AddComponent<VersionDisplay>();

typeof(VersionDisplay).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(display, null);

Console.WriteLine($"TextMesh: {textMesh.text}");
Console.WriteLine($"Text: {text.text}");
Console.WriteLine($"TextMeshPro: {textMeshPro.text}");
Console.WriteLine($"TextMeshProUGUI: {textMeshProUGUI.text}");

// The engine's part: builds a coin, shows it and plays frames.
using System;
using System.Reflection;
using UnityEngine;

var coin = Program.Build();
coin.SetActive(true);
if (args.Length == 2)
{
	coin.SendMessage("SetTargetPosition", new Vector3(float.Parse(args[0]), float.Parse(args[1]), 0));
	coin.SetActive(true);
	coin.SendMessage("GetCoin");
}
for (; coin.activeSelf && Time.time < 10; Time.Play(.5f))
	Console.WriteLine($"{Time.time:0.0} s: {coin.transform.position}, alpha {coin.GetComponent<UISprite>().alpha:0.0}");
Console.WriteLine(coin.activeSelf ? "shown" : "hidden");

public partial class Program
{
	// As its prefab has it: inactive, each of Coin's fields set to the value of its type.
	public static GameObject Build()
	{
		var go = new GameObject();
		var coin = go.AddComponent<Coin>();
		go.AddComponent<UISprite>();
		go.AddComponent<Animation>();
		go.AddComponent<Collider2D>();
		foreach (var field in typeof(Coin).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
			field.SetValue(coin, field.FieldType.IsArray ? new Vector3[2] : go.components.Find(field.FieldType.IsInstanceOfType));
		return go;
	}
}

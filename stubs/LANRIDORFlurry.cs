// Stand-in for the game's Flurry analytics wrapper, which can't be had here: keeps and logs events, reaches no server.
using System.Collections.Generic;
using UnityEngine;

public class LANRIDORFlurry
{
	public static readonly LANRIDORFlurry Instance = new LANRIDORFlurry();
	public List<string> events = new List<string>();

	public void pSetEventStr(string eventName)
	{
		events.Add(eventName);
		Debug.Log("Flurry event: " + eventName);
	}
}

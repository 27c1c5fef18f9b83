// Stand-in for the Unity player: starts Driver, then a one-second frame an input line.
using System;
using UnityEngine;

public static class Player
{
    public static void Main()
    {
        new GameObject("Driver").AddComponent<Driver>();
        MonoBehaviour.RunFrame(0);
        for (string line; (line = Console.ReadLine()) != null;)
        {
            MonoBehaviour.RunFrame(1);
            if (line != "") Debug.LogError(line);
            Console.WriteLine(Driver.Instance.UIRoot.transform.Find("DebugPopItem")?.Find("Label").GetComponent<UILabel>().text ?? "no pop-up");
        }
    }
}

// Stand-in for the Unity player: loads the boot scene and runs the frame loop on typed commands from stdin.
using System;
using UnityEngine;

static class Program
{
    static void Main(string[] args)
    {
        string scene = "Boot";
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--scene")
                scene = args[++i];
            else if (args[i] == "--device")
                StandInPlayer.DeviceId = args[++i];
            else if (args[i] == "--fast")
                StandInPlayer.FixedStep = true;
            else if (args[i] == "--port")
                FishRun.GameConsts.port = int.Parse(args[++i]);
        }
        System.Reflection.Assembly.Load("FishRun");
        StandInPlayer.Boot(scene);
        StandInPlayer.Run(Console.In, Console.Out);
    }
}

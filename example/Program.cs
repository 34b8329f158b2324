// Plays the engine's part: makes the plane, runs each argument as one call, saves the prefs on quit.
using System;
using AirStrikeKit;
using Selbevo;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// The game's own FlightOnDead.
    /// </summary>
    public class PlaneOnDead : FlightOnDead
    {
        public override void OnDead()
        {
            Console.WriteLine(gameObject.name);
            Console.WriteLine(flight != null);
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            // AddComponent first adds any component that a RequireComponent attribute on the type
            // names and the object lacks, then calls the nearest Awake; every dead argument reuses
            // this one plane.
            PlaneOnDead plane = new GameObject("Plane").AddComponent<PlaneOnDead>();
            // Commands that take values advance i with args[++i], so the loop resumes at the next
            // command word; a missing value throws IndexOutOfRangeException and a non-number
            // throws FormatException, ending the run before Save.
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "login": Console.WriteLine(Timer.LoginEvryDayCounter); break;
                    case "relife": Console.WriteLine(Timer.EvryDayReLifeCounter); break;
                    case "count": Console.WriteLine(Timer.Count(int.Parse(args[++i]))); break;
                    case "newday": Console.WriteLine(Timer.isNewDay()); break;
                    // This consumes three arguments: for example, add coins 3.
                    case "add": Timer.setCount(args[++i], int.Parse(args[++i])); break;
                    case "get": Console.WriteLine(Timer.getCount(args[++i])); break;
                    case "today": Console.WriteLine(Timer.TodayCount); break;
                    case "reset-today": Timer.ResetToday(int.Parse(args[++i])); break;
                    case "reset-all": Timer.ResetAll(int.Parse(args[++i])); break;
                    // This writes the name Plane, then True or False depending on whether the
                    // inherited flight field is set.
                    case "dead": plane.OnDead(); break;
                    default: Console.WriteLine("Unknown word: " + args[i]); break;
                }
            }
            // Values set by the calls exist only in memory until this write to PlayerPrefs.txt.
            PlayerPrefs.Save();
        }
    }
}

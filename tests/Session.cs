/*
 * Starts the engine on a fresh preferences store, feeds it newline-joined text commands through
 * Host.Read, and returns its printed lines for assertions. One StringWriter collects every line a
 * session prints, so each Do call returns all output since construction. Static helpers split that
 * output into frames, pull out labels and positions, and check ordered sequences.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

class Session
{
    public const string Level1 = "tap 470 400";
    public const string Again = "tap 600 250";
    public const string Menu = "tap 400 250";
    public const string Next = "tap 850 250";
    public const string Switch = "tap 1230 670";

    readonly StringWriter output = new StringWriter();

    public Session()
    {
        // Wipes saved preferences so earlier runs cannot change the starting state.
        PlayerPrefs.DeleteAll();
        Engine.Start(output, Host.Scenes());
    }

    public static string[] Play(params string[] commands)
    {
        return new Session().Do(commands);
    }

    public string[] Do(params string[] commands)
    {
        Host.Read(new StringReader(string.Join("\n", commands)), output);
        // Output is cumulative; blank lines are dropped and entries trimmed.
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    }

    public static List<string[]> Shows(string[] lines)
    {
        // Lines before the first "timeScale" are dropped; with starts at 0 and 3 of 5 lines,
        // frames are [0..3] and [3..5].
        var starts = Enumerable.Range(0, lines.Length).Where(i => lines[i].StartsWith("timeScale")).Append(lines.Length).ToList();
        return starts.Zip(starts.Skip(1), (from, to) => lines[from..to]).ToList();
    }

    public static IEnumerable<string> Labels(string[] shown)
    {
        // Yields the text between the first two double quotes.
        return shown.Where(line => line.StartsWith("gui Label")).Select(line => line.Split('"')[1]);
    }

    public static string[] Finishes(int count)
    {
        // Each repetition adds "hit bitis" then Next.
        return Enumerable.Repeat(new[] { "hit bitis", Next }, count).SelectMany(pair => pair).ToArray();
    }

    public static List<Vector3> Positions(string[] lines, string name)
    {
        // Expects "position name x,y,z", parsed with invariant culture.
        return lines.Where(line => line.StartsWith("position " + name + " "))
            .Select(line => line.Split(' ')[2].Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray())
            .Select(xyz => new Vector3(xyz[0], xyz[1], xyz[2])).ToList();
    }

    public static void InOrder(string[] lines, params string[] expected)
    {
        // Greedy subsequence match: other lines may come between expected ones.
        int next = 0;
        foreach (var line in lines)
            if (next < expected.Length && line == expected[next])
                next++;
        Assert.True(next == expected.Length, "missing, in order: " + string.Join(" | ", expected.Skip(next)));
    }
}

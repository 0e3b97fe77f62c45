using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Session
{
    public static string[] Play(params string[] commands)
    {
        PlayerPrefs.DeleteAll();
        var output = new StringWriter();
        Host.Run(new StringReader(string.Join("\n", commands)), output);
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    }

    public static List<Vector3> Positions(string[] lines, string name)
    {
        return lines.Where(line => line.StartsWith("position " + name + " "))
            .Select(line => line.Split(' ')[2].Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray())
            .Select(xyz => new Vector3(xyz[0], xyz[1], xyz[2])).ToList();
    }

    public static void InOrder(string[] lines, params string[] expected)
    {
        int next = 0;
        foreach (var line in lines)
            if (next < expected.Length && line == expected[next])
                next++;
        Assert.True(next == expected.Length, "missing, in order: " + string.Join(" | ", expected.Skip(next)));
    }
}

using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using Xunit;

public class TankTests {
    // Starts a built program: from tests/bin/<configuration>/net10.0 to <project>/bin/<configuration>/net10.0.
    static Process Run(string project, int port) {
        var output = new DirectoryInfo(AppContext.BaseDirectory);
        // Four parents up from net10.0 (configuration, bin, tests, then the root) reach the folder
        // that holds every project.
        var root = output.Parent!.Parent!.Parent!.Parent!.FullName;
        var dll = Path.Combine(root, project, "bin", output.Parent.Name, output.Name, Path.GetFileName(project) + ".dll");
        var start = new ProcessStartInfo("dotnet", dll) { RedirectStandardOutput = true };
        start.Environment["VU_PORT"] = $"{port}";
        return Process.Start(start)!;
    }

    static int FreePort() {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    // Runs a program to its end against a stand-in of its own; gives back the writes that the stand-in printed.
    static string[] Writes(string project) {
        int port = FreePort();
        using var vu = Run("stubs/VirtualUniverse", port);
        vu.StandardOutput.ReadLine();
        using var program = Run(project, port);
        bool ended = program.WaitForExit(60000);
        program.Kill();
        vu.Kill();
        Assert.True(ended, $"{project} did not end within a minute");
        return vu.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    static double Field(string write, string name) =>
        double.Parse(write.Split(' ').Single(f => f.StartsWith(name + "="))[(name.Length + 1)..], CultureInfo.InvariantCulture);

    [Fact]
    public void TimedRoutineFiresMovesAndEndsWithEveryWheelStopped() {
        var writes = Writes("001_part");
        Assert.Contains(writes, w => w.StartsWith("tank\\fire=1 "));
        // The last eight writes come from the final Drive call: the av and ar channels of four
        // wheels.
        var stop = writes[^8..];
        var wheels = from w in new[] { "ravd", "rard", "ravg", "rarg" } from d in new[] { "av", "ar" } select $"tank\\{w}\\{d}=0";
        Assert.Equal(wheels.Order(), stop.Select(w => w.Split(' ')[0]).Order());
        // The first of these lines holds the angle and ns the tank had reached, and both must
        // exceed 100 in size.
        Assert.True(Math.Abs(Field(stop[0], "ns")) > 100 && Math.Abs(Field(stop[0], "angle")) > 100);
    }

    [Fact]
    public void TimedRoutineWithoutVirtualUniverseSaysSoAndEnds() {
        // Nothing listens on this port, so Connect fails and the program is expected to print its
        // message and end.
        using var program = Run("001_part", FreePort());
        Assert.True(program.WaitForExit(10000));
        Assert.Equal("Impossible de se connecter à Virtual Universe, lancez Virtual Universe et ouvrez le projet", program.StandardOutput.ReadToEnd().Trim());
    }

    [Fact]
    public void GuidedRoutineEndsAfterFiringTwiceFacingBackFromTheSouth() {
        var shots = Writes("002_part").Where(w => w.StartsWith("tank\\fire=1 ")).ToArray();
        Assert.Equal(2, shots.Length);
        Assert.All(shots, s => Assert.True(Field(s, "angle") >= -90 && Field(s, "ns") <= -350, s));
    }
}

// Stand-in for Virtual Universe with the tank project open. It listens on 127.0.0.1 at the port in
// VU_PORT and keeps the project's variables by name: a line "name" is answered with that variable's
// value, a line "name=value" sets it and is printed with the tank's angle and position. The tank
// moves by its eight wheel channels, tank\{ravd,rard,ravg,rarg}\{av,ar}, and its bearing (degrees,
// 0 north, 90 east) and position are kept in tank\angle, tank\ew and tank\ns. Each program that
// connects opens the project anew: the tank stands still at angle 0, ew 0, ns 0.
using System.Globalization;
using System.Net;
using System.Net.Sockets;

const double Track = 300, UnitSpeed = 50; // track width, and position units a second per wheel unit
CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
var vars = new Dictionary<string, string>();
var clock = System.Diagnostics.Stopwatch.StartNew();
double last = 0, angle = 0, ew = 0, ns = 0;

var listener = new TcpListener(IPAddress.Loopback, int.Parse(Environment.GetEnvironmentVariable("VU_PORT") ?? "20200"));
listener.Start();
Console.WriteLine($"Virtual Universe stand-in: tank project open on {listener.LocalEndpoint}");
while (true) {
    var client = listener.AcceptTcpClient();
    new Thread(() => Serve(client)).Start();
}

void Serve(TcpClient client) {
    lock (vars) {
        vars.Clear();
        angle = ew = ns = 0;
    }
    try {
        using var reader = new StreamReader(client.GetStream());
        using var writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
        for (string line; (line = reader.ReadLine()) != null;) {
            lock (vars) {
                Advance();
                int eq = line.IndexOf('=');
                if (eq >= 0) {
                    vars[line[..eq]] = line[(eq + 1)..];
                    Console.WriteLine($"{line} angle={angle:F1} ew={ew:F1} ns={ns:F1}");
                }
                writer.WriteLine(vars.GetValueOrDefault(eq >= 0 ? line[..eq] : line, "0"));
            }
        }
    } catch (IOException) {
    }
}

// Moves the tank up to now, in steps of 10 ms: a side's speed is the mean of av - ar over its two
// wheels, the tank's speed the mean of its sides, and its angle turns by (left - right) / track.
void Advance() {
    double now = clock.Elapsed.TotalSeconds;
    double right = UnitSpeed * (Wheel("ravd") + Wheel("rard")) / 2, left = UnitSpeed * (Wheel("ravg") + Wheel("rarg")) / 2;
    for (double dt; (dt = Math.Min(now - last, 0.01)) > 0; last += dt) {
        angle += (left - right) / Track * dt * 180 / Math.PI;
        ew += (left + right) / 2 * Math.Sin(angle * Math.PI / 180) * dt;
        ns += (left + right) / 2 * Math.Cos(angle * Math.PI / 180) * dt;
    }
    vars["tank\\angle"] = $"{angle}";
    vars["tank\\ew"] = $"{ew}";
    vars["tank\\ns"] = $"{ns}";
}

double Wheel(string wheel) => Value($"tank\\{wheel}\\av") - Value($"tank\\{wheel}\\ar");

double Value(string name) => double.TryParse(vars.GetValueOrDefault(name), NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : 0;

// Stand-in for VuSb, Virtual Universe's Small Basic extension: one text connection to the Virtual
// Universe stand-in (stubs/VirtualUniverse) on 127.0.0.1, at the port in the setting VU_PORT.
using System;
using System.IO;
using System.Net.Sockets;
using Microsoft.SmallBasic.Library;

namespace VuSb.Vu {
    public static class Vu {
        private static StreamReader reader;
        private static StreamWriter writer;

        /// <summary>0 once connected to Virtual Universe, 1 when it can't be reached.</summary>
        public static Primitive Connect() {
            if (writer != null) {
                return 0;
            }
            try {
                var stream = new TcpClient("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("VU_PORT") ?? "20200")).GetStream();
                reader = new StreamReader(stream);
                writer = new StreamWriter(stream) { AutoFlush = true };
                return 0;
            } catch (SocketException) {
                return 1;
            }
        }

        public static void Write(Primitive name, Primitive value) => Ask($"{name}={value}");

        /// <summary>Sends a line, "name" to read a variable or "name=value" to set it, and gives back its value.</summary>
        internal static Primitive Ask(string line) {
            writer.WriteLine(line);
            return reader.ReadLine();
        }
    }
}

namespace VuSb.Tank {
    public static class Tank {
        private static double turn, move;

        public static void Start() => Vu.Vu.Connect();

        public static void Turn(Primitive speed) {
            turn = speed.Number;
            Drive();
        }

        public static void Move(Primitive speed) {
            move = speed.Number;
            Drive();
        }

        /// <summary>Right (d) wheels get move - turn, left (g) wheels move + turn: a positive speed on av, a negative one on ar.</summary>
        private static void Drive() {
            foreach (var wheel in new[] { "ravd", "rard", "ravg", "rarg" }) {
                double speed = wheel.EndsWith("d") ? move - turn : move + turn;
                Vu.Vu.Write($"tank\\{wheel}\\av", Math.Max(speed, 0));
                Vu.Vu.Write($"tank\\{wheel}\\ar", Math.Max(-speed, 0));
            }
        }

        public static Primitive Angle() => Vu.Vu.Ask("tank\\angle");

        public static Primitive ew() => Vu.Vu.Ask("tank\\ew");

        public static Primitive ns() => Vu.Vu.Ask("tank\\ns");

        public static void Fire() => Vu.Vu.Write("tank\\fire", 1);
    }
}

/*
 * Runs one fixed, timed script that drives a tank in Virtual Universe by writing numbers to named
 * channels through VuSb.Vu.Vu.Write. _Main connects first and ends the program if the connection
 * fails. It then calls tourne, avance, tire and arrêt in a set order, with Program.Delay pauses in
 * between. Tourne, avance and arrêt each write the same eight "tank\…" channels, so whichever ran
 * last sets all of them. The pauses decide how long each movement lasts.
 */
#pragma warning disable 109

/// <summary>
/// Represents the SmallBasic program.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("SmallBasic", "16.8.0.0")]
internal sealed class _SmallBasicProgram {
    /// <summary>
    /// Defines the entrypoint of the SmallBasic program.
    /// </summary>
    [global::System.STAThreadAttribute()]
    internal static void _Main() {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        // Any nonzero result from Connect counts as failure, and only zero lets the script
        // continue.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(global::VuSb.Vu.Vu.Connect() != ((Microsoft.SmallBasic.Library.Primitive)0))) {
            global::Microsoft.SmallBasic.Library.TextWindow.WriteLine(((Microsoft.SmallBasic.Library.Primitive)("Impossible de se connecter à Virtual Universe, lancez Virtual Universe et ouvrez le projet")));
            // The 1000 ms pause leaves the message on screen before Program.End stops the program,
            // so none of the steps below run after a failed connect.
            global::Microsoft.SmallBasic.Library.Program.Delay(((Microsoft.SmallBasic.Library.Primitive)(1000)));
            global::Microsoft.SmallBasic.Library.Program.End();
        }
        // Nothing resets a channel during a Delay, so the values written last stay in place. The
        // timeline is: tourne for 4000 ms, then tire and avance back to back, avance for 2000 ms,
        // tourne for 12000 ms, avance for 5000 ms, then arrêt.
        tourne();
        global::Microsoft.SmallBasic.Library.Program.Delay(((Microsoft.SmallBasic.Library.Primitive)(4000)));
        tire();
        avance();
        global::Microsoft.SmallBasic.Library.Program.Delay(((Microsoft.SmallBasic.Library.Primitive)(2000)));
        tourne();
        global::Microsoft.SmallBasic.Library.Program.Delay(((Microsoft.SmallBasic.Library.Primitive)(12000)));
        avance();
        global::Microsoft.SmallBasic.Library.Program.Delay(((Microsoft.SmallBasic.Library.Primitive)(5000)));
        // Every value avance left in place is overwritten with 0. Without this call the 3s from
        // avance would remain the latest values written.
        arrêt();
        global::Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }

    [global::System.STAThreadAttribute()]
    internal static void tourne() {
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\ravd\\av")), ((Microsoft.SmallBasic.Library.Primitive)(2)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\ravd\\ar")), ((Microsoft.SmallBasic.Library.Primitive)(0)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\ravg\\av")), ((Microsoft.SmallBasic.Library.Primitive)(0)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\ravg\\ar")), ((Microsoft.SmallBasic.Library.Primitive)(2)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\rard\\av")), ((Microsoft.SmallBasic.Library.Primitive)(2)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\rard\\ar")), ((Microsoft.SmallBasic.Library.Primitive)(0)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\rarg\\av")), ((Microsoft.SmallBasic.Library.Primitive)(0)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\rarg\\ar")), ((Microsoft.SmallBasic.Library.Primitive)(2)));
    }

    [global::System.STAThreadAttribute()]
    internal static void arrêt() {
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\ravd\\av")), ((Microsoft.SmallBasic.Library.Primitive)(0)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\ravd\\ar")), ((Microsoft.SmallBasic.Library.Primitive)(0)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\ravg\\av")), ((Microsoft.SmallBasic.Library.Primitive)(0)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\ravg\\ar")), ((Microsoft.SmallBasic.Library.Primitive)(0)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\rard\\av")), ((Microsoft.SmallBasic.Library.Primitive)(0)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\rard\\ar")), ((Microsoft.SmallBasic.Library.Primitive)(0)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\rarg\\av")), ((Microsoft.SmallBasic.Library.Primitive)(0)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\rarg\\ar")), ((Microsoft.SmallBasic.Library.Primitive)(0)));
    }

    [global::System.STAThreadAttribute()]
    internal static void avance() {
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\ravd\\av")), ((Microsoft.SmallBasic.Library.Primitive)(3)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\ravd\\ar")), ((Microsoft.SmallBasic.Library.Primitive)(0)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\ravg\\av")), ((Microsoft.SmallBasic.Library.Primitive)(3)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\ravg\\ar")), ((Microsoft.SmallBasic.Library.Primitive)(0)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\rard\\av")), ((Microsoft.SmallBasic.Library.Primitive)(3)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\rard\\ar")), ((Microsoft.SmallBasic.Library.Primitive)(0)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\rarg\\av")), ((Microsoft.SmallBasic.Library.Primitive)(3)));
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\rarg\\ar")), ((Microsoft.SmallBasic.Library.Primitive)(0)));
    }

    [global::System.STAThreadAttribute()]
    internal static void tire() {
        global::VuSb.Vu.Vu.Write(((Microsoft.SmallBasic.Library.Primitive)("tank\\fire")), ((Microsoft.SmallBasic.Library.Primitive)(1)));
    }
}

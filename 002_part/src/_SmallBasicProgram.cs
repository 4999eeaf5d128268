/// <summary>
/// Drives a tank through a fixed script: each step starts a turn or move at a set rate, then
/// busy-waits on Angle(), ew() or ns() until a threshold is crossed, and ends by firing twice.
/// </summary>
internal sealed class _SmallBasicProgram {
    internal static void _Main() {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        VuSb.Tank.Tank.Start();
        VuSb.Tank.Tank.Turn(-2d);
        // The empty loop only polls, so the turn started above must already be running; it exits
        // once Angle() reaches -90 or below.
        while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(VuSb.Tank.Tank.Angle() > -90d)) {
        }
        VuSb.Tank.Tank.Move(5d);
        while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(VuSb.Tank.Tank.ew() > -250d)) {
        }
        VuSb.Tank.Tank.Move(0d);
        VuSb.Tank.Tank.Turn(-2d);
        while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(VuSb.Tank.Tank.Angle() > -170d)) {
        }
        VuSb.Tank.Tank.Move(5d);
        while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(VuSb.Tank.Tank.ns() > -350d)) {
        }
        VuSb.Tank.Tank.Turn(2d);
        while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(VuSb.Tank.Tank.Angle() < -90d)) {
        }
        VuSb.Tank.Tank.Turn(0d);
        VuSb.Tank.Tank.Fire();
        // Waits 2500 milliseconds between the two shots.
        Microsoft.SmallBasic.Library.Program.Delay(2500d);
        VuSb.Tank.Tank.Fire();
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
}

/// <summary>
/// Starts the program on a single-threaded apartment thread, as Windows Forms needs, and hands
/// control to _SmallBasicProgram._Main.
/// </summary>
internal static class Start {
    [System.STAThread]
    private static void Main() {
        _SmallBasicProgram._Main();
    }
}

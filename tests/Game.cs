using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Trader.Tests
{
    // One Trader program started in this process through its own Main, played as a person would:
    // lines typed into its text window, clicks on its graphics window's buttons.
    internal sealed class Game : IDisposable
    {
        private readonly TextWriter console = Console.Out;
        private readonly StringWriter output = new StringWriter();
        private readonly Thread thread;

        public Game(string program)
        {
            // The program's thread writes while the test thread reads Output, so writes go through
            // a lock.
            Console.SetOut(TextWriter.Synchronized(output));
            var main = Assembly.Load(program).EntryPoint;
            thread = new Thread(() => main.Invoke(null, null));
            // The program's window is made on this thread, and Windows Forms needs it in a
            // single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            var waited = Stopwatch.StartNew();
            // the program waits for clicks once its window runs its message loop
            while ((Window = Application.OpenForms.OfType<Form>().FirstOrDefault()) == null || !On(() => Application.MessageLoop))
            {
                // After 30 seconds without a waiting window the test fails instead of hanging.
                if (waited.Elapsed.TotalSeconds > 30)
                {
                    throw new TimeoutException(program + " opened no window that waits for clicks");
                }
                Thread.Sleep(20);
            }
        }

        public Form Window { get; }

        public string Output => output.ToString();

        // runs on the window's thread
        public T On<T>(Func<T> read) => (T)Window.Invoke(read);

        /// <summary>
        /// ToDictionary throws if two buttons share one location.
        /// </summary>
        public Dictionary<Point, string> Captions() => On(() => Window.Controls.OfType<Button>().ToDictionary(b => b.Location, b => b.Text));

        /// <summary>
        /// A place with no button throws KeyNotFoundException.
        /// </summary>
        public string Caption(int left, int top) => Captions()[new Point(left, top)];

        // the lines are typed ahead: the program reads them while it handles the click
        public void Click(string caption, params string[] typed)
        {
            // The trailing newline ends the last typed line for ReadLine. Each click replaces the
            // input, so lines one click left unread never reach the next.
            Console.SetIn(new StringReader(string.Join("\n", typed) + "\n"));
            var button = On(() => Window.Controls.OfType<Button>().Single(b => b.Text == caption));
            // The click runs on the window's thread, which owns the button.
            Window.Invoke(new Action(button.PerformClick));
        }

        public void Dispose()
        {
            Window.Invoke(new Action(Window.Close));
            // Join has no timeout and waits for the program's Main to return.
            thread.Join();
            // Mono sends the closed window's last requests to the X server with the next call
            Application.DoEvents();
            // The real console comes back so later tests do not write into this game's output.
            Console.SetOut(console);
        }
    }
}

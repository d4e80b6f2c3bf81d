// Stand-in for Microsoft Small Basic's library (SmallBasicLibrary.dll), which no registry serves:
// the text window (the console), random numbers, sound, the program's end and its start and run.
using System;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
    public static class TextWindow
    {
        public static void WriteLine(Primitive data)
        {
            Console.WriteLine(data.ToString());
        }

        public static Primitive Read() => Console.ReadLine();

        public static Primitive ReadNumber() => ((Primitive)Console.ReadLine()).Number;

        // with a graphics window open the program lives on in it, so there is nothing to wait for
        public static void PauseIfVisible()
        {
            if (!GraphicsWindow.IsOpen)
            {
                Console.ReadKey(true);
            }
        }
    }

    public static class Math
    {
        private static readonly Random random = new Random();

        public static Primitive GetRandomNumber(Primitive maxNumber) => random.Next(1, (int)maxNumber.Number + 1);
    }

    // a plain stand-in: there is no sound device here
    public static class Sound
    {
        public static void PlayChime()
        {
        }

        public static void PlayChimes()
        {
        }

        public static void PlayBellRing()
        {
        }
    }

    public static class Program
    {
        public static void End()
        {
            Environment.Exit(0);
        }
    }
}

namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        // a program started again in the same process listens to its own clicks only
        public static void BeginProgram()
        {
            Controls.Reset();
        }

        // runs the graphics window's events until it is closed
        public static void EndProgram()
        {
            if (GraphicsWindow.IsOpen)
            {
                Application.Run(GraphicsWindow.Form);
            }
        }
    }
}

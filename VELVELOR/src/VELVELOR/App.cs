namespace VELVELOR
{
    using System;
    using System.Windows;

    /// <summary>
    /// The program's start: runs the Optimizer window, which begins its scan once shown.
    /// </summary>
    public class App : Application
    {
        [STAThread]
        public static void Main()
        {
            new App().Run(new Optimizer());
        }
    }
}

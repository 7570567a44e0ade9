// Stand-in for OriginsLauncher.Updater.exe, a program outside this source: records in updater.log
// of its working directory that it was started.
using System;
using System.IO;

namespace Updater
{
    static class Program
    {
        static void Main(string[] args)
        {
            File.AppendAllText("updater.log", DateTime.Now + " updater started" + Environment.NewLine);
        }
    }
}

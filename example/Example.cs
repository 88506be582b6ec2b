using System;
using System.IO;

namespace RenvaBex
{
    /// <summary>
    /// Loads the packet in FILE (or starts a blank one), sets the title and keywords given,
    /// prints them with the creator, and saves the packet back to FILE.
    /// </summary>
    public class Example
    {
        public static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: Example FILE [TITLE] [KEYWORDS]");
                return;
            }

            XMP x = File.Exists(args[0]) ? new XMP(File.ReadAllText(args[0])) : new XMP();
            if (args.Length > 1)
                x.Title = args[1];
            if (args.Length > 2)
                x.Subject = args[2];

            Console.WriteLine("Title: " + x.Title);
            Console.WriteLine("Subject: " + x.Subject);
            Console.WriteLine("Creator: " + x.Creator);
            x.Save(args[0]);
        }
    }
}

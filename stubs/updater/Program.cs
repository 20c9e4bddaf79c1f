// Stand-in for AutoUpdate2.exe, the product's separate updater program, which the client starts after saving
// the server's update data as update2.xml beside itself (Program.update). It downloads nothing: it reads
// update2.xml, prints the version and the files the update asks for, and ends.
using System;
using System.IO;
using System.Xml;

namespace AutoUpdate2
{
    static class Program
    {
        static int Main()
        {
            // The client starts it as StartupPath + "\\AutoUpdate2.exe": Mono keeps that backslash in the
            // assembly's path, so BaseDirectory would be the folder above.
            string exe = typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar);
            string file = Path.Combine(Path.GetDirectoryName(exe), "update2.xml");
            if (!File.Exists(file))
            {
                Console.WriteLine("AutoUpdate2 stand-in: no update2.xml at " + file);
                return 1;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlElement update = doc.DocumentElement;
            Console.WriteLine("AutoUpdate2 stand-in: update to version " + update.GetAttribute("version")
                              + " (" + update.GetAttribute("date") + "): " + update.GetAttribute("desc"));
            foreach (XmlElement f in update.SelectNodes("file"))
                Console.WriteLine("  file " + f.GetAttribute("name") + " from " + f.GetAttribute("url"));
            return 0;
        }
    }
}

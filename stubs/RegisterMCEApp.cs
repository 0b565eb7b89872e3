// Stand-in for Media Center's ehome\RegisterMCEApp.exe, which these machines lack.
// "/allusers FILE" records FILE's application as registered in registered.txt beside FILE;
// "/u /allusers FILE" removes that record.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

class RegisterMCEApp
{
    static int Main(string[] args)
    {
        string file = args.Last().Replace('\\', '/');
        if (!File.Exists(file))
        {
            Console.Error.WriteLine("Registration file not found: " + file);
            return 1;
        }
        XElement application = XElement.Load(file);
        string entry = application.Attribute("id").Value + " " + application.Attribute("title").Value;
        string record = Path.Combine(Path.GetDirectoryName(file), "registered.txt");
        var others = File.Exists(record) ? File.ReadAllLines(record).Where(line => line != entry) : new string[0];
        bool remove = args.Contains("/u");
        File.WriteAllLines(record, remove ? others : others.Concat(new[] { entry }));
        Console.WriteLine((remove ? "Removed: " : "Registered: ") + entry);
        return 0;
    }
}

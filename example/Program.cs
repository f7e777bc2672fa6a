using System;
using System.Collections.Generic;
using System.IO;
using ralvarex;
using ralvarex.cdr;

// Writes the whole numbers given on the command line to a new temp file, reads them back and
// prints them, then the box of the first four and the size of the CMYK profile.
class Program
{
    static void Main(string[] args)
    {
        var fileName = Utils.GetNewFileName("example");
        using (var output = new BinaryWriter(File.Create(fileName)))
        {
            foreach (var arg in args)
                output.WriteU32(int.Parse(arg));
        }

        var values = new List<int>();
        using (var input = new BinaryReader(File.OpenRead(fileName)))
        {
            while (!input.IsEnd())
                values.Add((int)input.ReadU32());
        }
        Console.WriteLine(string.Join(" ", values));

        if (values.Count >= 4)
        {
            var box = new CDRBox(values[0], values[1], values[2], values[3]);
            Console.WriteLine("MinX {0}, MinY {1}, Width {2}, Height {3}", box.MinX, box.MinY, box.Width, box.Height);
        }
        Console.WriteLine("CMYK profile: {0} bytes", CDRColorProfiles.CMYK_icc.Length);
    }
}

// Stand-in for the maker's Ac.Mui library: shows a status line by writing it to standard output.
using System;

namespace Ac.Mui
{
    public class MuiProgress
    {
        public static void Status(string text)
        {
            Console.WriteLine(text);
        }
    }
}

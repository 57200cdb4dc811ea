// Stand-in for msiexec, Windows' installer, which TxUninstaller starts to remove the product.
// It does no uninstall: it prints the arguments it was given, one per line.
using System;

namespace msiexec
{
    static class Program
    {
        static int Main(string[] args)
        {
            Console.WriteLine("msiexec stand-in called with " + args.Length + " argument(s):");
            foreach (string arg in args)
            {
                Console.WriteLine(arg);
            }
            return 0;
        }
    }
}

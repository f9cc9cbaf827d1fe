using System;

namespace LanviTra
{
    sealed class PCFGlobals
    {
        public static string helpPath { get { throw new NotImplementedException(); } }
        public static string htmlCopyrightMessage { get { throw new NotImplementedException(); } }
        public static bool SetDefaultPrinter(string name) { throw new NotImplementedException(); }
    }
}

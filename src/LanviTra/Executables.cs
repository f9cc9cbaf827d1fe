using System;

namespace LanviTra
{
    class Executables
    {
        public bool byAnalysis;
        public bool IsFileExecutable(string fqfn, bool isADS, bool isFFBT, bool checkScripts, bool checkPrograms) { throw new NotImplementedException(); }
    }
}

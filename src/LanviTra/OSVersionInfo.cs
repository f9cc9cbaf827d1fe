using System;

namespace LanviTra
{
    sealed class OSVersionInfo
    {
        public static string Name { get { throw new NotImplementedException(); } }
    }
}

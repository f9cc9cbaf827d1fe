namespace LanviTra
{
    public class FileID
    {
        public string Extension;
        public bool IsFileIdentifiable(string fqfn, string unused, bool unused2) { throw new System.NotImplementedException(); }
    }
}

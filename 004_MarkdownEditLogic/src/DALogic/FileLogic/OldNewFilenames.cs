namespace DALogic.FileLogic
{
    /// <summary>
    /// A file's name before and after a rename.
    /// </summary>
    public class OldNewFilenames
    {
        public string OldFilename { get; set; }

        public string NewFilename { get; set; }
    }
}

namespace AtDataModel
{
    /// <summary>
    /// A single shared placeholder record that only this class can construct.
    /// </summary>
    internal class DirectoryLibraryFsStub : DirectoryLibraryFs
    {
        private DirectoryLibraryFsStub() : base() { }

        internal static readonly DirectoryLibraryFsStub Instance = new DirectoryLibraryFsStub();
    }
}

namespace EltaTor
{
	/// <summary>
	/// One file chosen for conversion: its path and size in bytes.
	/// </summary>
	public class FolderInfoClass
	{
		public string FilePath;
		public long FileSize;
	}
}

/*
 * Holds the state of one file or folder operation in public fields: kind flags, source and
 * destination paths, version and file info, with "---" marking names not yet set.
 */
namespace LanviTra {
	using System;
	using System.Diagnostics;
	using System.IO;
	
	public class FileOperations 
	{
		public bool isFile = false;
		public bool isFolder = false;
		public bool isOverwrite = false;
		public bool isObsolete = false;
		public int Operation;
		public string CurrentFileName = "---", CurrentPath = "---";
		public string fqfnSource;
		public string fqfnDest;
		public string DestinationFolder = "---";
		public string NewFileName = "---";
		public FileVersionInfo VersionInfo;
		public FileInfo fInfo;
		public string FolderM;
		public string FolderA;
		public string FolderC;
		public string FolderAttributes;
	}
}

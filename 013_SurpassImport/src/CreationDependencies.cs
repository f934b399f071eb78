/*
 * Holds ids of media and folders already created, keyed by media key or relative path, so later
 * creation steps can look them up.
 */
using System.Collections.Generic;

namespace Surpass.Import
{
	public record CreationDependencies
	{
		public Dictionary<MediaKey, long> MediaIdByKey { get; set; }
		public long? MainFolderId { get; set; }
		public Dictionary<string, long> FolderIdByRelativePath { get; set; }

		public CreationDependencies()
		{
			MediaIdByKey = new Dictionary<MediaKey,long>();
			FolderIdByRelativePath = new Dictionary<string,long>();
		}
	}
}

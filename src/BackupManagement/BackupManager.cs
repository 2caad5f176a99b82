using System;
using System.Collections.Generic;
using System.IO;

using EnterpriseDT.Util.Debug;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.Config;
using ServerConfig;

namespace BackupManagement
{
	/// <summary>
	/// Implements a backup for the configuration database. Maintains a "Backup"
	/// sub-folder in the folder where the database SDF file itself resides.
	/// </summary>
	class BackupManager
	{
		private Logger log;

		private string sdfName;

		/// <summary>
		/// Constructs a <see cref="BackupManager"/> object.
		/// </summary>
		/// <param name="sdfName">
		/// The full path of the SDF file for which the backup is to be made.
		/// </param>
		public BackupManager (string sdfName)
		{
			this.log = Logger.GetLogger ("ConfigBackup");
			this.sdfName = sdfName;
		}

		/// <summary>
		/// Moves backups made under the old naming scheme, which reside in the
		/// folder of the configuration database itself, into the "Backup"
		/// folder under their new names, keeping their timestamps.
		/// </summary>
		public void MoveOldBackups ()
		{
			try {
				//
				// Find the old backups in the old location - that is the
				// folder where the configuration database itself resides
				//
				string dbFolder = Path.GetDirectoryName (this.sdfName);
				string[] oldBackupSdfs = Directory.GetFiles (dbFolder, "config_backup_*.sdf");
				this.BackupFolder (true);
				
				//
				// Create new file names for each backup from the existing sdf name
				//
				foreach (string oldFile in oldBackupSdfs) {
					var oldFileInfo = new FileInfo (oldFile);
					string versionPart = ConfigStore.ReadVersionFromFile (this.sdfName, "{0}{1}{2}");
					string newFile = PathForNewBackup ("update", versionPart, oldFileInfo.CreationTime);
					File.Move (oldFile, newFile);
					try {
						var newFileInfo = new FileInfo (newFile);
						newFileInfo.CreationTime = oldFileInfo.CreationTime;
						newFileInfo.LastWriteTime = oldFileInfo.LastWriteTime;
					} catch (Exception resetTimestampEx) {
						log.Error ("Could not set timestamps of {0}", resetTimestampEx, newFile);
					}
					log.Debug ("Moved old backup {0} to {1}", oldFile, newFile);
				}
			} catch (Exception ex) {
				log.Error ("Failed to move old backups", ex);
			}
		}

		private DateTime LastBackupDateForType (string backupType)
		{
			//
			// Figure out the latest backup of the given type
			//
			string backupFolder = this.BackupFolder (true);
			List<FileInfo> backupFiles = GetBackupList (backupFolder, backupType + "_*.sdf");
			
			return (backupFiles.Count > 0) ? backupFiles[backupFiles.Count-1].LastWriteTime : DateTime.MinValue;
		}
		
		/// <summary>
		/// Backs up the config database once a day.
		/// </summary>
		/// <returns>The path of the new backup, or null if one was already made today</returns>
		public string CreateDailyBackup ()
		{
			//
			// Figure out the lastest backup (daily) - if this is not today create a backup
			//
			DateTime lastBackupDate = this.LastBackupDateForType ("daily");
			if (lastBackupDate.Date == DateTime.Today)
				return null;
			
			return this.CreateBackup ("daily");
		}
		
		public string CreateUpdateBackup ()
		{
			return this.CreateBackup ("update");
		}
		
		public string CreateOverwriteBackup ()
		{
			return this.CreateBackup ("overwrite");
		}
		
		private string CreateBackup (string backupType)
		{
			string backupFolder = this.BackupFolder (true);

			string versionPart = ConfigStore.ReadVersionFromFile (this.sdfName, "{0}{1}{2}");
			string backupPath = PathForNewBackup (backupType, versionPart, DateTime.Now);
			
			File.Copy (this.sdfName, backupPath);
			File.SetLastWriteTime (backupPath, DateTime.Now);
			log.Debug ("Copied backup {0} to {1}", this.sdfName, backupPath);
			
			//
			// Remove the oldest backup
			//
			var backupFiles = GetBackupList (backupFolder, backupType + "_*.sdf");
			while (backupFiles.Count > 15) {
				string deletedName = backupFiles[0].FullName;
				backupFiles[0].Delete ();
				backupFiles.RemoveAt (0);
				log.Debug ("Deleted old backup {0}", deletedName);
			}

			return backupPath;
		}
		
		private string BackupFolder (bool create)
		{
			//
			// Assure the "Backup" folder is present
			//
			string dbFolder = Path.GetDirectoryName (this.sdfName);
			string backupFolder = Path.Combine (dbFolder, "Backup");
			if (create && !Directory.Exists (backupFolder)) {
				Directory.CreateDirectory (backupFolder);
				log.Debug ("Created backup directory: {0}", backupFolder);
			}
			
			return backupFolder;
		}
		
		private string PathForNewBackup (string backupType, string versionPart, DateTime time)
		{
			int numSuffix = 1;
			
			while (true) {
				//
				// The path consists of <type>_<name>_<date>.sdf
				//
				string path = Path.Combine (this.BackupFolder (true), string.Format ("{0}_{1}_{2:yyyyMMdd}.sdf", backupType, versionPart, time));
		
				//
				// Attach "-<n>" to the name on further attempts
				//
				if (numSuffix > 1) {
					string basePath = Path.Combine (Path.GetDirectoryName (path), Path.GetFileNameWithoutExtension (path));
					string extPart = Path.GetExtension (path);
					path = basePath + "-" + numSuffix + extPart;
				}
				
				//
				// See if that name already exists - name our files differently
				// to prevent clashes
				//
				if (!File.Exists (path))
					return path;
				numSuffix++;
			}
		}
		
		private List<FileInfo> GetBackupList (string backupFolder, string backupPattern)
		{
			var backupList = new List<FileInfo> ();
			
			//
			// Get all matching SDF file names in the backup directory
			//
			if (Directory.Exists (backupFolder)) {
				string[] backupNames = Directory.GetFiles (backupFolder, backupPattern);
				
				//
				// Collect the entries and sort them oldest first
				//
				if (backupNames.Length > 0) {
					foreach (string backupName in backupNames) {
						backupList.Add (new FileInfo (backupName));
					}
					backupList.Sort (CompareBackupsByDate);
				}
				
			}
			
			return backupList;
		}

		/// <summary>
		/// Compares two backup files by their last write time for sorting -
		/// will be used to delete the oldest entries first from the backup folder.
		/// </summary>
		/// <param name="x">Information object for backup #1</param>
		/// <param name="y">Information object for backup #2</param>
		/// <returns>
		/// Less than zero if backup #1 is older, zero if both are equal and
		/// greater than zero if backup #2 is older.
		/// </returns>
		private int CompareBackupsByDate (FileInfo x, FileInfo y)
		{
			return DateTime.Compare (x.LastWriteTime, y.LastWriteTime);
		}
	}
}

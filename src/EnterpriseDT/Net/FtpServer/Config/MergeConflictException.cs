using System;
using System.Data;

namespace EnterpriseDT.Net.FtpServer.Config
{
	/// <summary>
	/// Thrown when a change to merge conflicts with a local change to the same row.
	/// </summary>
	[Serializable]
	public class MergeConflictException : ConfigException
	{
		[NonSerialized]
		private DataRow oldRow;
		[NonSerialized]
		private DataRow newRow;

		public MergeConflictException(DataRow oldRow, DataRow newRow)
			: base("Merge conflict in table {0}.", (oldRow ?? newRow).Table.TableName)
		{
			this.oldRow = oldRow;
			this.newRow = newRow;
		}

		public DataRow OldRow
		{
			get { return oldRow; }
		}

		public DataRow NewRow
		{
			get { return newRow; }
		}
	}
}

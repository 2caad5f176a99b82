/*
 * Pairs a SQL script's text with the bare file name taken from its path; neither changes after
 * construction.
 */
namespace Scripting.Files
{
	class SqlScript
	{
		private string fileName;
		private string body;

		public SqlScript(string path, string body)
		{
			fileName = System.IO.Path.GetFileName(path);
			this.body = body;
		}

		public string FileName()
		{
			return fileName;
		}

		public string Body()
		{
			return body;
		}
	}
}

/*
 * Wraps one stored group row for access checks. Name reads and writes the row directly. Accept
 * hands the wrapper to the user account, so the account alone decides access.
 */
using System;
using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Util.Debug;
using UserAccounts;

namespace GroupAdapters{

	internal class FtpAccessRequest{

		/*-------------------- Member Variables ------------------------------*/

		Logger m_logger;
		ConfigDataSet.GroupRow m_sqlGroup;

		/*-------------------- Initialisation/Shutdown ------------------------------*/

		internal FtpAccessRequest(ConfigDataSet.GroupRow group){
			m_logger = Logger.GetLogger("Group");
			m_sqlGroup = group;
		}

		/*-------------------- Public Methods ------------------------------*/

		///<summary>
		/// Column name: <c>GUID</c>.
		///</summary>
		public Guid GroupID{
			get{	return m_sqlGroup.GroupID; }
		}

		/// <summary>
		/// Column name: <c>Name</c>
		/// </summary>
		public string Name{
			get { 	return m_sqlGroup.Name; }
			set { 	m_sqlGroup.Name = value; }
		}

		public bool Accept(UserAccountBase account){
			return account.CheckAccess(this);
		}
	}
}

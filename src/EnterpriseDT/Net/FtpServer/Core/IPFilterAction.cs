namespace EnterpriseDT.Net.FtpServer.Core
{
	/// <summary>
	/// What an IP filter decides for an address.
	/// </summary>
	public enum IPFilterAction
	{
		Allow,
		AllowAlways,
		Deny
	}

	/// <summary>
	/// The kind of address mask an IP filter rule holds.
	/// </summary>
	public enum IPFilterMaskType
	{
		Invalid,
		All,
		IP,
		DomainName,
		NetworkName
	}
}

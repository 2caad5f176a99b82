using System;

namespace EnterpriseDT.Net.FtpServer.Core
{
	/// <summary>
	/// Provides a description of an enumerated value.
	/// </summary>
	[AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class EnumDescriptionAttribute : Attribute
	{
		private string mDescription;

		/// <summary>
		/// Confstruct the <see cref="EnumDescriptionAttribute"/>.
		/// </summary>
		/// <param name="description">Description.</param>
		public EnumDescriptionAttribute(string description)
		{
			this.mDescription = description;
		}

		/// <summary>
		/// Retrieve the description information.
		/// </summary>
		public string Description
		{
			get { return this.mDescription; }
		}
	}
}

namespace EnterpriseDT.Util
{
	/// <summary>
	/// This class encapsulates the status of a given
	/// single-character option
	/// </summary>
	public class ShortOpt
	{		
		
		/// <summary>
		/// The single letter of the option
		/// </summary>
		public char Letter
		{
			get
			{
				return letter;
			}
		}
		
		
		/// <summary>
		/// Creates an option for the given letter.
		/// </summary>
		public ShortOpt(char letter, bool maybeArgument, bool requiresArgument)
		{
			this.letter = letter;
			this.maybeArgument = maybeArgument;
			this.requiresArgument = requiresArgument;
		}
		
		
		/// <summary>
		/// True if this letter could start an option argument.
		/// </summary>
		public bool MaybeArgument
		{
			get
			{
				return maybeArgument;
			}
		}
		

		/// <summary>
		/// True if an argument to the option is mandatory
		/// </summary>
		public bool RequiresArgument
		{
			get
			{
				return requiresArgument;
			}
		}
		
		
		/// <summary>
		/// True if this letter was encountered on the command line
		/// and was not recognized as a true option.
		/// </summary>
		public bool Unknown
		{
			get
			{
				return unknown;
			}
			set
			{
				unknown = value;
			}
		}
				

		//-------------------------------------------------------
		// Implementation
		//-------------------------------------------------------
		
		/// <summary>
		/// option letter
		/// </summary>
		private char letter;

		/// <summary>
		/// true if option could start an argument
		/// </summary>
		private bool maybeArgument;

		/// <summary>
		/// true if the argument to the option is mandatory
		/// </summary>
		private bool requiresArgument;
						
		/// <summary>
		/// true if this letter was encountered on the command line
		/// and was not recognized as a true option.
		/// </summary>
		private bool unknown;
	}
}

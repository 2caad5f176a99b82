using System;
using System.Runtime.CompilerServices;

namespace Versioning
{
	/// <summary>
	/// A version number made of major, middle and minor parts that 
	/// provides value based comparison.
	/// </summary>
	class SemanticVersion : IComparable<SemanticVersion>
	{
		private int major;
		private int middle;
		private int minor;
	
		/// <summary>
		/// Constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public SemanticVersion(int major, int middle, int minor)
		{
			this.major = major;
			this.middle = middle;
			this.minor = minor;
		}
	
		/// <summary>
		/// Gets major version number;
		/// </summary>
		public int Major 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)] get { return this.major; }
		}
	
		/// <summary>
		/// Gets middle version number;
		/// </summary>
		public int Middle 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)] get { return this.middle; }
		}
	
		/// <summary>
		/// Gets minor version number;
		/// </summary>
		public int Minor 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)] get { return this.minor; }
		}
	
		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// Strings are compared using ordinal comparison.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public override bool Equals(object obj) 
		{
	
			if ((obj is SemanticVersion) && this.ToString() == obj.ToString())	
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	
		/// <summary>
		/// Serves as a hash function for a particular type, suitable for use in hashing algorithms and data 
		/// structures like a hash table. 
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public override int GetHashCode() 
		{
			return this.ToString().GetHashCode();
		}
	
		/// <summary>
		/// Provides string representation for the type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public override string ToString() 
		{
			return String.Concat(major, ".", middle, ".", minor);
		}

		[MethodImpl(MethodImplOptions.NoInlining)] public int CompareTo (SemanticVersion otherVersionNumber)
		{
			if (Major != otherVersionNumber.Major)
			{
				if (Major > otherVersionNumber.Major)
				{
					return 1;
				} else {
					return -1;
				}
			} else { // 1st elements are equal
				if (Middle != otherVersionNumber.Middle)
				{
					if (Middle > otherVersionNumber.Middle) 
					{
						return 1;
					} else {
						return -1;
					}
				} else { //1st and 2nd elements are equal
					if (Minor == otherVersionNumber.Minor)
					{
						return 0;
					} else if (Minor > otherVersionNumber.Minor) {
						return 1;
					} else {
						return -1;
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] public static bool operator == (SemanticVersion versionNumber1, SemanticVersion versionNumber2)
		{
			if ((object)versionNumber1 == null || (object)versionNumber2 == null)
				return (object)versionNumber1 == (object)versionNumber2;
			int difference = versionNumber1.CompareTo( versionNumber2 );
			if ( difference == 0)
				return true;
			else
				return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)] public static bool operator != (SemanticVersion versionNumber1, SemanticVersion versionNumber2)
		{
			if ((object)versionNumber1 == null || (object)versionNumber2 == null)
				return (object)versionNumber1 != (object)versionNumber2;
			int difference = versionNumber1.CompareTo( versionNumber2 );
			if ( difference != 0)
				return true;
			else
				return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)] public static bool operator < (SemanticVersion versionNumber1, SemanticVersion versionNumber2)
		{
			if ( versionNumber1.CompareTo( versionNumber2 ) < 0)
				return true;
			else
				return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)] public static bool operator <= (SemanticVersion versionNumber1, SemanticVersion versionNumber2)
		{
			if ( versionNumber1.CompareTo( versionNumber2 ) <= 0)
				return true;
			else
				return false;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)] public static bool operator > (SemanticVersion versionNumber1, SemanticVersion versionNumber2)
		{
			if ( versionNumber1.CompareTo( versionNumber2 ) > 0)
				return true;
			else
				return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)] public static bool operator >= (SemanticVersion versionNumber1, SemanticVersion versionNumber2)
		{
			if ( versionNumber1.CompareTo( versionNumber2 ) >= 0)
				return true;
			else
				return false;
		}
		
	}
}

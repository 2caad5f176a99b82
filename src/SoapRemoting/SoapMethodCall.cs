/*
 * Describes a SOAP method call and its reply. SoapCallMessage either starts empty and is filled
 * through its setters, or is built from a MethodInfo and an argument array. In the second case the
 * constructor checks the arguments against the method's signature before recording parameter
 * names, types and values together with the XML namespace. SoapMethodResponse pairs a return type
 * with a return value.
 */
using System;
using System.Text;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Formatters;

namespace SoapRemoting
{
	internal class SoapCallMessage : ISoapMessage
	{
		private Header[] _headers;

		private string _methodName;

		private string[] _paramNames;

		private Type[] _paramTypes;

		private object[] _paramValues;

		private string _xmlNameSpace;

		public SoapCallMessage() { }
		
		public SoapCallMessage(string nameSpace, MethodInfo methodInfo, object[] paramValues)
		{
			_methodName = methodInfo.Name;
			ParameterInfo[] paramInfo = methodInfo.GetParameters();
			// The argument count must match exactly, so optional and params parameters still need
			// an entry.
			if(paramInfo.Length != paramValues.Length)
				throw new ArgumentException(string.Format("The method {0}.{1} takes {2} arguments - {3} supplied.", methodInfo.DeclaringType.FullName, 
					methodInfo.Name, paramInfo.Length, paramValues.Length));

			_paramNames = new string[paramInfo.Length];
			_paramTypes = new Type[paramInfo.Length];

			for(int i=0; i<paramInfo.Length; i++)
			{
				// Null is accepted for reference-type parameters but throws for value types,
				// including Nullable<T>.
				if(paramValues[i] == null && paramInfo[i].ParameterType.IsValueType)
					throw new ArgumentNullException(paramInfo[i].Name);

				// IsInstanceOfType accepts subclasses and interface implementations, so a string
				// passes for an object parameter.
				if(paramValues[i] != null && !paramInfo[i].ParameterType.IsInstanceOfType(paramValues[i]))
					throw new ArgumentException("Invalid type for argument " + paramInfo[i].Name);
				
				_paramNames[i] = paramInfo[i].Name;
				_paramTypes[i] = paramInfo[i].ParameterType;
			}

			// The caller's array is stored as is, not copied.
			_paramValues = paramValues;
			_xmlNameSpace = nameSpace;
		}

		public Header[] Headers
		{
			get { return _headers; }
			set { _headers = value; }
		}

		public string MethodName
		{
			get { return _methodName; }
			set { _methodName = value; }
		}

		public string[] ParamNames
		{
			get { return _paramNames; }
			set { _paramNames = value; }
		}

		public Type[] ParamTypes
		{
			get { return _paramTypes; }
			set { _paramTypes = value; }
		}

		public object[] ParamValues
		{
			get { return _paramValues; }
			set { _paramValues = value; }
		}

		public string XmlNameSpace
		{
			get { return _xmlNameSpace; }
			set { _xmlNameSpace = value; }
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(_methodName + "(");
			// The loop stops at the shorter of the names and values arrays, and a missing type
			// entry prints "any". Pairs are written with no separator, e.g. Foo(Int32 a=1String
			// b=x).
			for(int i=0; i<_paramNames.Length && i < _paramValues.Length; i++)
				sb.AppendFormat("{0} {1}={2}",
				(_paramTypes != null && i < _paramTypes.Length) ? _paramTypes[i].Name : "any",
				_paramNames[i], 
				_paramValues[i] != null ? _paramValues[i] : "null");

			sb.Append(")");
			return sb.ToString();
		}
	}
}

namespace EnterpriseDT.Net.FtpServer.Core
{
	[Serializable]
	internal class SoapMethodResponse
	{
		private Type returnType;

		private object returnValue;

		public SoapMethodResponse(Type returnType, object returnValue)
		{
			this.returnType = returnType;
			this.returnValue = returnValue;
		}

		public Type ReturnType
		{
			get { return returnType; }
		}

		public object ReturnValue
		{
			get { return returnValue; }
		}
	}
}

/*
 * Reads a native structure into a managed object, one field at a time. Each public instance field
 * carries a WinApiFieldAttribute that names its Windows API type. NativeStructReader.ReadStruct
 * creates the object and asks each field's attribute to read its value at a running offset from
 * the pointer. It then advances that offset by the attribute's marshal size. The attribute
 * therefore decides both how many bytes are read and which managed type is stored.
 */
namespace WinApiMarshalling {
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using EnterpriseDT.Mentalis.Security;
[AttributeUsage(AttributeTargets.Field)]
internal class WinApiFieldAttribute : System.Attribute { 
private WinAPIDataType dataType; 
public WinApiFieldAttribute(WinAPIDataType type) { 
dataType=type; 
} 

public WinAPIDataType GetDataType() { 
return dataType; 
} 

/// <summary>
/// In a 64-bit process every field takes an 8-byte slot; in a 32-bit process it takes its own size.
/// For example, a DWORD followed by an LPVOID sits at offsets 0 and 8 in 64-bit, but at 0 and 4 in
/// 32-bit.
/// </summary>
public int GetMarshalSize() { 
if ((System.IntPtr.Size==4)) { 
return GetTypeSize(); 
}  
return 8; 
} 

/// <summary>
/// Pointer types follow the process width, so LPVOID is 4 bytes in 32-bit and 8 bytes in 64-bit.
/// Any other WinAPIDataType throws.
/// </summary>
public int GetTypeSize() { 
if ((dataType==WinAPIDataType.DWORD)) { 
return 4; 
}  
if ((dataType==WinAPIDataType.FILETIME)) { 
return 8; 
}  
if ((dataType==WinAPIDataType.LPBYTE)) { 
return System.IntPtr.Size; 
}  
if ((dataType==WinAPIDataType.LPSTR)) { 
return System.IntPtr.Size; 
}  
if ((dataType==WinAPIDataType.LPVOID)) { 
return System.IntPtr.Size; 
}  
throw new System.ApplicationException(("Unknown WinAPIDataType: " + dataType)); 
} 

public object ConvertFromInt(int value) { 
if ((dataType==WinAPIDataType.DWORD)) { 
return value; 
}  
if ((dataType==WinAPIDataType.FILETIME)) { 
throw new System.ApplicationException("Cannot convert an int to a FILETIME"); 
}  
if ((dataType==WinAPIDataType.LPBYTE)) { 
return new System.IntPtr(value); 
}  
if ((dataType==WinAPIDataType.LPSTR)) { 
return new System.IntPtr(value); 
}  
if ((dataType==WinAPIDataType.LPVOID)) { 
return new System.IntPtr(value); 
}  
throw new System.ApplicationException(("Unknown WinAPIDataType: " + dataType)); 
} 

public object ConvertFromLong(long value) { 
if ((dataType==WinAPIDataType.DWORD)) { 
return ((int)(value)); 
}  
if ((dataType==WinAPIDataType.FILETIME)) { 
return value; 
}  
if ((dataType==WinAPIDataType.LPBYTE)) { 
return new System.IntPtr(value); 
}  
if ((dataType==WinAPIDataType.LPSTR)) { 
return new System.IntPtr(value); 
}  
if ((dataType==WinAPIDataType.LPVOID)) { 
return new System.IntPtr(value); 
}  
throw new System.ApplicationException(("Unknown WinAPIDataType: " + dataType)); 
} 

/// <summary>
/// Four-byte types are read with ReadInt32 and eight-byte types with ReadInt64, then converted:
/// DWORD becomes int, FILETIME becomes long, and pointer types become IntPtr.
/// </summary>
public object ReadValue(System.IntPtr pointer,int offset) { 
if ((GetTypeSize()==4)) { 
return ConvertFromInt(System.Runtime.InteropServices.Marshal.ReadInt32(pointer, offset)); 
}  
if ((GetTypeSize()==8)) { 
return ConvertFromLong(System.Runtime.InteropServices.Marshal.ReadInt64(pointer, offset)); 
}  
throw new System.ApplicationException(("Unhandled WinAPIDataType size: " + GetTypeSize())); 
} 
} 
} // end of namespace WinApiMarshalling

namespace NativeStructs {
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using WinApiMarshalling;
internal class NativeStructReader { 
public static object ReadStruct(System.IntPtr pointer,System.Type type) { 
// The type needs a constructor with no parameters, or it must be a value type.
object result = System.Activator.CreateInstance(type); 
int offset = 0; 
// Offsets follow the order that GetFields returns. Only public instance fields count, and every
// one of them must carry the attribute.
FieldInfo[] fields = type.GetFields((System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)); 
foreach (FieldInfo field in fields) { 
WinApiFieldAttribute attribute = GetFieldAttribute(field, type); 
field.SetValue(result, attribute.ReadValue(pointer, offset)); 
offset=(offset + attribute.GetMarshalSize()); 
} 
return result; 
} 

/// <summary>
/// Uses the first matching attribute. A field without one stops the whole read with an exception
/// that names the type.
/// </summary>
private static WinApiFieldAttribute GetFieldAttribute(FieldInfo field,System.Type type) { 
object[] attributes = field.GetCustomAttributes(typeof(WinApiMarshalling.WinApiFieldAttribute), false); 
if (((attributes==null) || (attributes.Length==0))) { 
throw new System.ApplicationException(("Missing WinAPIDataType attribute for type: " + type.FullName)); 
}  
return ((WinApiMarshalling.WinApiFieldAttribute)(attributes[0])); 
} 
} // end of class NativeStructReader
} // end of namespace NativeStructs

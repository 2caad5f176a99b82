/*
 * Builds a machine identifier string from the three SID sub-authorities that follow the first one,
 * reading them as signed integers, and can rewrite that string in unsigned form. GetMachineSid
 * chooses which SID to use, FormatSid extracts the three numbers, and NormalizeSid converts them;
 * any exception in GetMachineSid yields null.
 */
namespace MachineIdentity {
    using System;
    using System.Windows.Forms;
    using System.IO;
    using System.Security.Principal;
    using System.Text;
    using System.Runtime.CompilerServices;

    class MachineSid {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMachineSid() {
            try {
                var identity = WindowsIdentity.GetCurrent();
                var machineName = Environment.MachineName;

                // A name that starts with the machine name and a backslash belongs to a local
                // account, whose SID carries the machine's sub-authorities. Otherwise the first
                // local User entry listed by the WinNT provider is used, and the method returns
                // null if none is found.
                if(identity.Name.ToUpper().StartsWith(machineName.ToUpper() + "\\")) {
                    var userSid = identity.User;
                    var sidBytes = new byte[userSid.BinaryLength];
                    userSid.GetBinaryForm(sidBytes, 0);

                    return FormatSid(sidBytes);
                }
                else {
                    var machineEntry = new System.DirectoryServices.DirectoryEntry();
                    machineEntry.Path = string.Format("WinNT://{0}", Environment.MachineName);
                    string result = null;

                    foreach(System.DirectoryServices.DirectoryEntry child in machineEntry.Children) {
                        if(child.SchemaClassName == "User") {
                            var childSid = (byte[]) child.Properties["objectSid"][0];
                            return FormatSid(childSid);
                        }
                    }

                    return result;
                }
            }
            catch(Exception) {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatSid(byte[] sidBytes) {
            // A binary SID has 8 header bytes followed by 4-byte sub-authorities, so offsets 12,
            // 16 and 20 hold the second, third and fourth. For S-1-5-21-A-B-C-1001 this returns
            // "A-B-C", and a value above int.MaxValue prints as negative, for example "1-2--5".
            int first = BitConverter.ToInt32(sidBytes, 12);
            int second = BitConverter.ToInt32(sidBytes, 16);
            int third = BitConverter.ToInt32(sidBytes, 20);

            return first + "-" + second + "-" + third;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string NormalizeSid(string sid)
        {
      // A negative part appears as a dash after the separator, so "--" becomes '*', which ends the
      // current number and starts the next one with '-'. Tracing "1-2--5" gives the parts 1, 2 and
      // -5. The last is cast unchecked to 4294967291, so the result is "1-2-4294967291". Null or
      // empty input throws.
      sid=sid.Replace("--","*");
      var buff=new StringBuilder();
      var sb=new StringBuilder();
      int count=1;
      sb.Append(sid[0]);

      for (int i = 1; i < sid.Length; i++) {
        if (sid[i]=='-' || sid[i]=='*') {
          int n=Convert.ToInt32(sb.ToString());
          uint pId = unchecked((uint)n);
          buff.Append(pId);
          if (count<3) {
            buff.Append("-");
          }
          count++;
          sb=new StringBuilder();

      if(sid[i]=='*') {
            sb.Append('-');
          }
        }
        else {
          sb.Append(sid[i]);
        }
      }

      int n1=Convert.ToInt32(sb.ToString());
      uint pId1 = unchecked((uint)n1);
      buff.Append(pId1);
      return buff.ToString();
        }
    }
}

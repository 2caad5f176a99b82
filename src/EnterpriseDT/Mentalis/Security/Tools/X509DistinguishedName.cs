/*
 * Turns a distinguished-name string into seven separate fields, or lets callers fill those fields
 * through the properties. The string constructor first calls split to cut the text at unescaped
 * commas or semicolons. It then cuts each part at '=' and stores the value under the field its key
 * names. Parts without '=' are logged and skipped, and unknown keys are dropped silently. If a key
 * appears twice, the later value overwrites the earlier one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;
using EnterpriseDT.Util.Debug;
namespace EnterpriseDT.Mentalis.Security.Tools {
    public class X509DistinguishedName {
        /// <summary>
        /// Used only for the warning about parts that have no '='.
        /// </summary>
        private Logger m_log = Logger.GetLogger("X509DistinguishedName");
        private String m_commonName;
        private String m_organization;
        private String m_organizationalUnit;
        private String m_street;
        private String m_locality;
        private String m_state;
        private String m_country;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public X509DistinguishedName() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public X509DistinguishedName(string nameString) {
            // A null nameString throws here, because foreach runs over the string inside split.
            foreach (string component in split(nameString, ",;", '\\')) {
                // Split cuts at every '=', and only res[1] is kept, so "CN=a=b" stores "a". An
                // escaped '=' is already unescaped by split and gets cut the same way.
                string[] res = component.Split('=');
                if (res.Length < 2) {
                    m_log.Warn("Ignoring non-conforming DN component: {0}", null, component);
                    continue;
                }
                // Only the key is trimmed, and it is matched case-sensitively, so "CN= x" stores "
                // x", while "cn=x" is ignored.
                string key = res[0].Trim();
                string value = res[1];
                // Only a value of exactly two double quotes becomes empty; quotes anywhere else
                // stay in the value.
                if (value == "\"\"") value = "";
                switch (key) {
                    case "CN":
                        this.m_commonName = value;
                        break;
                    case "O":
                        this.m_organization = value;
                        break;
                    case "OU":
                        this.m_organizationalUnit = value;
                        break;
                    case "STREET":
                        this.m_street = value;
                        break;
                    case "L":
                        this.m_locality = value;
                        break;
                    case "S":
                        this.m_state = value;
                        break;
                    case "C":
                        this.m_country = value;
                        break;
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string[] split(string s, string seps, char escapeChar) {
            List<string> res = new List<string>();
            bool bEscaped = false;
            StringBuilder bld = new StringBuilder();
            foreach (char c in s) {
                if (c == escapeChar) {
                    if (bEscaped) {
                        bld.Append(escapeChar);
                        bEscaped = false;
                    } else {
                        bEscaped = true;
                    }
                } else if (!bEscaped && seps.Contains(c.ToString())) {
                    // Empty parts are never added, so "a,,b" yields only "a" and "b".
                    if (bld.Length > 0) {
                        res.Add(bld.ToString());
                        bld = new StringBuilder();
                    }
                } else {
                    bld.Append(c);
                    // The escape applies to exactly one character, so the flag is cleared after
                    // that character is appended.
                    bEscaped = false;
                }
            }
            // The last part has no separator after it, so it is added here.
            if (bld.Length > 0) {
                res.Add(bld.ToString());
            }
            return res.ToArray();
        }
        /// <summary>
        /// Each property reads or writes its field directly with no checks, and a field stays null
        /// when its key was not in the string.
        /// </summary>
        public String CommonName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.m_commonName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.m_commonName = value; }
        }
        public String Organization {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.m_organization; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.m_organization = value; }
        }
        public String OrganizationalUnit {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.m_organizationalUnit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.m_organizationalUnit = value; }
        }
        public String Street {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.m_street; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.m_street = value; }
        }
        public String Locality {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.m_locality; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.m_locality = value; }
        }
        public String State {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.m_state; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.m_state = value; }
        }
        public String Country {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.m_country; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.m_country = value; }
        }
    }
}

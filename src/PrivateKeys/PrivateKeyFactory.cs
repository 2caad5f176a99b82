using System;
using System.IO;

using EnterpriseDT.Net.Ssh.Tallelio.PKI;
using EnterpriseDT.Util.Debug;
using EnterpriseDT.Net.Ftp.Ssh;
using KeyPairProviders;

namespace PrivateKeys {
    /// <summary>
    /// Creates key pairs from private key data.
    /// </summary>
    internal class PrivateKeyFactory   {
        
        private static Logger log = Logger.GetLogger("PrivateKeyFactory");

        /// <summary>
        /// Construct the private key from the byte array
        /// </summary>
        /// <param name="privateKeyData">Byte Key Data</param>
        /// <param name="password">key password if any</param>
        /// <returns>The key pair</returns>
        internal KeyPair ParseKeyPair(byte[] privateKeyData, string password) {
            IKeyPairProvider privateKeyFormatter = 
                DeterminePrivateKeyFormat(privateKeyData);
            
            return privateKeyFormatter.GetKeyPair(privateKeyData, 
                password);
        }   // ParseKeyPair
        
        /// <summary>
        /// Construct the private key from the file
        /// </summary>
        /// <param name="filename">Filename of the private key</param>
        /// <param name="password">key password if any</param>
        /// <returns>The key pair</returns>
        internal KeyPair LoadKeyPair(String filename, string password) {            
            MemoryStream ms = new MemoryStream();
            FileStream stream = null;
            try {
                byte[] dataBuffer = new byte[1024];
                
                stream = new FileStream(filename, FileMode.Open, FileAccess.Read);
                int bytesRead;

                while ((bytesRead = stream.Read(dataBuffer, 0, dataBuffer.Length)) != 0) {
                    ms.Write(dataBuffer, 0, bytesRead);
                }

                return  ParseKeyPair(ms.ToArray(), password);
            }
            finally {
                if (stream != null) {
                    stream.Close();
                }
                ms.Close();
            }
        }   // LoadKeyPair
        
        /// <summary>
        /// Determines which byte array format the private key takes and 
        /// returns the appropriate object to handle it.
        /// </summary>
        /// <param name="privateKeyData">Private Key data.</param>
        /// <returns>Provider which reads the key pair</returns>
        private IKeyPairProvider DeterminePrivateKeyFormat(byte[] privateKeyData) {
            
            if (OpenSSHPrivateKeyFormat.IsFormatted(privateKeyData)) {
                return new OpenSSHPrivateKeyFormat();
            }
            else if (SshComKeyFormat.IsFormatted(privateKeyData)) {
                return new SshComKeyFormat();
            }
            else if (PuttyKeyFormat.IsFormatted(privateKeyData)) {
                return new PuttyKeyFormat();
            }

            string errorMsg =
                "Failed to recognize key format.  Supported formats are " + 
                "OpenSSH, SSH.com and PuTTY.";
            log.Error(errorMsg);                
            throw new SFTPException(errorMsg);
        }   // DeterminePrivateKeyFormat
    
    }
}

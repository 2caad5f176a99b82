/*
 * Decides whether the configuration is a trial by reading the activation key stored on a server
 * row. The dataset's IsTrial asks a server row for a reader built from its ActivationKey column
 * and the machine ID. That reader tries two fixed key strings in turn.
 */
namespace EnterpriseDT.Net.FtpServer.Config {
    
    
    public partial class ConfigDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Returns true if this is a trial configuration.
        /// </summary>
        public bool IsTrial {
            // NoInlining keeps this getter a separate method call. The answer comes from the
            // reader's own IsTrial.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (MachineServerRow.GetActivationKey(MachineID)).IsTrial(); }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ServerRow {
            
            /// <summary>
            ///Reads this server's activation-key for the given machine, or returns null
            ///if the server has no activation-key.
            ///</summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Licensing.Activation.ActivationKeyReader GetActivationKey(string machineID) {
                // This check comes first because the ActivationKey getter throws
                // StrongTypingException when the column is DBNull.
                if (this.IsActivationKeyNull()) {
                    return null;
                }
                global::Licensing.Activation.ActivationKeyReader a = new global::Licensing.Activation.ActivationKeyReader(
                    "0011010001040097BEC4C3BF19A537AFFFA37FCB881A3AA6DF99F12A6068F87199463CBE7414BDA33E49266C485F613510AE63CF735295D9B2513AD29D3419FEF76D0BA7F97E97152218DA5A4050B780894F1BED760FE5327CC27A8A0EB55089D94FD8A9E3BA248FEBCB39218BBD5FCFD07425E4EF1B5DC169F1AFBDD831769C8E86D45F99B6E7",
                    this.ActivationKey,
                    machineID);
                // The second key string is tried only when the first fails to decrypt. The reader
                // is returned whether or not the second succeeds, so callers can still check
                // IsDecrypted.
                if (!a.IsDecrypted()) {
                    a = new global::Licensing.Activation.ActivationKeyReader(
                        "0011010001040081FC3EFE8095FB65477D474EBF3B51C44D681E179104861ABD99A98947B8D1059681239E88E7BACB9A2F27F0CF1B179F18214674CCF734860303EA0904FA14CB6D0652EF1031BF25A8F2BBD59C0653E4CB7BD745B0AAFA5AC734CBAAC919263D9F5027C0206D184F6AEF5574A593DC0F0820C28B7F55FFEE76C3F47498311F17",
                        this.ActivationKey,
                        machineID);
                }
                return a;
            }
        }
    }
}

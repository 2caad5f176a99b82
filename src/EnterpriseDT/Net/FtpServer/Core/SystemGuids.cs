/*
 * Holds a fixed set of Guid identifiers, named for built-in folder kinds, users, groups, sites,
 * plug-ins and web apps, and exposes each one through a read-only static property. The static
 * constructor parses every literal once into a static readonly field. Each property getter only
 * returns its matching field, so callers see the same value for the life of the process. There is
 * no other state and no call order to follow, because the runtime runs the static constructor
 * before the first property is read. Guid is a struct, so each read hands the caller its own copy.
 */
namespace EnterpriseDT.Net.FtpServer.Core {
    using System;
    using System.Runtime.CompilerServices;

    public class SystemGuids 
    {
        /// <summary>
        /// Each field is assigned exactly once, in the static constructor below. Being readonly,
        /// none of them can be reassigned anywhere else, so the values cannot change at run time.
        /// </summary>
        private static readonly Guid virtualFolder;
        private static readonly Guid windowsFolder;
        private static readonly Guid windowsSpecialFolder;
        private static readonly Guid windowsSpecialFolderType;
        private static readonly Guid networkMacroFolder;
        private static readonly Guid adminFolder;
        private static readonly Guid adminFolderType;
        private static readonly Guid adminAPI;
        private static readonly Guid adminUser;
        private static readonly Guid adminsGroup;
        private static readonly Guid adminSite;
        private static readonly Guid defaultSite;
        private static readonly Guid usersGroup;
        private static readonly Guid emailPlugIn;
        private static readonly Guid auditPlugIn;
        private static readonly Guid processPlugIn;
        private static readonly Guid databaseUser;
        private static readonly Guid databaseUserHomeNode;
        private static readonly Guid defaultWindowsUser;
        private static readonly Guid extensionUser;
        private static readonly Guid extensionFolder;
        private static readonly Guid anonymousUser;
        private static readonly Guid webUser;
        private static readonly Guid dbAuthPlugIn;
        private static readonly Guid awuAuthPlugIn;
        private static readonly Guid fileManagerWebApp;
        private static readonly Guid fileManagerFolder;
        private static readonly Guid shareFolder;
        private static readonly Guid loginWebApp;
        private static readonly Guid scriptCommandPlugIn;
        private static readonly Guid loginFolder;
        private static readonly Guid ipFilterInbuilt;
        private static readonly Guid scriptUserConfig;

        /// <summary>
        /// Every property is get-only and returns its field unchanged. NoInlining keeps each getter
        /// as a real call instead of letting the JIT fold it into the caller, and this does not
        /// affect the value returned.
        /// </summary>
        public static Guid VirtualFolder { [MethodImpl(MethodImplOptions.NoInlining)]get { return virtualFolder; }}
        public static Guid WindowsFolder { [MethodImpl(MethodImplOptions.NoInlining)]get { return windowsFolder; }}

        public static Guid WindowsSpecialFolder { [MethodImpl(MethodImplOptions.NoInlining)]get { return windowsSpecialFolder; }}

        public static Guid WindowsSpecialFolderType { [MethodImpl(MethodImplOptions.NoInlining)]get { return windowsSpecialFolderType; }}

        public static Guid NetworkMacroFolder { [MethodImpl(MethodImplOptions.NoInlining)]get { return networkMacroFolder; }}

        public static Guid AdminFolder { [MethodImpl(MethodImplOptions.NoInlining)]get { return adminFolder; }}

        public static Guid AdminFolderType { [MethodImpl(MethodImplOptions.NoInlining)]get { return adminFolderType; }}

        public static Guid AdminAPI { [MethodImpl(MethodImplOptions.NoInlining)]get { return adminAPI; }}

        public static Guid AdminUser { [MethodImpl(MethodImplOptions.NoInlining)]get { return adminUser; }}

        public static Guid AdminsGroup { [MethodImpl(MethodImplOptions.NoInlining)]get { return adminsGroup; }}

        public static Guid AdminSite { [MethodImpl(MethodImplOptions.NoInlining)]get { return adminSite; }}

        public static Guid DefaultSite { [MethodImpl(MethodImplOptions.NoInlining)]get { return defaultSite; }}

        public static Guid UsersGroup { [MethodImpl(MethodImplOptions.NoInlining)]get { return usersGroup; }}

        public static Guid EmailPlugIn { [MethodImpl(MethodImplOptions.NoInlining)]get { return emailPlugIn; }}

        public static Guid AuditPlugIn { [MethodImpl(MethodImplOptions.NoInlining)]get { return auditPlugIn; }}

        public static Guid ProcessPlugIn { [MethodImpl(MethodImplOptions.NoInlining)]get { return processPlugIn; }}

        public static Guid DatabaseUser { [MethodImpl(MethodImplOptions.NoInlining)]get { return databaseUser; }}

        public static Guid DatabaseUserHomeNode { [MethodImpl(MethodImplOptions.NoInlining)]get { return databaseUserHomeNode; }}

        public static Guid ExtensionUser { [MethodImpl(MethodImplOptions.NoInlining)]get { return extensionUser; }}

        public static Guid ExtensionFolder { [MethodImpl(MethodImplOptions.NoInlining)]get { return extensionFolder; }}

        public static Guid DefaultWindowsUser { [MethodImpl(MethodImplOptions.NoInlining)]get { return defaultWindowsUser; }}

        public static Guid AnonymousUser { [MethodImpl(MethodImplOptions.NoInlining)]get { return anonymousUser; }}

        public static Guid WebUser { [MethodImpl(MethodImplOptions.NoInlining)]get { return webUser; }}

        public static Guid DBAuthPlugIn { [MethodImpl(MethodImplOptions.NoInlining)]get { return dbAuthPlugIn; }}

        public static Guid AWUAuthPlugIn { [MethodImpl(MethodImplOptions.NoInlining)]get { return awuAuthPlugIn; }}

        public static Guid FileManagerWebApp { [MethodImpl(MethodImplOptions.NoInlining)]get { return fileManagerWebApp; }}

        public static Guid FileManagerFolder { [MethodImpl(MethodImplOptions.NoInlining)]get { return fileManagerFolder; }}

        public static Guid ShareFolder { [MethodImpl(MethodImplOptions.NoInlining)]get { return shareFolder; }}

        public static Guid LoginWebApp { [MethodImpl(MethodImplOptions.NoInlining)]get { return loginWebApp; }}

        public static Guid ScriptCommandPlugIn { [MethodImpl(MethodImplOptions.NoInlining)]get { return scriptCommandPlugIn; }}

        public static Guid LoginFolder { [MethodImpl(MethodImplOptions.NoInlining)]get { return loginFolder; }}

        public static Guid IPFilterInbuilt { [MethodImpl(MethodImplOptions.NoInlining)]get { return ipFilterInbuilt; }}

        public static Guid ScriptUserConfig { [MethodImpl(MethodImplOptions.NoInlining)]get { return scriptUserConfig; }}

        /// <summary>
        /// Because the class declares an explicit static constructor, the runtime runs it exactly
        /// once, just before the first access to any property. If a literal were not a valid Guid
        /// string, the Guid constructor would throw FormatException. That surfaces as
        /// TypeInitializationException on the first access and on every later one, which leaves
        /// every identifier in this class unreadable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SystemGuids() {
            // Each literal uses the 8-4-4-4-12 hex form that the Guid(string) constructor accepts.
            // Editing a literal changes the value that any comparison against the matching
            // property sees.
            virtualFolder = new Guid("7eb54ea4-4e76-4eb6-a702-f9b5b58fbd06");
            windowsFolder = new Guid("c3435efd-3b78-44b1-b270-79667906afa9");
            windowsSpecialFolder = new Guid("2cc75a62-6879-4e69-9c60-b6a86a8dce82");
            windowsSpecialFolderType = new Guid("912916cd-465b-4e7e-9231-9fa8e12d87a2");
            networkMacroFolder = new Guid("7da9861c-271e-4cf5-b35d-aff10f6042e5");
            adminFolder = new Guid("b94bcd08-c752-492c-914b-d4412457c672");
            adminFolderType = new Guid("ce993058-f2c0-4f28-a67a-6a794b271635");
            adminAPI = new Guid("da35b800-b581-4632-954d-7b316d6334c6");
            // adminUser and adminFolder above differ only in their final hex digit, so they are
            // still distinct values, because Guid equality compares all 16 bytes.
            adminUser = new Guid("b94bcd08-c752-492c-914b-d4412457c671");
            adminsGroup = new Guid("9cc42509-e164-450d-a025-c5499bba13d6");
            adminSite = new Guid("d7183a00-f941-4b89-a3dc-bd3d1a79c2ca");
            defaultSite = new Guid("c7a09c8d-4a7c-4b17-90fd-9897562ee979");
            usersGroup = new Guid("8a9b1ba4-5d1b-41f6-893a-f99a319be033");
            // These three plug-in values share every digit except the last one, which runs 5, 6,
            // 7; each is a separate identifier.
            emailPlugIn = new Guid("88428040-73b3-4497-9b6d-69af2f1cc3c5");
            auditPlugIn = new Guid("88428040-73b3-4497-9b6d-69af2f1cc3c6");
            processPlugIn = new Guid("88428040-73b3-4497-9b6d-69af2f1cc3c7");
            databaseUser = new Guid("f5fa8582-db3b-11df-98eb-8a43e0d72085");
            databaseUserHomeNode = new Guid("0ac7feb8-db41-11df-a3b0-2349e0d72085");
            defaultWindowsUser = new Guid("0da56ec9-0792-498c-b980-9067020ef71d");
            extensionUser = new Guid("1a2f1b84-9acd-4b3f-bdce-49b89286e449");
            extensionFolder = new Guid("093393eb-9eab-4881-8ed2-af584d34e282");
            anonymousUser = new Guid("5346447a-87e0-4c62-b1e9-090338c06e72");
            webUser = new Guid("d6a81629-256a-480c-af13-fca34e50e376");
            dbAuthPlugIn = new Guid("08948e7a-a89a-474c-8094-985b0c0b9bb9");
            awuAuthPlugIn = new Guid("c9292509-5598-46b1-b895-f9c8f083271a");
            fileManagerWebApp = new Guid("db8dcf57-8b76-4403-961f-646680055868");
            fileManagerFolder = new Guid("ee1c3afd-837e-4d10-ac27-71810841222d");
            shareFolder = new Guid("3e56f5ce-110f-4598-8433-54235952a22b");
            loginWebApp = new Guid("e5c1936d-4368-4b79-a136-d5ae71c00b17");
            scriptCommandPlugIn = new Guid("47cced9b-a481-4a18-af5e-f210987896af");
            loginFolder = new Guid("ddd24c24-b988-4ac3-a887-73218d8d9346");
            ipFilterInbuilt = new Guid("08e35e36-d7fe-435d-b93a-26dd8bbea6f7");
            // This literal is written in upper case. Guid parsing ignores the case of hex letters,
            // so the stored value equals the lower-case spelling, and ToString() on it gives lower
            // case.
            scriptUserConfig = new Guid("777F9AD7-94C2-4E89-8EA1-F2ABE8DC5A62");
        }
    }
}

/*
 * Finds plug-in types from configuration rows, either in the host's own assemblies or in DLLs
 * under a shared extensions directory, then instantiates and initializes them. GetPlugInType is
 * the core step: CreatePlugIn and CreateAuthenticator call it, create the instance with Activator,
 * unwrap TargetInvocationException and call Initialize. Load attempts write a PlugInDescriptor
 * with their outcome into a static dictionary keyed by plug-in ID, which every instance shares and
 * locks before writing. The constructor hooks AppDomain assembly resolution so dependencies of
 * extensions can be found, and Dispose unhooks it. NotifyPlugInUpdates passes changed rows to
 * handlers registered per ID through AddUpdateHandler.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Util.License;
using EnterpriseDT.Util.Debug;
using PlugInHosting;

namespace PlugInManagement
{
    class PlugInManager : IDisposable
    {
        /// <summary>
        /// The directory in which we're loading assemblies
        /// </summary>
        internal static string ExtensionsPath;

        /// <summary>
        /// Static, so all PlugInManager instances in the AppDomain write into one map. Writers lock
        /// on the dictionary itself, and the latest attempt for an ID replaces any earlier record.
        /// </summary>
        static Dictionary<Guid, PlugInDescriptor> plugInRecords;

        Logger logger;
        ConfigDataSet oConfig;
        /// <summary>
        /// Goes into the descriptors built by GetPlugInType; CreatePlugIn and CreateAuthenticator
        /// use the provider their caller passes instead.
        /// </summary>
        IObjectProvider objectProvider;
        /// <summary>
        /// Given to PlugIn-derived instances only after CreatePlugIn has initialized them
        /// successfully.
        /// </summary>
        ILogTag rootLogTag;

        /// <summary>
        /// Maps assembly paths to assemblies
        /// </summary>
        Dictionary<string, Assembly> assemblies;

        /// <summary>
        /// PlugInUpdateEventHandler lists for each plug-in
        /// </summary>
        Dictionary<Guid, List<PlugInUpdateEventHandler>> plugInUpdateEventHandlers;

        /// <summary>
        /// Runs once, before the first instance or static member is used, so ExtensionsPath is set
        /// before any path is resolved. The result has the form &lt;common application
        /// data&gt;\&lt;fixed vendor and product folders&gt;\Extensions.
        /// </summary>
        static PlugInManager()
        {
            plugInRecords = new Dictionary<Guid,PlugInDescriptor>();
            // Where are we loading the assemblies from? This
            // is pretty ugly, but we can't use "Path.ExecutingAssembly.Location"
            // because it returns the temporary location of the shadow
            // copy of the assembly.
            string programFiles = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string ourPath = Path.Combine(programFiles, "Example Vendor\\Complete FTP");
            PlugInManager.ExtensionsPath = Path.Combine(ourPath, "Extensions");
        }

        internal PlugInManager(IObjectProvider objectProvider, ConfigDataSet oConfig, ILogTag rootLogTag)
        {
            logger = Logger.GetLogger("PlugInManager");

            assemblies = new Dictionary<string,Assembly>();
            plugInUpdateEventHandlers = new Dictionary<Guid,List<PlugInUpdateEventHandler>>();

            this.oConfig = oConfig;
            this.objectProvider = objectProvider;
            this.rootLogTag = rootLogTag;

            // AssemblyResolve is process-wide. Subscribing lets dependencies of assemblies loaded
            // with LoadFile be found in ExtensionsPath, and the event keeps this instance
            // reachable until Dispose runs.
            AppDomain.CurrentDomain.AssemblyResolve += 
                new ResolveEventHandler(CurrentDomain_AssemblyResolve);
        }
        #region IDisposable Members

        public void Dispose()
        {
            // A new delegate still removes the earlier subscription because delegates compare
            // equal by target and method.
            AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(CurrentDomain_AssemblyResolve);
        }

        #endregion

        /// <summary>
        /// Returns the live shared dictionary, not a copy, so callers should lock on the returned
        /// object as this class does.
        /// </summary>
        internal static Dictionary<Guid, PlugInDescriptor> GetLoadRecords()
        {
            return plugInRecords;
        }

        /// <summary>
        /// The runtime calls this only when normal probing fails. Returning null lets that load
        /// fail as it would have. Any exception is logged and also turned into null, so it does not
        /// propagate into the runtime's load.
        /// </summary>
        Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            try
            {
                logger.Debug("Resolving {0}", args.Name);

                // if it's looking for a specific assembly, go try and find it.
                if(args.Name.Contains(","))
                {
                    string smaller = args.Name.Substring(0,args.Name.IndexOf(","));
                    string lastChance = smaller + ".dll";
                    string filePath = Path.Combine(ExtensionsPath, lastChance);
                    if(File.Exists(filePath))
                    {
                        logger.Debug("CurrentDomain_AssemblyResolve - returning {0}", filePath);
                        return Assembly.LoadFile(filePath);
                    }
                }

                //debug deployment only - return our assembly if asked. Necessary because assembly being loaded as a different name due to shadowcopying. 
                if(args.Name.Contains("CompleteFTPManager"))
                {
                    logger.Debug("CurrentDomain_AssemblyResolve - returning PlugInManager.Assembly");
                    return typeof(PlugInManager).Assembly;
                }

                logger.Debug("CurrentDomain_AssemblyResolve returning null");

                // no luck :(
                return null;
            }
            catch(Exception e)
            {
                logger.Error("CurrentDomain_AssemblyResolve", e);
                return null;
            }
        }

        /// <summary>
        /// Load the specified class
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Type GetPlugInType(string name, bool editor)
        {
            // FindPlugInRow throws for an unknown name or too low an edition, so those cases stop
            // here without writing a load record.
            ConfigDataSet.PlugInRow plugIn = FindPlugInRow(name);

            // MinimumEdition is stored as a number and compared through the Edition enum, so
            // ordering follows the enum's numeric values.
            if (!plugIn.IsMinimumEditionNull() 
                && oConfig.ConfigEdition < (Edition)plugIn.MinimumEdition)
            {
                throw new ConfigException("The plug-in, {0}, requires {1} edition or greater.",
                    name, (Edition)plugIn.MinimumEdition);
            }

            string className;
            // Editor mode loads a separate class. A null, empty or whitespace EditorClassName
            // throws instead of falling back to ClassName.
            if (!editor)
            {
                className = plugIn.ClassName;
            }
            else
            {
                if (plugIn.IsEditorClassNameNull() || plugIn.EditorClassName.Trim() == "")
                {
                    throw new ConfigException("No plug-in editor class has been defined.");
                }
                className = plugIn.EditorClassName;
            }

            Type type;
            string assemblyPath = null;

            // Without an assembly path, Type.GetType searches the calling assembly and the core
            // library unless className is assembly-qualified. It returns null rather than
            // throwing, and that null is reported in the validation below.
            if (plugIn.IsAssemblyPathNull() || plugIn.AssemblyPath.Trim() == "")
            {
                // Is the class in the current assembly?
                type = Type.GetType(className);
            }
            else
            {
                // Custom assembly - check edition
                if (oConfig.ConfigEdition < EnterpriseDT.Util.License.Edition.Enterprise)
                {
                    throw new ConfigException("Custom plug-ins are only available in Enterprise edition");
                }

                assemblyPath = plugIn.AssemblyPath;
                Assembly assembly;

                // Loaded assemblies are kept in this instance's cache, and a cached one is reused
                // without checking the file again.
                if (assemblies.ContainsKey(plugIn.AssemblyPath))
                {
                    assembly = assemblies[plugIn.AssemblyPath];
                }
                else
                {
                    // resolve any relative paths
                    assemblyPath = ResolveAssemblyPath(assemblyPath);

                    // Does the file exist ?
                    if (!File.Exists(assemblyPath))
                    {
                        Exception ex = new FileNotFoundException("Could not find the assembly", assemblyPath);
                        // The failure is recorded with a null type before throwing, so readers of
                        // the load records can see why the plug-in did not load.
                        lock (PlugInManager.GetLoadRecords())
                            PlugInManager.GetLoadRecords()[plugIn.PlugInID] = new PlugInDescriptor(objectProvider, plugIn, null, DateTime.Now, ex);
                        throw ex;
                    }

                    try
                    {
                        // Try to load it!
                        assembly = Assembly.LoadFile(assemblyPath);
                    }
                    catch (BadImageFormatException ex)
                    {
                        // This message reaches only the load record and the log. The bare throw
                        // below rethrows the original BadImageFormatException to the caller.
                        Exception ex2 = new ServerErrorException("Error while loading plug-in. Recompile extension to target .NET 2.0 or see FAQs (http://vendor.example/faq/)");
                        lock (PlugInManager.GetLoadRecords())
                            PlugInManager.GetLoadRecords()[plugIn.PlugInID] = new PlugInDescriptor(objectProvider, plugIn, null, DateTime.Now, ex2);
                        logger.Error(ex2.Message);
                        logger.Error(ex);
                        throw;
                    }
                    assemblies[assemblyPath] = assembly;
                }

                // Looks in the extension assembly first, then falls back to Type.GetType, so an
                // assembly-qualified className or a host type still resolves.
                type = assembly.GetType(className);
                if (type == null)
                {
                    type = Type.GetType(className);
                }

                // This success record is written even if validation below fails; the catch then
                // replaces it with one that holds the exception.
                lock (PlugInManager.GetLoadRecords())
                	PlugInManager.GetLoadRecords()[plugIn.PlugInID] = new PlugInDescriptor(objectProvider, plugIn, type, DateTime.Now, null);
            }

            try
            {
                if (type == null)
                {
                    throw new ConfigException("Plug-in {0}: Could not find class {1}", plugIn.Name, className);
                }

                // The check looks up the interface by typeof(IPlugIn).Name, that is by name, not
                // by type identity.
                if (type.GetInterface(typeof(IPlugIn).Name) == null)
                {
                    throw new ConfigException("Plug-in {0}: Class {1} does not implement {2}", 
                        plugIn.Name, className, typeof(IPlugIn).FullName);
                }

                lock (PlugInManager.GetLoadRecords())
                	PlugInManager.GetLoadRecords()[plugIn.PlugInID] = new PlugInDescriptor(objectProvider, plugIn, type, DateTime.Now, null);
            }
            catch (Exception ex)
            {
                // The record keeps whatever type was found, possibly null, together with the
                // exception, and the original exception is rethrown unchanged.
                lock (PlugInManager.GetLoadRecords())
                	PlugInManager.GetLoadRecords()[plugIn.PlugInID] = new PlugInDescriptor(objectProvider, plugIn, type, DateTime.Now, ex);
                throw;
            }

            return type;
        }

        /// <summary>
        /// Resolves a relative path against the extensions directory.
        /// </summary>
        /// <param name="path">The file path</param>
        /// <returns>The real path</returns>
        internal static string ResolveAssemblyPath(string path)
        {
            // Example: "Custom\MyExt.dll" becomes ExtensionsPath\Custom\MyExt.dll, while a rooted
            // "C:\Ext\MyExt.dll" is returned as given.
            if (!Path.IsPathRooted(path))
            {
                path = Path.Combine(PlugInManager.ExtensionsPath, path);
            }

            return path;
        }

        public IPlugIn CreatePlugInById(IObjectProvider objectProvider, Guid plugInIdentifier, bool editor)
        {
            // Looks up by primary key, then goes through CreatePlugIn by name, so the same edition
            // checks and load records apply. An unknown ID throws ServerErrorException here.
            ConfigDataSet.PlugInRow plugIn = oConfig.PlugIn.FindByPlugInID(plugInIdentifier);
            if (plugIn == null)
            {
                throw new ServerErrorException("No plug-in found with ID = {0}", plugInIdentifier);
            }

            return CreatePlugIn(objectProvider, plugIn.Name, editor);
        }

        /// <summary>
        /// Create a plug-in from the given ObjectProvider, root log tag and
        /// plug-in name.
        /// </summary>
        public IPlugIn CreatePlugIn(IObjectProvider objectProvider, string name, bool editor)
        {
            // GetPlugInType has already checked the edition, picked the class and checked the
            // interface; the steps below only construct and initialize.
            Type pluginType = GetPlugInType(name, editor);

            // Check the edition
            ConfigDataSet.PlugInRow plugIn = FindPlugInRow(name);
            if (!plugIn.IsMinimumEditionNull()
                && oConfig.ConfigEdition < (Edition)plugIn.MinimumEdition)
            {
                throw new ConfigException("The plug-in, {0}, requires {1} edition or greater.",
                    name, (Edition)plugIn.MinimumEdition);
            }

            // Create & initialize
            IPlugIn newPlugin;
            try
            {
                // Any failure here, such as a missing public parameterless constructor or a failed
                // cast to IPlugIn, goes to the catch. That catch leaves the load record from
                // GetPlugInType unchanged.
                newPlugin = (IPlugIn)Activator.CreateInstance(pluginType);
                logger.Debug("Created plug-in {0} with class {1}", plugIn.Name, editor ? plugIn.EditorClassName : plugIn.ClassName);
            }
            catch (Exception e1)
            {
                // Constructor exceptions arrive wrapped in TargetInvocationException, possibly
                // nested. Example:
                // TargetInvocationException(TargetInvocationException(IOException)) unwraps to the
                // IOException, whose type and message go into the error text.
                while (e1 is TargetInvocationException && e1.InnerException != null)
                {
                    e1 = e1.InnerException;
                }

                throw new ServerErrorException(e1, "Plug-in {0}: Error while instantiating class {1}\n{2}: {3}",
                    plugIn.Name, plugIn.ClassName, e1.GetType().FullName, e1.Message);
            }

            try
            {
                // The descriptor uses this call's objectProvider. It becomes the load record only
                // once Initialize returns without throwing.
                PlugInDescriptor record = new PlugInDescriptor(objectProvider, plugIn, pluginType, DateTime.Now, null);
                // PlugIn-derived instances receive their configuration ID before Initialize runs.
                if (newPlugin is PlugIn)
                {
                    ((PlugIn)newPlugin).PlugInIdentifier = plugIn.PlugInID;
                }

                // initialize with the load record
                newPlugin.Initialize(record);

                lock (PlugInManager.GetLoadRecords())
                	PlugInManager.GetLoadRecords()[plugIn.PlugInID] = record;
            }
            catch (Exception e2)
            {
                while (e2 is TargetInvocationException && e2.InnerException != null)
                {
                    e2 = e2.InnerException;
                }

                // The failure replaces the success record from GetPlugInType. It keeps the type
                // and adds the unwrapped exception.
                lock (PlugInManager.GetLoadRecords())
                	PlugInManager.GetLoadRecords()[plugIn.PlugInID] = 
                        new PlugInDescriptor(objectProvider, plugIn, pluginType, DateTime.Now, e2);

                throw new ServerErrorException(e2, "Plug-in {0}: Error while initializing plug-in {1}\n{2}: {3}",
                    plugIn.Name, plugIn.ClassName, e2.GetType().FullName, e2.Message);
            }

            // Delay the creation of the plugin root tag until now.
            if (newPlugin is PlugIn)
            {
                ((PlugIn)newPlugin).SetLogTag(rootLogTag);
            }

            return newPlugin;
        }

        /// <summary>
        /// Create an authenticator from the given ObjectProvider, site and
        /// plug-in name.
        /// 
        /// Returns null if not in editor mode and the current site is not
        /// using this authenticator plug-in
        /// </summary>
        public IPlugIn CreateAuthenticator(IObjectProvider objectProvider, Guid siteIdentifier, string name, bool editor)
        {
            // GetPlugInType runs before the enabled check, so even a disabled authenticator has
            // its type loaded, checked and recorded.
            Type pluginType = GetPlugInType(name, editor);

            // Check the edition
            ConfigDataSet.PlugInRow plugIn = FindPlugInRow(name);
            if (!plugIn.IsMinimumEditionNull()
                && oConfig.ConfigEdition < (Edition)plugIn.MinimumEdition)
            {
                throw new ConfigException("The plug-in, {0}, requires {1} edition or greater.",
                    name, (Edition)plugIn.MinimumEdition);
            }

            // Authenticator settings are stored per plug-in and site. In editor mode a missing or
            // disabled row still lets the plug-in be built.
            ConfigDataSet.AuthenticatorRow configuration = oConfig.Authenticator.FindByPlugInIDSiteID(plugIn.PlugInID, siteIdentifier);
            if (!editor)
            {
                if (configuration == null || !configuration.Enabled) return null;
            }

            // This descriptor becomes the load record as soon as construction succeeds, before
            // either Initialize call.
            PlugInDescriptor rec = new PlugInDescriptor(objectProvider, plugIn, pluginType, DateTime.Now, null);

            // Create & initialize
            IAuthenticatorPlugIn newPlugin;
            try
            {
                // A type that does not implement IAuthenticatorPlugIn makes this cast throw, and
                // the catch reports it as an instantiation error.
                newPlugin = (IAuthenticatorPlugIn)Activator.CreateInstance(pluginType);
                logger.Debug("Created plug-in {0} with class {1}", plugIn.Name, plugIn.ClassName);

                lock (PlugInManager.GetLoadRecords())
                	PlugInManager.GetLoadRecords()[plugIn.PlugInID] = rec;
            }
            catch (Exception e1)
            {
                while (e1 is TargetInvocationException && e1.InnerException != null)
                {
                    e1 = e1.InnerException;
                }

                lock (PlugInManager.GetLoadRecords())
                	PlugInManager.GetLoadRecords()[plugIn.PlugInID] = 
                        new PlugInDescriptor(objectProvider, plugIn, pluginType, DateTime.Now, e1);

                throw new ServerErrorException(e1, "Plug-in {0}: Error while instantiating class {1}\n{2}: {3}",
                    plugIn.Name, plugIn.ClassName, e1.GetType().FullName, e1.Message);
            }

            if(newPlugin == null)
            {
                throw new ConfigException("Plug-in, {0}, has a class, {1}, that doesn't implement IAuthenticatorPlugIn", name, pluginType.FullName);
            }

            // Initialization has two steps: first with the descriptor, then with the edition and
            // the site's authenticator row if that row exists. In editor mode with no row, only
            // the first step runs.
            try
            {
                if (newPlugin is PlugIn)
                {
                    ((PlugIn)newPlugin).PlugInIdentifier = plugIn.PlugInID;
                }

                // initialize
                newPlugin.Initialize(rec);

                // only initialize if we have a configuration
                if(configuration != null && newPlugin != null)
                {
                    newPlugin.Initialize(
                        new AuthInitInfo(
                            oConfig.ConfigEdition, configuration));
                }
            }
            catch (Exception e2)
            {
                while (e2 is TargetInvocationException && e2.InnerException != null)
                {
                    e2 = e2.InnerException;
                }

                // A failure from either Initialize call replaces the record with one holding the
                // unwrapped exception.
                lock (PlugInManager.GetLoadRecords())
                	PlugInManager.GetLoadRecords()[plugIn.PlugInID] = 
                        new PlugInDescriptor(objectProvider, plugIn, pluginType, DateTime.Now, e2);

                throw new ServerErrorException(e2, "Plug-in {0}: Error while initializing plug-in {1}\n{2}: {3}",
                    plugIn.Name, plugIn.ClassName, e2.GetType().FullName, e2.Message);
            }

            // Unlike CreatePlugIn, this method sets no root log tag on the returned instance.
            return newPlugin;
        }

        /// <summary>
        /// Return the installed plug-in names
        /// </summary>
        /// <returns>List of plug-in names</returns>
        public List<string> GetPlugInNames()
        {
            // Rows above the configured edition are left out silently, whereas HasPlugIn and
            // FindPlugInRow throw for them.
            List<string> names = new List<string>();

            foreach (ConfigDataSet.PlugInRow row in oConfig.PlugIn)
            {
                if (row.IsMinimumEditionNull() || oConfig.ConfigEdition >= (Edition)row.MinimumEdition)
                {
                    names.Add(row.Name);
                }
            }

            return names;
        }

        /// <summary>
        /// Get all of the plugins with the given type. Sorted so that integrated
        /// windows authentication works well :|
        /// </summary>
        /// <param name="plugInTypeID"></param>
        /// <returns></returns>
        public string[] GetPlugInNamesByType(int plugInTypeID)
        {
            List<string> names = new List<string>();
            // The row whose ID is SystemGuids.AWUAuthPlugIn is held back and appended last.
            // Example: matching rows A, that plug-in, then B give [A, B, that plug-in's name].
            string awuName = null;

            foreach (ConfigDataSet.PlugInRow plugIn in oConfig.PlugIn)
            {
                // check they're in the right edition
                if (plugIn.IsMinimumEditionNull() || oConfig.ConfigEdition >= (Edition)plugIn.MinimumEdition)
                {
                    // Compares against the type ID of the parent type row that the dataset links
                    // to this plug-in row.
                    if (plugIn.PlugInTypeRow.PlugInTypeID == plugInTypeID)
                    {
                        if (plugIn.PlugInID == SystemGuids.AWUAuthPlugIn)
                        {
                            awuName = plugIn.Name;
                        }
                        else
                        {
                            names.Add(plugIn.Name);
                        }
                    }
                }
            }

            if (awuName != null)
            {
                names.Add(awuName);
            }

            return names.ToArray();
        }

        /// <summary>
        /// Return true has plug-in of the given name been installed.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool HasPlugIn(string name)
        {
            // The name match is exact and case-sensitive, and the first matching row decides. A
            // match that needs a higher edition throws instead of returning false.
            foreach (ConfigDataSet.PlugInRow row in oConfig.PlugIn)
            {
                if (name == row.Name)
                {
                    if (!row.IsMinimumEditionNull()
                        && oConfig.ConfigEdition < (Edition)row.MinimumEdition)
                    {
                        throw new ConfigException("The plug-in, {0}, requires {1} edition or greater.",
                            name, (Edition)row.MinimumEdition);
                    }
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Given the plug-in ID, return the plug-in info row.
        /// </summary>
        public ConfigDataSet.PlugInRow GetPlugInRow(Guid identifier)
        {
            // The ID lookup is used only to get the name. The row returned comes from
            // FindPlugInRow, so the edition check applies.
            ConfigDataSet.PlugInRow row = oConfig.PlugIn.FindByPlugInID(identifier);

            if (row == null)
            {
                throw new ServerErrorException("No plug-in found with ID = {0}", identifier);
            }

            return FindPlugInRow(row.Name);
        }
        
        /// <summary>
        /// Given the plug-in name, return the plug-in info row.
        /// </summary>
        public ConfigDataSet.PlugInRow FindPlugInRow(string name)
        {
            // Rows are scanned in table order, and the first exact, case-sensitive name match is
            // returned.
            foreach (ConfigDataSet.PlugInRow row in oConfig.PlugIn)
            {
                if (name == row.Name)
                {
                    if (!row.IsMinimumEditionNull()
                        && oConfig.ConfigEdition < (Edition)row.MinimumEdition)
                    {
                        throw new ConfigException("The plug-in, {0}, requires {1} edition or greater.",
                            name, (Edition)row.MinimumEdition);
                    }
                    return row;
                }
            }

            // Unknown names throw rather than returning null, so callers need no null check.
            throw new ServerErrorException("No such plug-in: {0}", name);
        }

        public void AddUpdateHandler(Guid plugInIdentifier, PlugInUpdateEventHandler handler)
        {
            List<PlugInUpdateEventHandler> handlers;

            // A handler list is created the first time an ID gets a handler.
            if (!plugInUpdateEventHandlers.TryGetValue(plugInIdentifier, out handlers))
            {
                handlers = plugInUpdateEventHandlers[plugInIdentifier] = new List<PlugInUpdateEventHandler>();
            }

            // Registering the same delegate twice is ignored, so each handler runs once per
            // update.
            if (!handlers.Contains(handler))
            {
                handlers.Add(handler);
            }
        }

        public void RemoveUpdateHandler(Guid plugInIdentifier, PlugInUpdateEventHandler handler)
        {
            List<PlugInUpdateEventHandler> handlers;

            // An unknown ID, or a handler that is not registered, leaves everything unchanged.
            if (plugInUpdateEventHandlers.TryGetValue(plugInIdentifier, out handlers))
            {
                handlers.Remove(handler);
                // Empty lists are removed, so the map holds only IDs that still have handlers.
                if (handlers.Count == 0)
                {
                    plugInUpdateEventHandlers.Remove(plugInIdentifier);
                }
            }
        }

        /// <summary>
        /// Handlers run synchronously, in registration order, each with its own
        /// PlugInUpdateEventArgs. Rows with no handlers are skipped, and an exception from a
        /// handler stops delivery to the remaining handlers and rows.
        /// </summary>
        public void NotifyPlugInUpdates(IEnumerable<ConfigDataSet.PlugInRow> rows)
        {
            List<PlugInUpdateEventHandler> handlers;
            foreach (ConfigDataSet.PlugInRow row in rows)
            {
                if (plugInUpdateEventHandlers.TryGetValue(row.PlugInID, out handlers))
                {
                    // A handler must not remove its own registration, or add one for the same ID,
                    // during this call. Changing the list while it is enumerated throws
                    // InvalidOperationException.
                    foreach (PlugInUpdateEventHandler handler in handlers)
                    {
                        handler(this, new PlugInUpdateEventArgs(row));
                    }
                }
            }
        }
    }
}

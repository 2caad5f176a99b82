/*
 * Describes one configured plug-in by pairing its configuration row with the loaded Type, an
 * object provider, a load time and any load error. Identifier, name, system flag and configuration
 * values are read from the row on every access, so edits to the row show through. The assembly
 * path is fixed when the object is built. Load time and load error are the only values that can be
 * replaced afterwards.
 */
namespace App.PlugIns
{
    using EnterpriseDT.Net.FtpServer.Config;
    using EnterpriseDT.Net.FtpServer.Core;
    using System;
    using System.Runtime.CompilerServices;

    internal class PlugInInfo : IPlugInInfo
    {
        private IObjectProvider objectProvider;
        private EnterpriseDT.Net.FtpServer.Config.ConfigDataSet.PlugInRow plugInRow;
        private Type plugInType;
        private string assemblyPath;
        private DateTime loadedTime;
        private Exception loadError;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PlugInInfo(IObjectProvider provider, ConfigDataSet.PlugInRow row, Type type, DateTime loaded, Exception error)
        {
            this.objectProvider = provider;
            this.plugInRow = row;
            this.plugInType = type;
            // The row's own path takes precedence. Only when it is DBNull is the path taken from
            // the type's assembly, and if type is also null, AssemblyPath stays null.
            if (!row.IsAssemblyPathNull())
            {
                this.assemblyPath = row.AssemblyPath;
            }
            else if (type != null)
            {
                this.assemblyPath = type.Assembly.Location;
            }
            this.loadedTime = loaded;
            this.loadError = error;
        }

        public IObjectProvider ObjectProvider
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.objectProvider;
            }
        }

        public Guid PlugInIdentifier
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read straight from the row with no DBNull check, unlike the configuration
                // properties.
                return this.plugInRow.PlugInID;
            }
        }

        public string PlugInName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.plugInRow.Name;
            }
        }

        public bool IsSystemPlugIn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.plugInRow.System;
            }
        }

        public Type PlugInType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.plugInType;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public DateTime GetLoadedTime()
        {
            return this.loadedTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public void SetLoadedTime(DateTime value)
        {
            // Replaces the time given to the constructor; nothing else here changes it.
            this.loadedTime = value;
        }

        public string AssemblyPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.assemblyPath;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public Exception GetLoadError()
        {
            return this.loadError;
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public void SetLoadError(Exception value)
        {
            // Replaces the error given to the constructor; passing null clears it.
            this.loadError = value;
        }

        public string PlugInConfiguration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                ConfigDataSet.PlugInRow row = this.plugInRow;
                // Typed DataSet column accessors throw on DBNull, so this check must come before
                // the read; an unset configuration is reported as null.
                if (row.IsConfigurationNull())
                {
                    return null;
                }
                return row.Configuration;
            }
        }

        public string PlugInConfigurationPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                ConfigDataSet.PlugInRow row = this.plugInRow;
                // Same DBNull guard as PlugInConfiguration: an unset path returns null instead of
                // throwing.
                if (row.IsConfigurationPathNull())
                {
                    return null;
                }
                return row.ConfigurationPath;
            }
        }
    }
}

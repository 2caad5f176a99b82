/*
 * Holds the server configuration as an in-memory typed dataset filled from a SQL Server Compact
 * database file, and writes edits back through a table-adapter manager. The constructor fills the
 * dataset, picks this machine's server row, applies runtime variables and may stamp
 * machine-specific fields. Callers then edit GetDataSet() and persist with SaveConfig or
 * SaveWithOptions. OverwriteWith replaces everything by wiping the database, re-adding each source
 * row as new and saving; on failure it copies a backup file over the database and reloads. Saves
 * and file copies lock the table-adapter manager, while dataset-wide edits lock the dataset
 * itself.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.Windows.Forms;

using EnterpriseDT.Util.Debug;
using EnterpriseDT.Util;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.Config.ConfigDataSetTableAdapters;


using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Util.License;

namespace ServerConfig{
/// <summary>
/// One instance per open database file; static members read edition and version without building a
/// store.
/// </summary>
internal class ConfigStore
  {
    #region declarations
    /// <summary>
    /// Static, so the static read helpers at the end log through it as well.
    /// </summary>
    static Logger log=Logger.GetLogger("ConfigStore");
	   /// <summary>
	   /// The in-memory configuration; it also serves as the lock for dataset-wide operations such
	   /// as overwrite and machine-field updates.
	   /// </summary>
	   private ConfigDataSet dataSet = null;
	   /// <summary>
	   /// currentMachineID starts as the local machine SID and is replaced when a constructor gets
	   /// a non-null machine ID.
	   /// </summary>
	   private string currentMachineID, dbFilename;
	   private object lockObject = new object();
	   /// <summary>
	   /// Created only after a successful load, so a constructor that throws leaves no backup
	   /// manager behind.
	   /// </summary>
	   private BackupManagement.BackupManager backupManager;
    /// <summary>
    /// Initialized with the store's connection in the constructor; it is also the lock that
    /// serializes saves with file copies.
    /// </summary>
    private TableAdapterManager tableAdapterManager=new TableAdapterManager();
    #endregion
    #region constructors
    /// <summary>
    /// Every public constructor chains here, so the SID default is set before any explicit machine
    /// ID is considered.
    /// </summary>
    private ConfigStore()
	  {
		  currentMachineID=MachineIdentity.MachineSid.GetMachineSid();
	  }
    /// Initializes a new instance of the ConfigStore class. 
    public ConfigStore(
      string filename, 
      string machineID,
      bool useRuntimeVariables):
    this(filename, machineID, useRuntimeVariables, true)
    {   
    }
    /// Initializes a new instance of the ConfigStore class. 
    public ConfigStore(
      string filename, 
      string machineID,
      bool useRuntimeVariables,
      bool updateServerRow):
    this()
    {
      // Kept for later use by backup restore, safe copies and relative CopyConfigTo targets.
      dbFilename=filename;
      // A null machineID keeps the SID; for example, ConfigStore(filename) passes null, so the
      // local SID selects the server row.
      if(machineID!=null)
      {
        currentMachineID=machineID;
      }
      dataSet=new ConfigDataSet();
      dataSet.Initialize();
      // The path goes into the connection string unquoted, unlike the static file readers, which
      // quote it.
      string connectionString="Data Source="+filename;
      // The connection is not opened here; DeleteAllRows opens and closes it explicitly around its
      // transaction.
      IDbConnection connection = CreateConnection(connectionString);
      tableAdapterManager.Initialize(connection);
      try
      {
        // Filling has to happen first, because FindServerRow needs server rows and throws if there
        // are none.
        LoadDataSet(dataSet);
        //http://social.msdn.microsoft.com/Forums/en-US/adodotnetdataset/thread/90f3b87a-077b-4e54-8abb-f464cb38714f
        tableAdapterManager.NodeTableAdapter.Adapter.AcceptChangesDuringUpdate=false;
        // With AcceptChangesDuringUpdate off, rows of the Node, User, SiteUser and Membership
        // tables keep their changed state while UpdateAll writes table after table.
        // SaveWithOptions then accepts all changes once at the end.
        tableAdapterManager.UserTableAdapter.Adapter.AcceptChangesDuringUpdate=false;
        tableAdapterManager.SiteUserTableAdapter.Adapter.AcceptChangesDuringUpdate=false;
        tableAdapterManager.MembershipTableAdapter.Adapter.AcceptChangesDuringUpdate=false;
        
        // The server row chosen for currentMachineID supplies the ServerID whose runtime variables
        // are applied.
        ProcessRuntimeVariables(dataSet, useRuntimeVariables);
        
        // Now set the debug-level based on the configuration
        Server.SetLoggingLevel(GetDataSet().MachineServerRow);

        // Switched on only once loading is done; the overwrite and restore paths below turn it off
        // temporarily and put back the saved value.
        this.dataSet.TimestampingEnabled=true;
        this.backupManager=new BackupManagement.BackupManager(filename);
        // Only the four-argument constructor can pass false; every other constructor passes true.
        if(updateServerRow)
        {
          SaveMachineSpecificFields();
        }
      }
      catch(System.Data.ConstraintException cex)
      {
        // Constraint failures carry the dataset's row-error text, so the offending rows appear in
        // the message.
        throw new ConfigException(cex, cex.Message+":\n"+dataSet.GetErrors());
      }
      catch(Exception ex)
      {
        // Any other failure is wrapped with the connection string, which names the database file
        // that failed to load.
        throw new ConfigException(ex, "Error while loading config from {0}: {1}", this.tableAdapterManager.Connection.ConnectionString, ex.Message);
      }
    }

    /// Initializes a new instance of the ConfigStore class. 
    public ConfigStore(string filename, bool useRuntimeVariables):
    this(filename, null, useRuntimeVariables)
    {
    }

    /// Initializes a new instance of the ConfigStore class. 
    public ConfigStore(string filename):
    this(filename, null, true)
    {
    }   
    #endregion

    /// <summary>
    /// Every connection in this class comes from here, so all of them are SqlCeConnection
    /// instances.
    /// </summary>
    private static IDbConnection CreateConnection(string connectionString) {
      return new SqlCeConnection(connectionString);
    }

    private void ProcessRuntimeVariables(ConfigDataSet dataset, bool useRuntimeVariables)
    {
      // currentMachineID is passed by reference; FindServerRow reads it but does not assign it.
      ConfigDataSet.ServerRow server=FindServerRow(dataset, ref currentMachineID);
      dataset.SetRuntimeVariables(server.ServerID, useRuntimeVariables);
    }

    /// <summary>
    /// Stores the machine-ID, the local IP-addresses and the machine-name
    /// in the server-row of this machine.
    /// </summary>
    private void SaveMachineSpecificFields()
    {
      // Locking the dataset keeps other dataset-wide edits out while the fields are checked and
      // saved.
      lock(dataSet)
      {
        // A clean dataset is required so that the save below writes only these machine fields and
        // nothing a caller left pending.
        if (dataSet.HasChanges())
        {
          throw new ServerErrorException("Config has changes");
        }
        ConfigDataSet.ServerRow server=dataSet.MachineServerRow;
        // Each field is assigned only when it differs, so an unchanged machine leaves the dataset
        // clean, and the save at the end is skipped.
        if (server.IsLatestMachineIDNull() || server.LatestMachineID!=currentMachineID)
        {
          server.LatestMachineID=currentMachineID;
        }
        server.SetIPAddressesToLocal();
        if (server.IsMachineNameNull() || server.MachineName!=System.Environment.MachineName)
        {
          server.MachineName=System.Environment.MachineName;
        }
        if (dataSet.HasChanges())
        {
          // Goes through SaveConfig, so a daily backup is attempted and a new change set is
          // recorded.
          SaveConfig(true);
        }
      }
    }
    
    /// <summary>
    /// used to find matching RuntimeVariable-row, by ServerID:
    /// * if a server-row has LatestMachineID==machineID, use it
    /// * if the machine-name of this machine is in the MachineName-field
    ///   of a server-row, use that
    /// * if any row has MachineName=='localhost', use that
    /// * if none is found, the first row is used
    /// </summary>
    internal ConfigDataSet.ServerRow FindServerRow(ConfigDataSet dataset, ref string machineID)
    {
      // An empty Server table makes construction fail; the constructor wraps this in a
      // ConfigException.
      if (dataset.Server.Count==0)
      {
        throw new MissingServerConfigException("No server-rows in database.");
      }
      // Matches are tried in order of precedence, and within each step the first row that Select
      // returns wins.
      ConfigDataSet.ServerRow[] results=
        ((ConfigDataSet.ServerRow[])dataset.Server.Select("LatestMachineID='"+machineID+"'"));
      if (results.Length>0)
      {
        log.Debug("Found server-row with LatestMachineID='{0}'", machineID);
        return results[0];
      }
      
      string machineName=System.Environment.MachineName;
      // The machine name is passed through ConfigDataSet.Escape before it is placed in the filter
      // expression.
      results=((ConfigDataSet.ServerRow[])dataset.Server.Select("MachineName='"+ConfigDataSet.Escape(machineName)+"'"));
      if (results.Length>0)
      {
        log.Debug("Found server-row with MachineName='{0}'", machineName);
        return results[0];
      }
      
      // A row named literally 'localhost' is the last match tried before falling back.
      results=((ConfigDataSet.ServerRow[])dataset.Server.Select("MachineName='localhost'"));
      if (results.Length>0)
      {
        log.Debug("Found server-row with MachineName='localhost'");
        return results[0];
      }
      
      // pick the first row
      log.Warn("No server-rows with name '{0}' or 'localhost' - using first server found '{1}'", machineName, 
        dataset.Server[0].MachineName);
      // This is reached only when no rule matched, and a warning has already named the row that is
      // used.
      return dataset.Server[0];        
    }

    #region Activation
    /// <summary>
    /// Finds and decrypts the ActivationKey of the specified node of this system.
    /// </summary>
    internal string DecryptActivationKey(
      ConfigDataSet.ServerRow serverRow,
      Logger log
    )
    {
      // A missing key is logged and yields null rather than an exception.
      if (serverRow.IsActivationKeyNull())
      { 
        log.Warn("No activation-key for server {0}", serverRow.Name);
        return null;
      }
      
      // The reader gets an embedded key string, the stored activation key and the current machine
      // ID.
      Licensing.Activation.ActivationKeyReader a=new Licensing.Activation.ActivationKeyReader(
        "0011010001040097BEC4C3BF19A537AFFFA37FCB881A3AA6DF99F12A6068F87199463CBE7414BDA33E49266C485F613510AE63CF735295D9B2513AD29D3419FEF76D0BA7F97E97152218DA5A4050B780894F1BED760FE5327CC27A8A0EB55089D94FD8A9E3BA248FEBCB39218BBD5FCFD07425E4EF1B5DC169F1AFBDD831769C8E86D45F99B6E7",
        serverRow.ActivationKey,
        currentMachineID
      );
      if (!a.IsDecrypted())
      {      
        // If the first key string cannot decrypt the activation key, a second embedded string is
        // tried with the same inputs.
        a=new Licensing.Activation.ActivationKeyReader(
          "0011010001040081FC3EFE8095FB65477D474EBF3B51C44D681E179104861ABD99A98947B8D1059681239E88E7BACB9A2F27F0CF1B179F18214674CCF734860303EA0904FA14CB6D0652EF1031BF25A8F2BBD59C0653E4CB7BD745B0AAFA5AC734CBAAC919263D9F5027C0206D184F6AEF5574A593DC0F0820C28B7F55FFEE76C3F47498311F17",
          serverRow.ActivationKey,
          currentMachineID
        );
      }
      if (!a.IsDecrypted())
      {
        log.Warn("Could not decrypt key for server {0}", serverRow.Name);
      }
      // A key that decrypts but does not match this machine returns null without a warning; only a
      // key that fails to decrypt is logged.
      if (a.IsDecrypted() && a.IsMachineMatched())
      {
        return a.GetMachineId();
      }
      else
      {
        return null;
      }
    }
    #endregion

    /// <summary>
    /// Deleted rows hold only their Original version, and reading Current from them throws, so the
    /// version is chosen per row. values must have at least columns.Length slots.
    /// </summary>
    void GetKeyValues(DataRow row, DataColumn[] columns, ref object[] values)
    {
      DataRowVersion version=row.RowState==DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
      for(int i=0; i<columns.Length; i++)
      {
        values[i]=row[columns[i], version];
      }
    }

    /// <summary>
    /// Overwrites config in database with a config-object
    /// </summary>
    /// <remarks>This is used to re-import data in a database 
    /// that has been exported otherwise.</remarks>
    internal void OverwriteWith(ConfigDataSet source)
    {
      // The whole operation runs under the dataset lock; any failure rolls the database file back
      // to the backup made first.
      log.Info("Overwriting config");

      lock(dataSet)
      {
        // make backup
        string backupPath=backupManager.CreateOverwriteBackup();
        // The saved timestamping flag is put back in finally on both success and failure.
        bool timestampingEnabled=dataSet.TimestampingEnabled;
        try
        {
          // Read before the wipe, because DeleteAllRows clears and reloads the dataset.
          bool isDeactivated=dataSet.IsDeactivated;
          // Timestamping is switched off on both datasets so that the copy and merge proceed with
          // it off.
          dataSet.TimestampingEnabled=false;
          source.TimestampingEnabled=false;
          
          // delete data of existing
          DeleteAllRows();
          
          // insert all rows explicitly into tables because adding
          // the dataset will not work properly, since it tries to
          // create the relations
          source.EnforceConstraints=false;
          // SetAdded only works on unchanged rows, so AcceptChanges first makes every row
          // unchanged. Marking each one Added then makes UpdateAll insert all of them into the
          // emptied database.
          source.AcceptChanges();

          foreach(DataTable table in source.Tables)
          {
            foreach(DataRow row in table.Rows)
            {
              row.SetAdded();              
            }   
          }
          // Turning constraints back on validates the source before anything is merged.
          source.EnforceConstraints=true;
          
          // isDeactivated becomes the runtime-variable flag for the merged data.
          OverwriteDataSet(source, isDeactivated);
          dataSet.UpdateSyncChangeSetID();
                    
          // No daily backup and no new change set, since the overwrite backup and the sync
          // change-set ID above already cover this save.
          SaveWithOptions(false, false, false);
        }
        catch(Exception ex)
        {
          // Any failure, including one inside DeleteAllRows or the save, restores the backup file
          // and reloads the dataset before rethrowing.
          log.Error(ex);
          log.Error("Restoring configuration from backup {0}", backupPath);
          // The target is deleted first because File.Copy without the overwrite flag throws when
          // the target exists.
          File.Delete(dbFilename);
          File.Copy(backupPath, dbFilename);
          RestoreDataSet();          
          throw;
        }
        finally
        {
          dataSet.TimestampingEnabled=timestampingEnabled;
        }
      }
    }


    /// <summary>
    /// Replaces the dataset's contents with the source's; callers already hold the dataset lock,
    /// and re-entering it on the same thread is allowed.
    /// </summary>
    private void OverwriteDataSet(ConfigDataSet source, bool useRuntimeVariables)
    {
      lock(dataSet)
      { 
        // failsafe: if anything goes wrong, make sure dataset
        // is left in a consistent state
        bool timestampingEnabled=dataSet.TimestampingEnabled;
        try
        {          
          dataSet.TimestampingEnabled=false;
          log.Debug("Overwriting");
          // copy data
          dataSet.Clear();
          dataSet.Merge(source);
          ProcessRuntimeVariables(dataSet, useRuntimeVariables);
        }
        catch(ConstraintException cex)
        {
          // Constraint violations are logged with the dataset's row errors and then rethrown to
          // OverwriteWith, which restores the backup.
          log.Error("Configuration overwrite error", cex);
          log.Error(dataSet.GetErrors());
          throw;
        }
        finally
        {
          dataSet.TimestampingEnabled=timestampingEnabled;
        }
      }
    }
    
    /// <summary>
    /// Restores data-set as it was when the object was constructed
    /// </summary>
    /// <remarks>
    /// Assumes that all transactions have been rolled back and
    /// that <code>dataSet</code> represents the last database state.
    /// </remarks>
    void RestoreDataSet()
    {
      // The caller's timestamping setting is restored even if reloading throws.
      bool original=dataSet.TimestampingEnabled;
      try
      {        
        bool isDeactivated=dataSet.IsDeactivated;
        dataSet.TimestampingEnabled=false;
        dataSet.Clear();
        // Reloads from the database file, which OverwriteWith has just replaced with the backup
        // copy.
        LoadDataSet(dataSet);
        ProcessRuntimeVariables(dataSet, isDeactivated);
        // AcceptChanges leaves the reloaded rows unchanged, so the next save does not write them
        // back.
        dataSet.AcceptChanges();
      }
      finally
      {
        dataSet.TimestampingEnabled=original;
      }
    }


    #region database backup

    /// <summary>
    /// Returns a copy of this database where sensitive information 
    /// (SSH keys, SSL certificates, password hashes) 
    /// has been cleared. 
    /// </summary>
    internal byte[] GetSafeCopyBytes()
    {
      string temp=null;
      try
      {        
        // The temporary copy sits in the database's own directory under a random name with the
        // .sdf extension.
        temp=Path.Combine(Path.GetDirectoryName(dbFilename), Path.GetRandomFileName()+".sdf");
        // The path is rooted, so CopyConfigTo uses it as is and copies under the table-adapter
        // lock.
        CopyConfigTo(temp);
        string connectionString="Data Source="+temp;
        using(IDbConnection connection = CreateConnection(connectionString))
        {
          connection.Open();
          using(IDbCommand command=connection.CreateCommand())
          {
            // Clears keys and certificates on every Site row of the copy only; the live database
            // is untouched.
            command.CommandText="UPDATE Site SET SSHKeyPairDSA=NULL,SSHKeyPairRSA=NULL,SSLCertificate=NULL";
            command.ExecuteNonQuery();
          }
          using(IDbCommand command=connection.CreateCommand())
          {
            // User is bracketed because USER is a reserved word in SQL.
            command.CommandText="UPDATE [User] SET PasswordHash=NULL,PasswordEncrypted=NULL";
            command.ExecuteNonQuery();
          }
        }
        // The bytes are read before the finally block deletes the temporary file.
        return File.ReadAllBytes(temp);
      }
      catch(Exception ex)
      {
        // Failures are only logged, and the method then returns null.
        log.Error("Failed to safe copy configuration: "+ex.Message);
      }      
      finally
      {
        // The temporary file is removed on both success and failure; a failed delete only produces
        // a warning.
        if (temp!=null && File.Exists(temp))
        {
          try
          {
            File.Delete(temp);
          }
          catch(Exception ex2)
          {
            log.Warn("Failed to delete temporary file {0}: {1}", temp, ex2.Message);
          }
        }
      }
      return null;
    }
    #endregion
    
    #region Database Wipe    
    /// <summary>
    /// Deletes all rows from all tables except RuntimeVariables
    /// </summary>
    public void DeleteAllRows()
    {
      log.Debug("DeleteAllRows()");
      List<DataTable> primaryTables=new List<DataTable>();
      // RuntimeVariable is left out of the delete set.
      foreach(DataTable dt in GetDataSet().Tables)
      {
        if (dt != GetDataSet().RuntimeVariable)
        {
          primaryTables.Add(dt);
        }
      }
      List<DataTable> secondaryTables, parentTables;
      // The deletion order below depends on this split: parent tables first, then foreign keys
      // nulled and rows deleted in the secondary tables.
      ConfigDataSet.OrderTables(primaryTables, out parentTables, out secondaryTables);
      try
      {
        // The connection is opened explicitly so that the raw delete commands and the transaction
        // share it.
        tableAdapterManager.Connection.Open();
        IDbTransaction transaction=tableAdapterManager.Connection.BeginTransaction();
        try
        {
          // delete parent-tables first
          DeleteAllRows(parentTables);
          // update secondary tables
          NullForeignKeys(secondaryTables);
          // delete secondary tables 
          DeleteAllRows(secondaryTables);
          log.Debug("All delete queries executed.  Committing...");
          transaction.Commit();
          // The in-memory rows are cleared only after a successful commit.
          dataSet.Clear();
          log.Debug("All rows deleted from database successfully");
        }
        catch
        {
          // The exception is not rethrown, so a rolled-back wipe is reported by the emptiness
          // check below instead.
          transaction.Rollback();
        }
      }
      finally
      {
        // The connection is closed whether the wipe committed, rolled back or threw.
        tableAdapterManager.Connection.Close();
      }
      // The reload is the check: any row still in the database, for example after a rollback,
      // leaves a table non-empty and raises ConfigException.
      LoadDataSet(dataSet);
      foreach(DataTable dt in dataSet.Tables)
      {
        if (dt.Rows.Count!=0)
        {                    
          throw new ConfigException("Table {0} not empty after database-wipe", dt.TableName);
        }
      }
    }

    private void DeleteAllRows(List<DataTable> tables)
    {
      foreach(DataTable dt in tables)
      {
        log.Debug("Deleting all rows from {0}", dt.TableName);
        using(IDbCommand command=tableAdapterManager.Connection.CreateCommand())
        {
          // Table names are bracketed so that reserved words such as User work as identifiers.
          command.CommandText="DELETE FROM [" + dt.TableName + "]";
          command.ExecuteNonQuery();
        }
      }
    }

    /// Update all foreign-key columns to null in preparation of deletion            
    private void NullForeignKeys(List<DataTable> tables)
    {
      // Only the first child column of each parent relation is nulled, and only when it allows
      // nulls. An error is logged per table, and the loop continues with the next table.
      foreach(DataTable dt in tables)
      {
        try
        {
          foreach (DataRelation rel in dt.ParentRelations)
          {
            DataColumn dc=rel.ChildColumns[0];
            if (dc.AllowDBNull)
            {
              log.Debug("Setting {0}.{1} to null", dt.TableName, dc.ColumnName);
              using(IDbCommand command=tableAdapterManager.Connection.CreateCommand())
              {
                command.CommandText="UPDATE [" + dt.TableName + "] SET [" + dc.ColumnName + "]=NULL";
                command.ExecuteNonQuery();
              }
            }
          }
        }
        catch(Exception ex)
        {
          log.Error(ex);
        }
      }
    }
    #endregion

    void LoadDataSet(ConfigDataSet cds)
    {
      // Constraints are off while the tables are filled one by one, so the fill order cannot break
      // relations. Re-enabling them at the end validates all rows and throws ConstraintException
      // on bad data.
      cds.EnforceConstraints=false;

      tableAdapterManager.VersionTableAdapter.Fill(cds.Version);
      tableAdapterManager.GlobalTableAdapter.Fill(cds.Global);
      tableAdapterManager.ChangeSetTableAdapter.Fill(cds.ChangeSet);
      tableAdapterManager.ServerTableAdapter.Fill(cds.Server);
      tableAdapterManager.SiteTableAdapter.Fill(cds.Site);
      tableAdapterManager.ServerSiteTableAdapter.Fill(cds.ServerSite);
      tableAdapterManager.SyncInfoTableAdapter.Fill(cds.SyncInfo);
      tableAdapterManager.LanguageTableAdapter.Fill(cds.Language);
      tableAdapterManager.MessageTableAdapter.Fill(cds.Message);
      tableAdapterManager.LanguageMessageTableAdapter.Fill(cds.LanguageMessage);
      tableAdapterManager.PlugInTypeTableAdapter.Fill(cds.PlugInType);
      tableAdapterManager.PlugInTableAdapter.Fill(cds.PlugIn);
      tableAdapterManager.UserPlugInPermissionTableAdapter.Fill(cds.UserPlugInPermission);
      tableAdapterManager.GroupPlugInPermissionTableAdapter.Fill(cds.GroupPlugInPermission);
      tableAdapterManager.AuthenticatorTableAdapter.Fill(cds.Authenticator);
      tableAdapterManager.WebAppTableAdapter.Fill(cds.WebApp);
      tableAdapterManager.SiteWebAppTableAdapter.Fill(cds.SiteWebApp);
      tableAdapterManager.NodeTypeTableAdapter.Fill(cds.NodeType);
      tableAdapterManager.NodeTableAdapter.Fill(cds.Node);
      tableAdapterManager.IPFilterTableAdapter.Fill(cds.IPFilter);
      tableAdapterManager.IPFilterRuleTableAdapter.Fill(cds.IPFilterRule);
      tableAdapterManager.UserTableAdapter.Fill(cds.User);
      tableAdapterManager.SiteUserTableAdapter.Fill(cds.SiteUser);
      tableAdapterManager.GroupTableAdapter.Fill(cds.Group);
      tableAdapterManager.MembershipTableAdapter.Fill(cds.Membership);
      tableAdapterManager.MimeTypeTableAdapter.Fill(cds.MimeType);
      tableAdapterManager.HttpHeaderTableAdapter.Fill(cds.HttpHeader);
      tableAdapterManager.TrashHeap1TableAdapter.Fill(cds.TrashHeap1);
      tableAdapterManager.TrashHeap2TableAdapter.Fill(cds.TrashHeap2);
      cds.EnforceConstraints=true;
    }

    #region Configuration-update methods
    /// <summary>
    /// The usual save: a daily backup is attempted, and a new change set is recorded when anything
    /// changed.
    /// </summary>
    public void SaveConfig(bool doBackup)
    {
      SaveWithOptions(doBackup, true, true);
    }
		
    public void SaveWithOptions(bool doBackup, bool updateChangeSet, bool acceptChanges)
    {
      // Locks the table-adapter manager rather than the dataset, which serializes saves with
      // CopyConfigTo and with one another.
      lock(tableAdapterManager)
      {
        if (doBackup)
        {
          try
          {          
            // A backup failure is logged and does not stop the save.
            backupManager.CreateDailyBackup();
          }
          catch(Exception ex)
          {
            log.Error("Error while backing up", ex);
          }
        }
        try
        {
          // A new change set is created only when the dataset actually holds changes.
          if (updateChangeSet && dataSet.HasChanges())
          {            
            dataSet.NewChangeSet();
            dataSet.UpdateChangeSet();
          }
          
          // Change logging is skipped when there are no server rows, for example right after a
          // wipe.
          if (dataSet.Server.Count > 0)
          {            
            ConfigDataSet.ChangeSetRow csr=dataSet.LatestChangeSetRow;
            string changeInfo=string.Format(
              "{0}, {1}, {2}", 
              csr.Sequence, 
              (csr.IsPrimary) ? "primary" : "secondary",
              csr.ChangeSetID
            );
            dataSet.LogChanges(Level.DEBUG, true, changeInfo);
          }
          
          // Because some adapters do not accept changes per table, AcceptChanges below marks
          // everything saved once the whole update is done.
          tableAdapterManager.UpdateAll(dataSet);
          dataSet.AcceptChanges();
          log.Info("Config changes saved");
        }
        catch(DBConcurrencyException cex)
        {
          // On a concurrency conflict the details are logged, all pending changes are rejected and
          // the exception is rethrown.
          LogConcurrencyError(cex);
          dataSet.RejectChanges();
          throw;
        }
        catch(Exception ex)
        {
          log.Error("Config save failed", ex);
          
          // Failures while logging row errors are ignored so that the original exception is the
          // one rethrown.
          try { LogErrors(); } catch { }
          dataSet.RejectChanges();
          throw;
        }
      }
    }

    /// <summary>
    /// Logs the conflicting row's original and proposed values, then the row as the database holds
    /// it. For that it builds a second ConfigStore on the same file, which runs the full
    /// constructor path, and finds the row by primary key.
    /// </summary>
    void LogConcurrencyError(DBConcurrencyException ex)
    {
      log.Error("Database inconsistency: {0}", ex.Message);
      DataRow row=ex.Row;
      log.Error("Row type = {0}", row.GetType().Name);
      log.Error("Original:\n  {0}", ConfigDataSet.GetRowAsText(row, ", ", DataRowVersion.Original));
      if (row.HasVersion(DataRowVersion.Proposed))
      {
        log.Error("Proposed:\n  {0}", ConfigDataSet.GetRowAsText(row, ", ", DataRowVersion.Proposed));
      }
      ConfigStore store=new ConfigStore(dbFilename);
      ConfigDataSet cds=new ConfigDataSet();
      store.LoadDataSet(cds);
      DataTable table=store.GetDataSet().Tables[row.Table.TableName];
      object[] primaryKey=ConfigDataSet.GetPrimaryKey(row);
      DataRow foundRow=table.Rows.Find(primaryKey);
      log.Error("Database:\n  {0}", ConfigDataSet.GetRowAsText(foundRow, ", ", DataRowVersion.Default));
    }

    /// <summary>
    /// Causes a copy of this database to be saved to the specified 
    /// file-name.  The filename can be a relative path, in that case
    /// it is relative to this database-file
    /// </summary>
    /// <param name="filename"></param>
    public void CopyConfigTo(string filename)
    {
      // handle paths
      string targetPath;
      // A rooted path is used as is; a relative one is placed in the database's directory. For
      // example, database C:\cfg\Config.sdf with filename copy.sdf gives C:\cfg\copy.sdf.
      if (Path.IsPathRooted(filename))
      {
        targetPath=filename;
      }
      else
      {
        string dir=Path.GetDirectoryName(dbFilename);
        targetPath=Path.Combine(dir, filename);
      }
      // copying is allowed while using data-source
      lock(tableAdapterManager)
      {
        // File.Copy without overwrite throws if the target already exists.
        File.Copy(dbFilename, targetPath);
      }
    }

    /// <summary>
    /// Logs every row that has a RowError together with its key as Name=value pairs; deleted rows
    /// report their original key values.
    /// </summary>
    void LogErrors()
    {
      foreach(DataTable dt in dataSet.Tables)
      {
        foreach(DataRow dr in dt.Rows)
        {
          if (!string.IsNullOrEmpty(dr.RowError))
          {
            DataColumn[] dc=dt.PrimaryKey;
            object[] keyValues=new object[dc.Length];            

            GetKeyValues(dr, dc, ref keyValues);
            
            List<string> values=new List<string>();
            for(int i=0; i<dc.Length; i++)
            {
              values.Add(dc[i].ColumnName + "=" + keyValues[i]);
            }
            string keyText=CommaSeparatedList.ToString<string>(values.ToArray());
            log.Error(dr.RowError + ": " + keyText);
          }
        }
      }
    }
    #endregion


    /// <summary>
    /// Gets the path of the database
    /// </summary>
    public string GetConfigPath()
    {
      return this.dbFilename;
    }

    /// <summary>
    /// Gets the in-memory dataset.
    /// </summary>
    /// <seealso cref="ConfigDataSet">ConfigDataSet</seealso>
    /// <seealso cref="EnterpriseDT.Net.FtpServer.Config.ConfigDataSet">EnterpriseDT.Net.FtpServer.Config.ConfigDataSet</seealso>
    public ConfigDataSet GetDataSet()
    {
      return dataSet;
    }

    public DateTime GetCreationTime()
    {
      try
      {
        // Uses the connection's data-source file; any failure, such as a different connection
        // type, returns DateTime.MinValue.
        SqlCeConnection connection=(SqlCeConnection)tableAdapterManager.Connection;
        return new FileInfo(connection.DataSource).CreationTime;
      }
      catch
      {
        return DateTime.MinValue;
      }
    }

    /// Returns the time that this config-store was last updated
    public DateTime LastWriteTime
    {
      get
      {
        try{
          // Same lookup as GetCreationTime, returning the file's last write time or
          // DateTime.MinValue on failure.
          SqlCeConnection connection=(SqlCeConnection)tableAdapterManager.Connection;
          return new FileInfo(connection.DataSource).LastWriteTime;
        }
        catch
        {
          return DateTime.MinValue;
        }
      }
    }

    public static Edition ReadEditionFromFile(string databaseFilePath)
    {
      // A missing file is reported explicitly rather than through the connection.
      if (!File.Exists(databaseFilePath))
      {
        throw new FileNotFoundException(databaseFilePath);
      }

      using(IDbConnection connection = CreateConnection("Data Source='"+databaseFilePath+"';"))
      {
        connection.Open();
        return ReadEdition(connection);
      }
    }

    public static Edition ReadEdition(IDbConnection connection)
    {
      try
      {
        using(IDbCommand command=connection.CreateCommand())
        {
          command.CommandText="SELECT Edition FROM Version";
          // Any failure while reading or converting the scalar falls through to the catch, which
          // assumes Standard.
          return (Edition)command.ExecuteScalar();
        }
      }
      catch(Exception ex)
      {
        // The exception is logged at Info level only, since the Standard default is returned.
        log.Info("Could not read edition from database, assuming Standard ({0})", ex);
        return Edition.Standard;
      }
    }

    public static string ReadVersionFromFile(string databaseFilePath, string format)
    {
      if (!File.Exists(databaseFilePath))
      {
        throw new FileNotFoundException(databaseFilePath);
      }
      // Same file check and quoted data source as ReadEditionFromFile, but here read errors reach
      // the caller.
      using(IDbConnection connection = CreateConnection("Data Source='"+databaseFilePath+"';"))
      {
        connection.Open();
        return ReadVersionString(connection, format);
      }
    }

    public static string ReadVersionString(IDbConnection connection, string format)
    {      
      using(IDbCommand command=connection.CreateCommand())
      {
        command.CommandText="SELECT Major, Middle, Minor FROM Version";
        using(IDataReader reader=command.ExecuteReader())
        {
          // Only the first Version row is read; format receives Major, Middle and Minor as {0},
          // {1} and {2}. For example, "{0}.{1}.{2}" with 5, 2 and 1 gives "5.2.1".
          reader.Read();
          return string.Format(format, reader["Major"], reader["Middle"], reader["Minor"]);
        }
      }
    }
  }

}

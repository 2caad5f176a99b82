using System;
using System.Collections;
using System.Collections.Generic;
using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Util;
using EnterpriseDT.Util.Debug;
using System.Threading;
using System.Net;
using System.Data;
using ThreadRunners;

namespace IpFilterResolver
{
	/// <summary>
	/// Resolves host-names.
	/// </summary>
	internal class NameResolver : ThreadRunner
	{
		#region Data
		/// <summary>
		/// Logger.
		/// </summary>
		private Logger log = Logger.GetLogger("IPFilterNameResolver");

		/// <summary> 
		/// Log tag to add to thread.
		/// </summary>
		private ILogTag logTag = new LogTag("IPFilter");


		/// <summary>
		/// The configuration.
		/// </summary>
		private ConfigDataSet _config = null;


		/// <summary>
		/// The rules.
		/// </summary>
		private List<ResolvedEntry> _rules 
			= new List<ResolvedEntry>();


		/// <summary>
		/// Maps addresses to rules.
		/// </summary>
		private Dictionary<IPAddress, ConfigDataSet.IPFilterRuleRow> _ipMap
			= new Dictionary<IPAddress,ConfigDataSet.IPFilterRuleRow>();


		/// <summary>
		/// Wait-handle.
		/// </summary>
		private AutoResetEvent _waitHandle = new AutoResetEvent(true);
		#endregion
		
		#region Constructors
		/// <summary>
		/// Create the <see cref="NameResolver"/>.
		/// </summary>
		/// <param name="config">The filter config.</param>
		public NameResolver(ConfigDataSet config) : base("IPFilterNameResolver")
		{
			_config = config;

			// find the rules that need resolution
			foreach (ConfigDataSet.IPFilterRuleRow row in config.IPFilterRule)
			{
				if (IPFilter.RequiresResolution(row.Mask))
				{
					MaybeAdd(row);
				}
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Get the log tag for the worker thread.
		/// </summary>
		public ILogTag GetLogTag()
		{
			return logTag;
		}


		/// <summary>
		/// Set the log tag for the worker thread.
		/// </summary>
		public void SetLogTag(ILogTag value)
		{
			logTag = value;
		}
		#endregion Properties

		#region Functions
		/// <summary>
		/// Start hooks.
		/// </summary>
		internal void Start()
		{
			_config.IPFilterRule.RowDeleting += new System.Data.DataRowChangeEventHandler(IPFilterRule_RowDeleting);
			_config.IPFilterRule.RowChanged += new System.Data.DataRowChangeEventHandler(IPFilterRule_RowChanged);
			StartThread(new ThreadStart(NameProc));
		}


		/// <summary>
		/// Stop hooks.
		/// </summary>
		internal override void StopThread()
		{
			try
			{
				_config.IPFilterRule.RowDeleting -= new System.Data.DataRowChangeEventHandler(IPFilterRule_RowDeleting);
				_config.IPFilterRule.RowChanged -= new System.Data.DataRowChangeEventHandler(IPFilterRule_RowChanged);
			}
			catch (Exception e)
			{
				log.Error("Error removing event-handler", e);
			}

			base.StopThread();
			_waitHandle.Set();
		}


		/// <summary>
		/// Name resolution thread.
		/// </summary>
		private void NameProc()
		{
			try
			{
				Logger.SetTag(logTag);

				while (IsStarted())
				{
					_waitHandle.WaitOne(60*1000, false);
					if (!IsStarted())
					{
						break;
					}

					try
					{
						Queue<ResolvedEntry> queue = new Queue<ResolvedEntry>();
						lock (_rules)
						{
							foreach (ResolvedEntry data in _rules)
							{
								queue.Enqueue(data);
							}
						}

						while (queue.Count > 0)
						{
							ResolvedEntry data = queue.Dequeue();

							try
							{
								log.Debug("Resolving {0}", data);
								IPHostEntry entry = Dns.GetHostEntry(data.Rule.Mask);
								log.Debug("Resolved {0} - getting addresses", data);

								UpdateIPMap(data, entry.AddressList);
							}
							catch (System.Net.Sockets.SocketException)
							{
								log.Warn("Host not found: {0}", null, data);
							}
							catch (ArgumentException)
							{
								log.Error("Invalid host-name {0} - removing", null, data);
								Remove(data.Rule);
							}
							catch (Exception e)
							{
								log.Error("Error while resolving {0}", e, data);
							}
						} // while(queue.Count)

					}
					catch (Exception e)
					{
						log.Error(e);
					}
				}

				log.Info("IP resolver thread exiting");
			}
			finally
			{
				Logger.ClearTag();
			}
		}


		/// <summary>
		/// Event handler for IPFilterRule row deletions.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="eventArgs"></param>
		private void IPFilterRule_RowDeleting(object sender, DataRowChangeEventArgs eventArgs)
		{
			try
			{
				ConfigDataSet.IPFilterRuleRow row = (ConfigDataSet.IPFilterRuleRow)eventArgs.Row;
				Remove(row);
			}
			catch (Exception e)
			{
				log.Error("IPFilterRule_RowDeleting", e);
			}
		}


		/// <summary>
		/// Event handler for IPFilterRule row changes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="eventArgs"></param>
		private void IPFilterRule_RowChanged(object sender, DataRowChangeEventArgs eventArgs)
		{
			try
			{
				ConfigDataSet.IPFilterRuleRow row = (ConfigDataSet.IPFilterRuleRow)eventArgs.Row;

				switch (eventArgs.Action)
				{
					case DataRowAction.Add:
						if (IPFilter.RequiresResolution(row.Mask))
						{
							MaybeAdd(row);
						}
						break;
					case DataRowAction.Change:
						Remove(row);
						if (IPFilter.RequiresResolution(row.Mask))
						{
							MaybeAdd(row);
						}
						break;
				}
				_waitHandle.Set();
			}
			catch (Exception e)
			{
				log.Error("IPFilterRule_RowChanged", e);
			}
		}


		/// <summary>
		/// Retrieve the <see cref="IPFilterRule"/> for the specified
		/// IP address. If the address is not in the pre-resolved cache,
		/// this function returns <code>null</code>.
		/// <para>
		/// This function is thread-safe.
		/// </para>
		/// </summary>
		/// <param name="address">The IP address to lookup.</param>
		/// <returns>The <see cref="IPFilterRule"/> the address matches, or
		/// <code>null</code> if there is no match or the lookup table has not
		/// been built.</returns>
		public ConfigDataSet.IPFilterRuleRow GetRuleForAddress(IPAddress address)
		{
			ConfigDataSet.IPFilterRuleRow ret = null;

			lock (_rules)
			{
				if (_ipMap.ContainsKey(address))
				{
					ret = _ipMap[address];
				}
			}

			return ret;
		}


		/// <summary>
		/// Whether there are rules pending resolution.
		/// </summary>
		/// <returns></returns>
		private bool Pending()
		{
			bool ret;

			lock (_rules)
			{
				ret = _rules.Count > 0;
			}

			return ret;
		}


		/// <summary>
		/// Add the <paramref name="row"/> to the resolver unless it is already there.
		/// </summary>
		/// <param name="row"></param>
		private void MaybeAdd(ConfigDataSet.IPFilterRuleRow row)
		{
			lock (_rules)
			{
				foreach (ResolvedEntry data in _rules)
				{
					if (data.Rule.IPFilterRuleID == row.IPFilterRuleID)
					{
						log.Warn("{0} already in name-resolver", null, row.Mask);
						return;
					}
				}

				log.Debug("Adding {0} to name-resolver", row.Mask);
				_rules.Insert(0, new ResolvedEntry(row, new List<IPAddress>()));
			}
		}


		/// <summary>
		/// Remove the <paramref name="row"/> from the lookup-table.
		/// </summary>
		/// <param name="row"></param>
		private void Remove(ConfigDataSet.IPFilterRuleRow row)
		{
			lock (_rules)
			{
				ResolvedEntry data = FindEntry(row);

				if (data == null)
				{
					return;
				}

				log.Debug("Removing {0} from name-resolver", row.Mask);

				// remove the pending rule
				_rules.Remove(data);

				// clean-up ip map
				RemoveIPMap(row);
			}
		}


		/// <summary>
		/// Find the resolution data for the <paramref name="row"/>.
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		private ResolvedEntry FindEntry(ConfigDataSet.IPFilterRuleRow row)
		{
			lock (_rules)
			{
				foreach (ResolvedEntry data in _rules)
				{
					if (data.Rule.IPFilterRuleID == row.IPFilterRuleID)
					{
						return data;
					}
				}
			}

			return null;
		}


		/// <summary>
		/// Remove the ip-addresses for the row from the IP lookup-table.
		/// </summary>
		/// <param name="row"></param>
		/// <returns>A list of the ip-addresses removed.</returns>
		private List<IPAddress> RemoveIPMap(ConfigDataSet.IPFilterRuleRow row)
		{
			lock (_rules)
			{
				// find addresses to remove
				List<IPAddress> addressesToRemove = new List<IPAddress>();

				foreach (IPAddress address in _ipMap.Keys)
				{
					if (_ipMap[address].IPFilterRuleID == row.IPFilterRuleID)
					{
						addressesToRemove.Add(address);
					}
				}

				// we can't remove while iterating a collection, so we do it here
				foreach (IPAddress address in addressesToRemove)
				{
					_ipMap.Remove(address);
				}

				return addressesToRemove;
			}
		}


		/// <summary>
		/// Update the IP map to match the given addresses.
		/// </summary>
		/// <param name="data">The resolution data, containing the old ip set.</param>
		/// <param name="newAddressSet">The new address set.</param>
		private void UpdateIPMap(ResolvedEntry data, IPAddress [] newAddressSet)
		{
			lock (_rules)
			{
				// the rule was changed or removed while its name was resolved
				if (!_rules.Contains(data))
				{
					return;
				}

				// take note of current addresses so we can remove at the end
				List<IPAddress> currentAddressSet = new List<IPAddress>(data.Addresses);

				foreach (IPAddress address in newAddressSet)
				{
					if (!currentAddressSet.Contains(address))
					{
						_ipMap[address] = data.Rule;
						data.Addresses.Add(address);

						log.Info("{0} resolved to {1}", data.Rule.Mask, address);
					}

					// remove from CAS
					currentAddressSet.Remove(address);
				}

				// removed no longer resolved addresses
				foreach (IPAddress address in currentAddressSet)
				{
					_ipMap.Remove(address);
					data.Addresses.Remove(address);
				}
			}
		}
		#endregion

		#region Nested types
		/// <summary>
		/// A rule together with the addresses it resolved to.
		/// </summary>
		private class ResolvedEntry
		{
			#region Members
			ConfigDataSet.IPFilterRuleRow _row;
			List<IPAddress> _addresses;
			#endregion Members

			#region Constructors
			/// <summary>
			/// Create the entry.
			/// </summary>
			/// <param name="row"></param>
			/// <param name="addresses"></param>
			public ResolvedEntry(ConfigDataSet.IPFilterRuleRow row, 
				List<IPAddress> addresses)
			{
				_row = row;
				_addresses = addresses;
			}
			#endregion Constructors

			#region Properties
			/// <summary>
			/// The rule.
			/// </summary>
			public ConfigDataSet.IPFilterRuleRow Rule
			{
				get
				{
					return _row;
				}
			}


			/// <summary>
			/// The resolved addresses.
			/// </summary>
			public List<IPAddress> Addresses
			{
				get
				{
					return _addresses;
				}
			}
			#endregion Properties

			#region Functions
			/// <summary>
			/// Returns the rule's mask.
			/// </summary>
			/// <returns></returns>
			public override string ToString()
			{
				return _row.Mask;
			}
			#endregion Functions
		} // class ResolvedEntry
		#endregion Nested types
	} // class NameResolver
} // namespace

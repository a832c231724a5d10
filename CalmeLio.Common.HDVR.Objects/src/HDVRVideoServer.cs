/*
 * Defines the HDVR kind of video server. Initialize sets the protocol to HDVR and, for servers
 * that are not new, loads the HDVRServerConfig rows whose ServerID equals this ObjectID into the
 * Container. Delete finds the same rows and flags them for deletion. It then removes the dry
 * contacts that share this server's IPAddress, and finally calls the base delete. The property
 * overrides only forward to the base; they exist to attach the persistence, validation, tooltip
 * and UI attributes for this server type.
 */
namespace CalmeLio.Common.HDVR.Objects
{
	using System;
	using System.Runtime.Serialization;
	using System.Data;

	using SoftwareHouse.CrossFire.Common.Core;
	using SoftwareHouse.CrossFire.Common.DataServiceLayer;
	using SoftwareHouse.CrossFire.Common.Shared;
	using SoftwareHouse.CrossFire.Common.VideoObjects;
	using SoftwareHouse.CrossFire.Common.VideoObjectDefinitions;
	using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
	using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;

	[ DataContract( Namespace = "CalmeLio.Common.HDVR.Objects" ) ]
	[ ClassDescription( typeof( HDVRVideoServer ), "HDVRVideoServerDescription" ) ]
	public class HDVRVideoServer : VideoServer
	{
		/// <summary>
		/// Runs the base setup after fixing the protocol, then attaches the saved configuration
		/// rows. Any exception is only traced here, so the caller sees no error.
		/// </summary>
		protected override void Initialize( bool loadContainer )
		{
			try
			{
				// Assigned before base.Initialize so that the value is already set while the base
				// runs.
				VideoProtocolEnum = VideoProtocolType.HDVR;
				base.Initialize( loadContainer );

				// The lookup runs only for objects that are not new, and it is keyed on this
				// ObjectID.
				if ( this.State != ObjectState.New )
				{
					var objectidarray = new object[ ] { ObjectID };

					// The pattern match also skips the loop when FindCollection returns null or
					// anything that is not an IDataServiceCollection.
					if ( ClientServerConnection.Instance.FindCollection( typeof( HDVRServerConfig ), "ServerID = ?", objectidarray ) is IDataServiceCollection collection )
					{
						foreach ( HDVRServerConfig o in collection )
						{
							this.Container.Add( o );
						}
						collection.Dispose( );
					}
				}
			}
			catch( Exception ex )
			{
				System.Diagnostics.Trace.WriteLine( ex );
			}
		}

		/// <summary>
		/// The order is fixed: config rows are flagged first, dry contacts are removed next, and
		/// base.Delete runs last.
		/// </summary>
		protected override void Delete( )
		{
			try
			{
				var objectidarray = new object[ ] { ObjectID };

				if ( ClientServerConnection.Instance.FindCollection( typeof( HDVRServerConfig ), "ServerID = ?", objectidarray ) is IDataServiceCollection collection )
				{
					foreach ( HDVRServerConfig o in collection )
					{
						// Flagged rows go into the Container instead of being persisted here. The
						// dry contacts below, by contrast, are saved one at a time.
						o.MarkForDeletion = true;
						Container.Add( o );
					}
					collection.Dispose( );
				}

				DeleteDryContacts( );
				
				// delete object itself
				base.Delete( );
			}
			catch ( Exception ex )
			{
				// Errors are traced and passed on to the caller, since a failed delete can leave
				// some settings or dry contacts behind.
				System.Diagnostics.Trace.WriteLine( ex.ToString( ) );
				throw;
			}
		}

		/// <summary>
		/// Dry contacts are matched by IPAddress, not by ObjectID, so every contact whose IPAddress
		/// equals this server's is removed. Each contact is persisted on its own as soon as it is
		/// flagged. A null lookup result means nothing is deleted.
		/// </summary>
		protected void DeleteDryContacts( )
		{
			var dryContactCollection = ( IDataServiceCollection ) ClientServerConnection.Instance.FindCollection( typeof( DryContact), "IPAddress = ?", new object[ ] { this.IPAddress } ) ;

			if ( dryContactCollection == null )
			{
				return;
			}

			dryContactCollection.LoadContainerOnEnumeration = false;

			foreach ( DryContact dryContact in dryContactCollection)
			{
				dryContact.MarkForDeletion = true;
				ClientServerConnection.Instance.PersistObject( dryContact, null );
			}
			dryContactCollection.Dispose( );
		}

		#region Properties
		/// <summary>
		/// The stored default is false. Like the other overrides, this one only adds attributes and
		/// forwards to the base.
		/// </summary>
		[ PersistentProperty( "Commloss", DbType.Boolean, IsIndex = false, DefaultValue = false, Nullable = true ) ]
		[ ToolTipText( typeof( HDVRVideoServer ), "HDVRVideoServerCommlossToolTipText" ) ]
		[ UserSelectable( UserSelectableParams.LockChangeWithEnabled ) ]
		[ UserInterfaceProperty(	ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
									QuickSearch	= false ) ]
		public override bool Commloss
		{
			get
			{
				return base.Commloss;
			}
			set
			{
				base.Commloss = value;
			}
		}

		/// <summary>
		/// The stored default is true, the opposite of Commloss.
		/// </summary>
		[ PersistentProperty( "CommRestore", DbType.Boolean, IsIndex = false, DefaultValue = true, Nullable = true ) ]
		[ ToolTipText( typeof( HDVRVideoServer ), "HDVRVideoServerCommRestoreToolTipText" ) ]
		[ UserSelectable( UserSelectableParams.LockChangeWithEnabled ) ]
		[ UserInterfaceProperty(	ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
									QuickSearch	= false ) ]
		public override bool CommRestore
		{
			get
			{
				return base.CommRestore;
			}
			set
			{
				base.CommRestore = value;
			}
		}

		/// <summary>
		/// Persisted as a string of up to 100 characters. DeleteDryContacts uses this value to pick
		/// the contacts it removes.
		/// </summary>
		[ PersistentProperty( "IPAddress", DbType.String, Size = 100, IsIndex = false, Nullable = true ) ]
		[ ToolTipText( typeof( HDVRVideoServer ), "HDVRVideoServerIPAddressToolTipText" ) ]
		[ UserSelectable( UserSelectableParams.LockChangeWithEnabled ) ]
		public override string IPAddress
		{
			get
			{
				return base.IPAddress;
			}
			set
			{
				base.IPAddress = value;
			}
		}

		/// <summary>
		/// This override and the next three carry only a UserSelectable attribute, with no
		/// PersistentProperty of their own.
		/// </summary>
		[ UserSelectable( UserSelectableParams.NotLockedDuringAlarmCondition ) ]
		public override int AlarmRecordRate
		{
			get
			{
				return base.AlarmRecordRate;
			}
			set
			{
				base.AlarmRecordRate = value;
			}
		}

		[ UserSelectable( UserSelectableParams.NotLockedDuringAlarmCondition ) ]
		public override ServerAlarmType AlarmType
		{
			get
			{
				return base.AlarmType;
			}
			set
			{
				base.AlarmType = value;
			}
		}

		[ UserSelectable( UserSelectableParams.NotLockedDuringAlarmCondition ) ]
		public override int CodecType
		{
			get
			{
				return base.CodecType;
			}
			set
			{
				base.CodecType = value;
			}
		}

		[ UserSelectable( UserSelectableParams.NotLockedDuringAlarmCondition ) ]
		public override bool TimeSync
		{
			get
			{
				return base.TimeSync;
			}
			set
			{
				base.TimeSync = value;
			}
		}

		/// <summary>
		/// The range check allows 0 through Int32.MaxValue, so negative values fall outside it; the
		/// stored default is 0.
		/// </summary>
		[ PersistentProperty( "TimeSyncAt", DbType.Int32, DefaultValue = 0, IsIndex = false, Nullable = true ) ]
		[ ControlIntegerRangeValidation( 0, Int32.MaxValue ) ]
		[ UserSelectable( UserSelectableParams.NotLockedDuringAlarmCondition ) ]
		public override int TimeSyncAt
		{
			get
			{
				return base.TimeSyncAt;
			}
			set
			{
				base.TimeSyncAt = value;
			}
		}

		[ UserSelectable( UserSelectableParams.NotLockedDuringAlarmCondition ) ]
		[ PersistentProperty( "TimeZoneID", DbType.Int32, IsIndex = false, Nullable = true ) ]
		public override int TimeZoneID
		{
			get
			{
				return base.TimeZoneID;
			}
			set
			{
				base.TimeZoneID = value;
			}
		}

		/// <summary>
		/// PropertyCacheEnabled names TimeZoneID, which ties this key to the TimeZoneID property
		/// above.
		/// </summary>
		[ UserSelectable( UserSelectableParams.LockChangeWithEnabled ) ]
		[ ToolTipText( typeof( HDVRVideoServer ), "HDVRVideoServerTimeZoneKeyToolTipText" ) ]
		[ PropertyCacheEnabled( "TimeZoneID" ) ]
		[ UserInterfaceProperty(	ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl" )]
		public override ObjectKey TimeZoneKey
		{
			get
			{
				return base.TimeZoneKey;
			}
			set
			{
				base.TimeZoneKey = value;
			}
		}

		/// <summary>
		/// Uses the VideoServer tooltip instead of an HDVR one, and it is the only property here
		/// that has QuickSearch turned on.
		/// </summary>
		[ UserSelectable( UserSelectableParams.Dependable ) ]
		[ ToolTipText( typeof( VideoServer ), "VideoServerEnabledToolTipText" ) ]
		[ PersistentProperty( "Enabled", DbType.Boolean, IsIndex = false, DefaultValue = false, Nullable = true ) ]
		[ UserInterfaceProperty(	ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
									QuickSearch	= true ) ]
		public override bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}

		#endregion
	}
}

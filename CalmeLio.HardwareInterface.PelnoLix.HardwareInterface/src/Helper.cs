/*
 * Data-access helpers shared by the driver. PersistObject and both forms of UpdateObjectToDb check
 * the ServerResult, trace any fault or exception, and throw ServerComponentException, so they
 * return only results without either. The Find helpers look up Telmerio objects by related keys
 * and return whatever the lookup gives, which may be null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalmeLio.Common.PelnoLix.Objects;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.Objects;

namespace CalmeLio.HardwareInterface.PelnoLix.HardwareInterface
{
    static class Helper
    {
        internal static ServerResult PersistObject(object objectToPersist)
        {
            var result= ClientServerConnection.Instance.PersistObject(objectToPersist, objectToPersist.GetType());
            // Fault is checked before Exception, so when both are set, only the fault is reported.
            if (result.Fault != null)
            {
                ServerComponentTrace.WriteLine(result.Fault);
                throw new ServerComponentException("Data access Error: " + result.Fault.Message);
            }
            if (result.Exception != null)
            {
                ServerComponentTrace.WriteLine(result.Exception.Message);
                throw new ServerComponentException("Data access Error: " + result.Exception.Message, result.Exception);
            }
            return result;
        }

        public static TelmerioDEC GetDecByElevatorObjectKey(int elevatorId)
        {
            // The DEC is found through the elevator's ReaderID, so the elevator object must exist.
            var elevator = ClientServerConnection.Instance.FindObject(typeof(SoftwareHouse.NextGen.Common.SecurityObjects.Elevator), elevatorId, false) as SoftwareHouse.NextGen.Common.SecurityObjects.Elevator;
            var dec = ClientServerConnection.Instance.FindObject(typeof(TelmerioDEC), "ReaderID=?", new object[] { elevator.ReaderID }, false) as TelmerioDEC;
            return dec;
        }

        public static TelmerioDES GetDesByIP(string ip)
        {
            TelmerioDES des = null;
            if (ip.EndsWith("250"))
                des = ClientServerConnection.Instance.FindObject(typeof(TelmerioDES), "PrimaryIPAddress=?", new object[] { ip }, false) as TelmerioDES;
            else
                des = ClientServerConnection.Instance.FindObject(typeof(TelmerioDES), "SecondIPAddress=?", new object[] { ip }, false) as TelmerioDES;
            return des;
        }

        public static TelmerioDefaultFloor GetDefaultFloorByPersonnelObjectKey(ObjectKey personnelObjectKey)
        {
            var whereClause = "PersonnelID = ?";
            // The personnel ID is taken as the first value of the key's identifier values.
            object[] values = { ((object[])((ObjectIdentifier)personnelObjectKey).Values)[0] };
            var defaultFloor = ClientServerConnection.Instance.FindObject(typeof(TelmerioDefaultFloor), whereClause, values, false) as TelmerioDefaultFloor;
            return defaultFloor;
        }
        internal static ServerResult UpdateObjectToDb(ObjectKey key, string[] keys, params object[] values)
        {
            var result= ClientServerConnection.Instance.UpdateObject(key, keys, values);

            if (result.Fault != null)
            {
                ServerComponentTrace.WriteLine(result.Fault);
                throw new ServerComponentException("Data access Error: " + result.Fault.Message);
            }
            if (result.Exception != null)
            {
                ServerComponentTrace.WriteLine(result.Exception.Message);
                throw new ServerComponentException("Data access Error: " + result.Exception.Message, result.Exception);
            }
            return result;
        }

        /// <summary>
        /// Splits the dictionary into parallel name and value arrays. Keys and Values of one
        /// dictionary enumerate in matching order, so each name stays paired with its value.
        /// </summary>
        internal static ServerResult UpdateObjectToDb(ObjectKey key, Dictionary<string, object> updatePackage)
        {
            return UpdateObjectToDb(key, updatePackage.Keys.ToArray(), updatePackage.Values.ToArray());
        }
    }
}

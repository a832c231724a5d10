/*
 * Wraps calls to the shared ClientServerConnection that persist objects, update them and send
 * notifications. A fault or exception in the returned ServerResult is traced and turned into a
 * ServerComponentException. The fault is checked before the exception, so when both are set only
 * the fault is reported. PersistObject and UpdateObjectToDb return the result on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;


namespace CalmeLio.HardwareInterface.HDVR.HardwareInterface
{
    internal static class Helper
    {

        /// <summary>
        /// Persist a new object in the database
        /// </summary>
        /// <param name="objectToPersist"></param>
        /// <returns>ServerResult</returns>
        internal static ServerResult PersistObject(object objectToPersist)
        {
            // The runtime type of the object is passed, so a derived object is persisted as its
            // own type.
            ServerResult serverResult = ClientServerConnection.Instance.PersistObject(objectToPersist, objectToPersist.GetType());
            if (serverResult.Fault != null)
            {
                HDVRServerComponentTrace.WriteLine(serverResult.Fault);
                throw new ServerComponentException("Data access Error: " + serverResult.Fault.Message);
            }
            else if (serverResult.Exception != null)
            {
                HDVRServerComponentTrace.WriteLine(serverResult.Exception.Message);
                // The exception case keeps the original as the inner exception. The fault case
                // carries only the fault's message.
                throw new ServerComponentException("Data access Error: " + serverResult.Exception.Message, serverResult.Exception);
            }

            return serverResult;
        }

        internal static ServerResult UpdateObjectToDb(ObjectKey key, string[] keys, object[] values)
        {
            // keys and values are passed as parallel arrays, one value for each field name.
            ServerResult serverResult = ClientServerConnection.Instance.UpdateObject(key, keys, values);
            if (serverResult.Fault != null)
            {
                HDVRServerComponentTrace.WriteLine(serverResult.Fault);
                throw new ServerComponentException("Data access Error: " + serverResult.Fault.Message);
            }
            else if (serverResult.Exception != null)
            {
                HDVRServerComponentTrace.WriteLine(serverResult.Exception.Message);
                throw new ServerComponentException("Data access Error: " + serverResult.Exception.Message, serverResult.Exception);
            }

            return serverResult;
        }

        internal static ServerResult UpdateObjectToDb(ObjectKey key, Dictionary<string, object> updatePackage)
        {
            // A Dictionary lists Keys and Values in matching order, so each name stays paired with
            // its value in the two arrays.
            ServerResult result = UpdateObjectToDb(key, updatePackage.Keys.ToArray(), updatePackage.Values.ToArray());
            return result;
        }

        /// <summary>
        /// Asks the client interface engine service to run Notify with the object, the event
        /// arguments and true. The result is only checked, never returned.
        /// </summary>
        internal static void SendOperation(DataServiceObject ob, EventArgs arg)
        {
            ServerResult serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { ob, arg, true });
            if (serverResult.Fault != null)
            {
                HDVRServerComponentTrace.WriteLine(serverResult.Fault);
                throw new ServerComponentException("SendOperation: " + serverResult.Fault.Message);
            }
            else if (serverResult.Exception != null)
            {
                HDVRServerComponentTrace.WriteLine(serverResult.Exception.Message);
                throw new ServerComponentException("SendOperation: " + serverResult.Exception.Message, serverResult.Exception);
            }
        }


    }
}

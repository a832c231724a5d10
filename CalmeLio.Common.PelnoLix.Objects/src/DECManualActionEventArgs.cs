/*
 * Carries an elevator floor number and door type as event data, marked for both binary and
 * data-contract serialization, and turns itself into a WSNotification when asked.
 */
namespace CalmeLio.Common.PelnoLix.Objects
{
    using SoftwareHouse.CrossFire.Common.Core;
    using System; 
    using System.Globalization;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract(Namespace = "CalmeLio.Common.PelnoLix.Objects")]
    public class DECManualActionEventArgs : EventArgs, IWSNotification
    {
        private int _floorNumber;
        private TelmerioDoorType _elevatorDoorType;

        /// <summary>
        /// Stores the floor number and door type in the backing fields that the DataMember
        /// properties read and write.
        /// </summary>
        public DECManualActionEventArgs(Type objectType, int floorNumber, TelmerioDoorType elevatorDoorType)
        {
            _floorNumber = floorNumber;
            _elevatorDoorType = elevatorDoorType;
        }

        [DataMember]
        public int FloorNumber
        {
            get { return _floorNumber; }
            set { _floorNumber = value; }
        }

        [DataMember]
        public TelmerioDoorType ElevatorDoorType
        {
            get { return _elevatorDoorType; }
            set { _elevatorDoorType = value; }
        }

        #region IWSNotification Interface

        public WSNotification ExtractWSNotification(INotifier sender, CultureInfo culture)
        {
            // The notification holds only the sender's OptimizedObject and this instance's runtime
            // type name, so a subclass reports its own name; floor and door values are not
            // included.
            WSNotification WSNotification = new WSNotification(sender.OptimizedObject, this.GetType().FullName);
            return WSNotification;
        }

        #endregion
    }
}

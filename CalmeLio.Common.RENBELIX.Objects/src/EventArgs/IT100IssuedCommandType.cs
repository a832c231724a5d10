namespace CalmeLio.Common.RENBELIX.Core
{
    /// <summary>
    /// Kind of panel command or answer reported to the clients in OperationResultEventArgs.
    /// </summary>
    public enum IT100IssuedCommandType
    {
        Unknown = 0,
        PartitionNotReadyCheck = 1,
        PartitionReadyCheck = 2,
        ExitDelayInProgress = 5,
        EntryDelayInProgress = 6,
        ArmingSpecialArmed = 9,
        ArmingWithCodeSpecialArmed = 10,
        ArmingWithNoEntryDelaySpecialArmed = 11,
        DisArmingWithCodeSpecialDisArmed = 12,
        DisArmingWithMasterCodeSpecialDisArmed = 13,
        DisArmingWithSupervisorCodeSpecialDisArmed = 14,
        CommandOutputPGMChangeState = 15,
        AlarmCommandOutputPressed = 16,
        OutOfRange = 17
    }
}

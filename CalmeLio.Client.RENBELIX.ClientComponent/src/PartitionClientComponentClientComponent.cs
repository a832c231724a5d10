/*
 * Client-side component for partition objects that reshapes the context-menu verbs and picks the
 * state icon shown for a partition. RegisterExecutors starts from the base set, strips six
 * standard verbs and adds arm, disarm and command-output executors, each keyed by its full type
 * name. StateImage uses the live status of a single selected partition and the base component's
 * image first, then falls back to a fixed table mapping each status to a resource image. The edit
 * UI property supplies a new edit control, and no view UI is offered.
 */
using System.Collections.Generic;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Common.Core;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
	/// <summary>
	///     ClientComponent class.
	/// </summary>
	[ClientComponent(typeof(RENBELIXPartition), DefaultVerb = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Partition")]
	public sealed class PartitionClientComponentClientComponent : SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PlatformClientComponent
	{
		#region Constructors

		/// <summary>
		///     Initializes a new instance of the PartitionClientComponentClientComponent class.
		/// </summary>
		public PartitionClientComponentClientComponent()
		{
		}

		#endregion Constructors

		#region Public Methods

		/// <summary>
		///     This method registers the executors for this component.
		/// </summary>
		public override void RegisterExecutors()
		{
            // Must run first: the removals below can only take out entries the base has already
            // registered.
            base.RegisterExecutors();

            // Keys are the framework executors' full type names, so each string must match exactly
            // for the removal to take effect.
            Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.DeleteExecutor");
            Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor");
            Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");

            // Register executors

            Executors.Add(typeof(PartitionArm).FullName, new PartitionArm());
            // Keyed by full type name, the same scheme the removals above rely on.
            Executors.Add(typeof(PartitionDisarm).FullName, new PartitionDisarm());
            Executors.Add(typeof(PartitionCommandOutput).FullName, new PartitionCommandOutput());
        }

        /// <summary>
        /// Returns the icon for a partition state; negative values are sentinels that are mapped to
        /// Disabled or Unknown further down.
        /// </summary>
        public override System.Drawing.Image StateImage(int stateEnumValue, bool defaults)
        {

            System.Drawing.Image image = null;

            // With defaults true, the selected partition and the base image are both skipped and
            // only the fixed table below is used.
            if (defaults == false)
            {
                // With no selection or several selected objects, the caller's value is kept.
                if (this.DataObjects.Count == 1)
                {
                    RENBELIXPartition partition = this.DataObjects[0] as RENBELIXPartition;

                    if (partition != null)
                    {
                        // The caller's value is replaced by the partition's live status before the
                        // base or the table sees it.
                        stateEnumValue = (int)partition.PartitionStatus;
                    }

                }

                // The base component gets the first chance to supply an image for the state.
                image = base.StateImage(stateEnumValue, defaults);
                
                // If the base component returned an image, then bounce at this point!
                if (image != null)
                {
                    return image;
                }
            }

            // Example: -2 becomes Disabled, while -1 or -5 become Unknown before the cast below.
            if (stateEnumValue < 0)
            {
                if (stateEnumValue == -2)
                {
                    stateEnumValue = (int)RENBELIXPartitionStatus.Disabled;
                }
                else
                {
                    stateEnumValue = (int)RENBELIXPartitionStatus.Unknown;
                }
            }

            // Setup the default image for the platform component...
            if (image == null || defaults)
            {
                // A value outside the enum survives the cast and falls to the default branch,
                // giving the unknown icon.
                RENBELIXPartitionStatus partitionState = (RENBELIXPartitionStatus)stateEnumValue;

                switch (partitionState)
                {
                    case RENBELIXPartitionStatus.Ready:
                        return ClientComponent.Properties.Resources.PartitionReady;
                    case RENBELIXPartitionStatus.Busy:
                        return ClientComponent.Properties.Resources.PartitionBusy;
                    case RENBELIXPartitionStatus.NotReady:
                        return ClientComponent.Properties.Resources.PartitionNotReady;
                    // Away and stay armed share the armed icon; there is no separate stay
                    // image.
                    case RENBELIXPartitionStatus.AwayArmed:
                        return ClientComponent.Properties.Resources.PartitionArmed;
                    case RENBELIXPartitionStatus.StayArmed:
                        return ClientComponent.Properties.Resources.PartitionArmed;
                    case RENBELIXPartitionStatus.Disarmed:
                        return ClientComponent.Properties.Resources.PartitionDisarmed;
                    case RENBELIXPartitionStatus.Alarm:
                        // Alarm reuses the zone alarm image rather than a partition-specific one.
                        return ClientComponent.Properties.Resources.ZoneAlarm;
                    case RENBELIXPartitionStatus.Disabled:
                        return ClientComponent.Properties.Resources.PartitionDisabled;
                    default:
                        return ClientComponent.Properties.Resources.PartitionUnknown;
                }
            }

            return null;
        }

        #endregion Public Methods

        #region Public Properties

		/// <summary>
		/// Get the edit UI.
		/// </summary>
		[ClientComponentEditUI()]
		public System.Windows.Forms.Control ClientComponentEditUI
		{
			get
			{
				// Each read builds a new control, so two reads return two distinct instances.
				return new PartitionClientComponentEditControl();
			}
		}

		/// <summary>
		/// Get the view UI.
		/// </summary>
		[ClientComponentViewUI()]
		public System.Windows.Forms.Control ClientComponentViewUI
		{
			get
			{
				// No view UI is provided for partitions.
				return null; 
			}
		}

		#endregion Public Properties
	}
}

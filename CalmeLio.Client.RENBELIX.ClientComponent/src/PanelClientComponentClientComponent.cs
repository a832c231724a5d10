using System.Drawing;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using CalmeLio.Client.RENBELIX.ClientComponent.Properties;
using CalmeLio.Common.RENBELIX.Objects;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
    /// <summary>
    /// Class implementing the client component.
    /// </summary>
    [ClientComponent(typeof(RENBELIXPanel), 
         DefaultVerb="SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor", 
         IconResourceName="Panel")]
    public sealed class PanelClientComponentClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PanelClientComponentClientComponent()
        {
        }

        #region Overrides:ClientComponent

    

        /// <summary>
        /// Called when the component is loaded and initialised.
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base registers the standard executors first, so the removals below only take
            // effect after this call.
            base.RegisterExecutors();

            // These standard view, property-set and group actions are dropped from the menu for
            // panels.
            Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework." + "ViewExecutor");
            Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework." + "PopupViewExecutor");
            Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework." + "PropertySetExecutor");
            Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework." + "ViewCurrentTabExecutor");
            Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework." + "AddToGroupExecutor");


            // The key is the executor's full type name, matching how the removed executors are
            // keyed.
            Executors.Add(typeof(GetPartitionZoneMapping).FullName, new GetPartitionZoneMapping());

        }

      /// <summary>
        /// Must return the image for the specified state.
      /// </summary>
        /// <param name="stateEnumValue">The state for which to obtain the image (or -1 for data object defaults).</param>
        /// <returns>The state image.</returns>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image stateImage = null;
            if (!defaults)
            {
                // The live panel status is used only when exactly one object is selected; with
                // none or several, the caller's state value stands.
                if (this.DataObjects.Count == 1)
                {
                    RENBELIXPanel panel = this.DataObjects[0] as RENBELIXPanel;
                    if (panel != null)
                    {
                        // The panel's status replaces the requested state, so the icon follows the
                        // panel rather than the caller's value.
                        stateEnumValue = (int)panel.PanelStatus; 
                    }
                }
                // Allows expert definitions to replace default state images     
                stateImage = base.StateImage(stateEnumValue, defaults);
                if (stateImage != null)
                {
                    return stateImage;
                }
            }
            // intercept internal state values and substitute appropriate system state.
            if (stateEnumValue < 0)
			{
				// -2 is disabled, -1 is offline
				if (stateEnumValue == -2)
				{
					stateEnumValue = (int)(RENBELIXPanelStatus.Disabled);
				}
                else if (stateEnumValue == -1)
				{
                    stateEnumValue = (int)(RENBELIXPanelStatus.Offline);
				}
				else
				{
                    // Any other negative value falls back to Unknown so the switch always sees a
                    // defined status.
                    stateEnumValue = (int)(RENBELIXPanelStatus.Unknown);
				}
			}

            // Provide generic state images      
            if(stateImage == null || defaults)
            {
                // Any status without a case, including Unknown, gets the generic unknown image.
                switch ((RENBELIXPanelStatus)stateEnumValue)
                {


                case RENBELIXPanelStatus.Disabled:
                    return Resources.Disabled;

                case RENBELIXPanelStatus.Online:
                    return Resources.online;

                case RENBELIXPanelStatus.Offline:
                    return Resources.offline;

                case RENBELIXPanelStatus.Trouble:
                    return Resources.PanelTrouble;

                case RENBELIXPanelStatus.Tamper:
                    return Resources.PanelTemper;

                default:
                    return Resources.unknown;

                }
            }
            // Reached only when a non-null base image was found on the non-default path, which
            // already returned, so in practice this line is not hit.
            return null;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Provides the user interface to edit and create objects of the supported type.
        /// </summary>
        /// <seealso cref="SoftwareHouse.CrossFire.Client.Core.ClientComponentEditUIAttribute"/>
        [ClientComponentEditUI()]
        public Control ClientComponentEditUI
        {
            get
            {
                return new PanelClientComponentEditControl();
            }
        }

        /// <summary>
        /// Provides the user interface to view and explore objects of the supported type. 
        /// </summary>
        /// <seealso cref="SoftwareHouse.CrossFire.Client.Core.ClientComponentViewUIAttribute"/>
        [ClientComponentViewUI()]
        public Control ClientComponentViewUI
        {
            get
            {
                // Returning null means no view control is offered for panels.
                return null;
            }
        }

        #endregion
    }
}

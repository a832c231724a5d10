/*
 * Supplies the client component for HDVRVideoServer objects, with its edit control, its executor
 * set, the camera type it serves and its monitor-state images. The attribute declares edit as the
 * default verb and sets the icon and category. After base registration, the three view-related
 * executors are removed. For state images, the base result wins unless defaults are requested, and
 * three disk and volume states map to local resources.
 */
using System;
using System.Collections.Generic;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer.VideoServices;
using System.Windows.Forms;

using SoftwareHouse.NextGen.Common.SecurityObjectDefinitions;
using CalmeLio.Common.HDVR.Objects;

namespace CalmeLio.Client.HDVR.ClientComponent
{
    [ClientComponentAttribute(typeof(HDVRVideoServer), DefaultVerb = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "VideoServer", CategoryLevel = "Video|HDVR")]
    public sealed class HDVRVideoServerClientComponent : SoftwareHouse.CrossFire.Client.VideoClientComponents.VideoServerClientComponentBase
    {
        public HDVRVideoServerClientComponent()
        {
        }

        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            // Each read builds a new HDVRVideoServerEditControl, so every caller gets its own
            // control instead of a shared one.
            get
            {
                return new HDVRVideoServerEditControl();
            }
        }

        public override void RegisterExecutors()
        {
            // Runs first, so the three view executors removed below are taken out of whatever set
            // the base registration builds.
            base.RegisterExecutors();
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
        }

        public override Type CameraType
        {
            get
            {
                return typeof(HDVRVideoCamera);
            }
        }

        public override System.Drawing.Image StateImage(int stateEnumValue, bool defaults)
        {

            System.Drawing.Image returnImage = null;
            // With defaults false, a non-null base image is returned at once. For example, a base
            // image for FailedVolume would be used instead of the local FailedVolume resource.
            if (defaults == false)
            {
                returnImage = base.StateImage(stateEnumValue, defaults);
                if (returnImage != null)
                    return returnImage;
            }

            // Reached either when defaults is true or after the base returned null, so the local
            // mapping is the forced choice or the fallback.
            if (returnImage == null || defaults == true)
            {

                switch ((SoftwareHouse.NextGen.Common.SecurityObjectDefinitions.VideoServerMonitorState)stateEnumValue)
                {
                    case SoftwareHouse.NextGen.Common.SecurityObjectDefinitions.VideoServerMonitorState.FailedVolume:
                        returnImage = CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.FailedVolume;
                        break;
                    case SoftwareHouse.NextGen.Common.SecurityObjectDefinitions.VideoServerMonitorState.UnhealthyDisk:
                        returnImage = CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.UnhealthyDisk;
                        break;
                    case SoftwareHouse.NextGen.Common.SecurityObjectDefinitions.VideoServerMonitorState.DiskTemperature:
                        returnImage = CalmeLio.Client.HDVR.ClientComponent.Properties.Resources.DiskTemperature;
                        break;
                    default:
                        // Any other state goes back to the base with the same arguments, so when
                        // defaults is false the base is asked a second time.
                        returnImage = base.StateImage(stateEnumValue, defaults);
                        break;
                }
                
            }



            return returnImage;
        }

    }
}

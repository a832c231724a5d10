/*
 * Registers the client component for HDVRVideoCamera objects under the Video|HDVR category, with
 * the edit executor as default verb. Its server type is HDVRVideoServer, and each read of the edit
 * or view property builds a new control.
 */
using CalmeLio.Common.HDVR.Objects;
using SoftwareHouse.CrossFire.Client.VideoClientComponents;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalmeLio.Client.HDVR.ClientComponent
{
    [SoftwareHouse.CrossFire.Client.Core.ClientComponent(typeof(HDVRVideoCamera), DefaultVerb = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "VideoCamera", CategoryLevel = "Video|HDVR")]
    public sealed class HDVRVideoCameraClientComponent : VideoCameraClientComponentBase
    {
        public HDVRVideoCameraClientComponent()
            : base()
        {
        }

        [SoftwareHouse.CrossFire.Client.Core.ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get { return new HDVRVideoCameraEditControl(); }
        }

        [SoftwareHouse.CrossFire.Client.Core.ClientComponentViewUI]
        public Control ClientComponentViewUI
        {
            get { return new HDVRVideoCameraViewControl(); }
        }

        public override Type ServerType => typeof(HDVRVideoServer);

        /// <summary>
        /// Returns null for every state code, so this component supplies no state image.
        /// </summary>
        public override Image StateImage(string stateCode)
        {
            return null;
        }

        public override void RegisterExecutors()
        {
            // Base executors are registered first, then the record-video executor is added, keyed
            // by its type's full name.
            base.RegisterExecutors();

            Executors.Add(typeof(RecordVideoExecutor).FullName, new RecordVideoExecutor());
        }
    }
}

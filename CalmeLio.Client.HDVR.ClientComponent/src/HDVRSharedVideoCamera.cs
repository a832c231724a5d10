/*
 * Adds two public integer identifiers, an object ID and camera ID, to the shared video camera.
 */
using SoftwareHouse.CrossFire.Client.VideoClientComponents;

namespace CalmeLio.Client.HDVR.ClientComponent
{
    public class HDVRSharedVideoCamera : SharedVideoCamera
    {
        public int CameraObjectID;

        public int CameraID;
    }
}

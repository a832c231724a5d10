using System;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Client.NavigationFramework;

namespace CalmeLio.Client.PelnoLix.Navigation
{
    using CalmeLio.Common.PelnoLix.Objects;
    using CalmeLio.Client.PelnoLix.Navigation.Properties;

using System.Windows.Forms;
    public class PelnoLixTreeExtender : CrossFireTreeExtender
    {
        public override Type[] SupportedTypesForNode(Type node)
        {
            // A null node stands for the tree root, where HardwareFolder and TelmerioDDS may appear.
            if (node == null)
                return new Type[] { typeof(HardwareFolder), typeof(TelmerioDDS), };
            else if (node == typeof(HardwareFolder))
                return new Type[] { typeof(TelmerioDES) };
            else if (node == typeof(TelmerioDES) )
                return new Type[] { typeof(TelmerioDEC) };

            return null;
        }

        /// <summary>
        /// This overload ignores key and gives the same answers as the single-argument overload.
        /// </summary>
        public override Type[] SupportedTypesForNode(Type node, ObjectKey key)
        {
            if (node == null)
                return new Type[] { typeof(HardwareFolder), typeof(TelmerioDDS), };
            else if (node == typeof(HardwareFolder))
                return new Type[] { typeof(TelmerioDES) };
            else if (node == typeof(TelmerioDES) )
                return new Type[] { typeof(TelmerioDEC) };
            return null;
        }

        /// <summary>
        /// Nothing can be created at the root, so TelmerioDDS is shown but never offered for creation.
        /// </summary>
        public override Type[] SupportedTypesForCreation(Type node)
        {
            if (node == typeof(HardwareFolder))
                return new Type[] { typeof(TelmerioDES) };
            else if (node == typeof(TelmerioDES))
                return new Type[] { typeof(TelmerioDEC) };

            return null;    
        }

        public override string DisplayTextForClassFolder(Type node)
        {
            if (node == typeof(TelmerioDDS))
                return Properties.Resources.TelmerioDDSClassFolderText;
            else if (node == typeof(TelmerioDES))
                return Properties.Resources.TelmerioDESClassFolderText;
            else if (node == typeof(TelmerioDEC))
                return Properties.Resources.TelmerioDECClassFolderText;
            // Unlisted types get an empty caption rather than null.
            return string.Empty;
        }

        /// <summary>
        /// A new ImageList is built on every get, and ownership passes to the caller.
        /// </summary>
        public override ImageList ClassFoldersImageList
        {
            get
            {
                ImageList images = new ImageList();
                // Depth32Bit is set before any image is added, because images already in the list
                // are lost when the colour depth changes.
                images.ColorDepth = ColorDepth.Depth32Bit;

                // Both keys use the same DES bitmap. TelmerioDEC gets no "_Folder" entry, so its class
                // folder has no icon from this list.
                images.Images.Add(typeof(TelmerioDDS).Name + "_Folder", Resources.DES);
                images.Images.Add(typeof(TelmerioDES).Name + "_Folder", Resources.DES);

                return images;
            }
        }
    }
}

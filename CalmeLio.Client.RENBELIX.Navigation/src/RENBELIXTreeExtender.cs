/*
 * Tells the navigation tree which node types may sit under each node, which may be created there,
 * and the icon keys and captions for their class folders. The root (a null node type) holds
 * hardware folders, a hardware folder holds panels, and a panel holds keypads, partitions and
 * zones. Only panels can be created, and only under a hardware folder.
 */
using CalmeLio.Client.RENBELIX.Navigation.Properties;
using CalmeLio.Common.RENBELIX.Objects;
using SoftwareHouse.CrossFire.Client.NavigationFramework;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using System;
using System.Windows.Forms;

namespace CalmeLio.Client.RENBELIX.Navigation
{
  public class RENBELIXTreeExtender : CrossFireTreeExtender
  {
    /// <summary>
    /// Maps a parent type to its allowed child types. Any type outside the three known levels, such
    /// as a zone, gets null.
    /// </summary>
    public override System.Type[] SupportedTypesForNode(System.Type node)
    {
      if (node == null)
      {
        return new Type[] { typeof(HardwareFolder) };
      }
      if (node.Equals(typeof(HardwareFolder)))
      {
        return new Type[] { typeof(RENBELIXPanel) };
      }

      if (node.Equals(typeof(RENBELIXPanel)))
      {
        return new Type[] { typeof(RENBELIXKeypad), typeof(RENBELIXPartition), typeof(RENBELIXZone) };
      }
      return null;
    }

    /// <summary>
    /// Gives the same mapping as the single-argument overload. The key is never read, so every
    /// object of a type gets the same children.
    /// </summary>
    public override Type[] SupportedTypesForNode(Type node, SoftwareHouse.CrossFire.Common.Core.ObjectKey key)
    {
      if (node == null)
        return new Type[] { typeof(HardwareFolder) };
      if(node.Equals(typeof(HardwareFolder)))
      {
        return new Type[] { typeof(RENBELIXPanel) };
      }
      if(node.Equals(typeof(RENBELIXPanel)))
      {
        return new Type[] { typeof(RENBELIXKeypad), typeof(RENBELIXPartition), typeof(RENBELIXZone) };
      }

      return null;
    }

    /// <summary>
    /// A null node matches no branch, so the root offers nothing to create.
    /// </summary>
    public override Type[] SupportedTypesForCreation(Type node)
    {
      if (node == typeof(HardwareFolder))
      {
        return new Type[] { typeof(RENBELIXPanel) };
      }
      return null;
    }

    public override ImageList ClassFoldersImageList
    {
      // Each read builds and returns a new ImageList.
      get
      {
        ImageList imageList;
        imageList = new ImageList();
        imageList.ColorDepth = ColorDepth.Depth32Bit;
        // Keys are the type name plus "_Folder", e.g. "RENBELIXPanel_Folder". Keypads get no folder
        // icon here.
        imageList.Images.Add(typeof(RENBELIXPanel).Name + "_Folder", Resources.PanelFolder);
        imageList.Images.Add(typeof(RENBELIXPartition).Name + "_Folder", Resources.PartitionFolder);
        imageList.Images.Add(typeof(RENBELIXZone).Name + "_Folder", Resources.ZoneFolder);
        
        return imageList;
      }
    }

    /// <summary>
    /// Types without a caption, such as HardwareFolder, fall through to an empty string.
    /// </summary>
    public override string DisplayTextForClassFolder(Type node)
    {
      if (node == typeof(RENBELIXPanel))
        return Resources.RENBELIXPanelClassFolderText;
      if (node == typeof(RENBELIXPartition))
        return Resources.RENBELIXPartitionClassFolderText;
      if (node == typeof(RENBELIXZone))
        return Resources.RENBELIXZoneClassFolderText;
      if (node == typeof(RENBELIXKeypad))
        return Resources.RENBELIXKeypadClassFolderText;

      return string.Empty;
    }
  }
}

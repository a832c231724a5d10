/*
 * Plugs HDVR video servers, cameras and dry contacts into the navigation tree. It says which child
 * types each node type may hold, what text labels their class folders, and which tree type it
 * serves. A static constructor hooks the process-wide and UI-thread unhandled-exception events
 * once per AppDomain. Both handlers write the exception to the trace output and to the Windows
 * event log.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Client.NavigationFramework;
using SoftwareHouse.CrossFire.Common.VideoObjects;
using CalmeLio.Common.HDVR.Objects;
using CalmeLio.Client.HDVR.Navigation.Properties;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.Client.Common;

namespace CalmeLio.Client.HDVR.Navigation
{
    /// <summary>
    /// Extends the main navigation tree to show the HDVR objects.
    /// </summary>
    public class HDVRTreeExtender : CrossFireTreeExtender
    {
        #region Constructor

        static HDVRTreeExtender()
        {
            // Subscribing in the static constructor means the handler is attached at most once,
            // before the class is first used.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            // Windows Forms UI-thread exceptions are routed to Application.ThreadException, so
            // they need this separate hook.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // A failure while tracing is swallowed so the event-log entry below is still written.
            try
            {
                Trace.WriteLine(e.ToString());
            }
            catch
            {
            }
            // Exception.ToString includes the message and stack trace, and it is logged as an
            // Error entry.
            EventLog.WriteEntry("CC9000_HDVR_Client", e.Exception.ToString(), EventLogEntryType.Error);
        }

        #endregion

        #region CrossFireTreeExtender Members

        public override Type[] SupportedTypesForNode(Type node)
        {
            // The chain runs null to VideoFolder, then to HDVRVideoServer, then to
            // HDVRVideoCamera; any other type returns null.
            if (null == node)
                return new Type[] { typeof(VideoFolder) };
            else if (typeof(VideoFolder) == node)
                return new Type[] { typeof(HDVRVideoServer) }; 
			else if (typeof(HDVRVideoServer) == node)
                return new Type[] { typeof(HDVRVideoCamera) };
			
            return null;
        }

        public override Type[] SupportedTypesForNode(Type node, ObjectKey key)
        {
            // This matches the keyless overload, except that servers also list HDVRDryContact
            // children.
            if (null == node)
                return new Type[] { typeof(VideoFolder) };
            else if (typeof(VideoFolder) == node)
                return new Type[] { typeof(HDVRVideoServer) };
            else if (typeof(HDVRVideoServer) == node)
                return new Type[] { typeof(HDVRVideoCamera), typeof(HDVRDryContact)}; 

            return null;
        }

        public override Type[] SupportedTypesForCreation(Type node)
        {
            // Creation uses the keyless overload, so dry contacts are not offered here.
            return SupportedTypesForNode(node);
        }

        /// <summary>
        /// Returns the text to display for class folders
        /// </summary>
        public override string DisplayTextForClassFolder(Type node)
        {
            // Only server and camera folders get resource text; any other type, dry contacts
            // included, gets an empty string.
            if (typeof(HDVRVideoServer) == node)
                return Resources.HVideoServerClassFolderText;
            else if (typeof(HDVRVideoCamera) == node)
                return Resources.HVideoCameraClassFolderText;
            return String.Empty;
        }

        public override ImageList ClassFoldersImageList
        {
            get
            {
                ImageList imageList = new ImageList();
                imageList.ColorDepth = ColorDepth.Depth32Bit;

                License lic = ClientComponentsManager.TheCurrentLicense;

                return imageList;
            }
        }

        public override HardwareTreeType SupportedTreeType
        {
            get { return HardwareTreeType.Custom; }
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                Trace.WriteLine(e.ToString());
            }
            catch 
            {
            }
            // ExceptionObject is typed object, so ToString is used without casting to Exception.
            EventLog.WriteEntry("CC9000_HDVR_Client", e.ExceptionObject.ToString(), EventLogEntryType.Error);
        }
        #endregion
    }
    
}

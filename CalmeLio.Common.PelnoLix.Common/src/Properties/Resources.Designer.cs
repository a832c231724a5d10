using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace CalmeLio.Common.PelnoLix.Common.Properties
{
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(Resources.resourceMan, null))
				{
					ResourceManager resourceManager = new ResourceManager("CalmeLio.Common.PelnoLix.Common.Properties.Resources", typeof(Resources).Assembly);
					Resources.resourceMan = resourceManager;
				}
				return Resources.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture
		{
			get
			{
				return Resources.resourceCulture;
			}
			set
			{
				Resources.resourceCulture = value;
			}
		}

		internal static string DDSDisabled
		{
			get
			{
				return Resources.ResourceManager.GetString("DDSDisabled", Resources.resourceCulture);
			}
		}

		internal static string DDSEnabled
		{
			get
			{
				return Resources.ResourceManager.GetString("DDSEnabled", Resources.resourceCulture);
			}
		}

		internal static string ObjectChangeStateFormatString_1
		{
			get
			{
				return Resources.ResourceManager.GetString("ObjectChangeStateFormatString_1", Resources.resourceCulture);
			}
		}

		internal static string ObjectChangeStateFormatString_2
		{
			get
			{
				return Resources.ResourceManager.GetString("ObjectChangeStateFormatString_2", Resources.resourceCulture);
			}
		}

		internal static string ObjectChangeStateFormatString_3
		{
			get
			{
				return Resources.ResourceManager.GetString("ObjectChangeStateFormatString_3", Resources.resourceCulture);
			}
		}

		internal static string Offline
		{
			get
			{
				return Resources.ResourceManager.GetString("Offline", Resources.resourceCulture);
			}
		}

		internal static string Online
		{
			get
			{
				return Resources.ResourceManager.GetString("Online", Resources.resourceCulture);
			}
		}

		internal static string TelmerioAudit
		{
			get
			{
				return Resources.ResourceManager.GetString("TelmerioAudit", Resources.resourceCulture);
			}
		}

		internal static string TelmerioAuditAdmit
		{
			get
			{
				return Resources.ResourceManager.GetString("TelmerioAuditAdmit", Resources.resourceCulture);
			}
		}

		internal static string TelmerioAuditDeviceActivityFormatString_Admit
		{
			get
			{
				return Resources.ResourceManager.GetString("TelmerioAuditDeviceActivityFormatString_Admit", Resources.resourceCulture);
			}
		}

		internal static string TelmerioAuditDeviceActivityFormatString_Reject
		{
			get
			{
				return Resources.ResourceManager.GetString("TelmerioAuditDeviceActivityFormatString_Reject", Resources.resourceCulture);
			}
		}

		internal static string TelmerioAuditReject
		{
			get
			{
				return Resources.ResourceManager.GetString("TelmerioAuditReject", Resources.resourceCulture);
			}
		}

		internal static string PelnoLixDataConfigurationError
		{
			get
			{
				return Resources.ResourceManager.GetString("PelnoLixDataConfigurationError", Resources.resourceCulture);
			}
		}

		internal static string PelnoLixDataConfigurationErrorFormatString_1
		{
			get
			{
				return Resources.ResourceManager.GetString("PelnoLixDataConfigurationErrorFormatString_1", Resources.resourceCulture);
			}
		}

		internal static string PelnoLixDeviceActivity
		{
			get
			{
				return Resources.ResourceManager.GetString("PelnoLixDeviceActivity", Resources.resourceCulture);
			}
		}

		internal static string PelnoLixDeviceError
		{
			get
			{
				return Resources.ResourceManager.GetString("PelnoLixDeviceError", Resources.resourceCulture);
			}
		}

		internal static string PelnoLixObjectChangedState
		{
			get
			{
				return Resources.ResourceManager.GetString("PelnoLixObjectChangedState", Resources.resourceCulture);
			}
		}

		internal static string TelmerioICDVersionDeviceActivityFormatString_Changed
		{
			get
			{
				return Resources.ResourceManager.GetString("TelmerioICDVersionDeviceActivityFormatString_Changed", Resources.resourceCulture);
			}
		}

		internal static string Shutdown
		{
			get
			{
				return Resources.ResourceManager.GetString("Shutdown", Resources.resourceCulture);
			}
		}

		internal static string Started
		{
			get
			{
				return Resources.ResourceManager.GetString("Started", Resources.resourceCulture);
			}
		}

		internal static string SystemActivityFormatString_5510
		{
			get
			{
				return Resources.ResourceManager.GetString("SystemActivityFormatString_5510", Resources.resourceCulture);
			}
		}

		internal static string SystemErrorFormatString_5510
		{
			get
			{
				return Resources.ResourceManager.GetString("SystemErrorFormatString_5510", Resources.resourceCulture);
			}
		}

		internal static string Unknown
		{
			get
			{
				return Resources.ResourceManager.GetString("Unknown", Resources.resourceCulture);
			}
		}

		internal Resources()
		{
		}
	}
}

namespace LanmeRel.HelpDesk.Resources
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed class Icons
	{
		private static global::System.Resources.ResourceManager _resourceManager;
		private static global::System.Globalization.CultureInfo _resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		private Icons()
		{
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(_resourceManager, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanmeRel.HelpDesk.Resources.Icons", typeof(Icons).Assembly);
					_resourceManager = temp;
				}
				return _resourceManager;
			}
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return _resourceCulture;
			}
			set
			{
				_resourceCulture = value;
			}
		}
		
		public static global::System.Drawing.Icon Administration
		{
			get
			{
				object obj = ResourceManager.GetObject("Administration", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon Agent
		{
			get
			{
				object obj = ResourceManager.GetObject("Agent", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon AgentNotReady
		{
			get
			{
				object obj = ResourceManager.GetObject("AgentNotReady", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon AgentReady
		{
			get
			{
				object obj = ResourceManager.GetObject("AgentReady", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon Agreement
		{
			get
			{
				object obj = ResourceManager.GetObject("Agreement", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon AgreementGroup
		{
			get
			{
				object obj = ResourceManager.GetObject("AgreementGroup", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon Asterisk
		{
			get
			{
				object obj = ResourceManager.GetObject("Asterisk", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon BankHoliday
		{
			get
			{
				object obj = ResourceManager.GetObject("BankHoliday", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon BusinessRelation
		{
			get
			{
				object obj = ResourceManager.GetObject("BusinessRelation", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon Call
		{
			get
			{
				object obj = ResourceManager.GetObject("Call", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon Callcentrum
		{
			get
			{
				object obj = ResourceManager.GetObject("Callcentrum", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon ClosedRequest
		{
			get
			{
				object obj = ResourceManager.GetObject("ClosedRequest", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon Codelists
		{
			get
			{
				object obj = ResourceManager.GetObject("Codelists", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon Customer
		{
			get
			{
				object obj = ResourceManager.GetObject("Customer", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon DeliveredMessage
		{
			get
			{
				object obj = ResourceManager.GetObject("DeliveredMessage", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon EmergencyService
		{
			get
			{
				object obj = ResourceManager.GetObject("EmergencyService", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon Employee
		{
			get
			{
				object obj = ResourceManager.GetObject("Employee", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon favicon
		{
			get
			{
				object obj = ResourceManager.GetObject("favicon", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon InboundCall
		{
			get
			{
				object obj = ResourceManager.GetObject("InboundCall", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon Installation
		{
			get
			{
				object obj = ResourceManager.GetObject("Installation", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon JobCard
		{
			get
			{
				object obj = ResourceManager.GetObject("JobCard", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon Locality
		{
			get
			{
				object obj = ResourceManager.GetObject("Locality", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Bitmap logo
		{
			get
			{
				object obj = ResourceManager.GetObject("logo", _resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		public static global::System.Drawing.Icon Message
		{
			get
			{
				object obj = ResourceManager.GetObject("Message", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon OpenedRequest
		{
			get
			{
				object obj = ResourceManager.GetObject("OpenedRequest", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon OutboundCall
		{
			get
			{
				object obj = ResourceManager.GetObject("OutboundCall", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon Play
		{
			get
			{
				object obj = ResourceManager.GetObject("Play", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon Project
		{
			get
			{
				object obj = ResourceManager.GetObject("Project", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon ProjectGroup
		{
			get
			{
				object obj = ResourceManager.GetObject("ProjectGroup", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon Request
		{
			get
			{
				object obj = ResourceManager.GetObject("Request", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon RequestType
		{
			get
			{
				object obj = ResourceManager.GetObject("RequestType", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon SentMessage
		{
			get
			{
				object obj = ResourceManager.GetObject("SentMessage", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon ServiceLevel
		{
			get
			{
				object obj = ResourceManager.GetObject("ServiceLevel", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		public static global::System.Drawing.Icon Technology
		{
			get
			{
				object obj = ResourceManager.GetObject("Technology", _resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
	}
}

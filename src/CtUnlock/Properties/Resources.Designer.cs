using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace CtUnlock.Properties
{
	[DebuggerNonUserCode]
	[CompilerGenerated]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				bool flag = object.ReferenceEquals(Resources.resourceMan, null);
				if (flag)
				{
					ResourceManager resourceManager = new ResourceManager("CtUnlock.Properties.Resources", typeof(Resources).Assembly);
					Resources.resourceMan = resourceManager;
				}
				return Resources.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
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

		internal static Bitmap Calibrate24
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Calibrate24", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Calibrate32
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Calibrate32", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Calibrate48
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Calibrate48", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Info24
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Info24", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Info32
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Info32", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Info48
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Info48", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Mask24
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Mask24", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Mask32
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Mask32", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Mask48
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Mask48", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap RawData24
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("RawData24", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap RawData32
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("RawData32", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap RawData48
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("RawData48", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Reset128
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Reset128", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Reset24
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Reset24", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Reset32
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Reset32", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Reset48
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Reset48", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Unlock128
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Unlock128", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Unlock24
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Unlock24", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Unlock32
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Unlock32", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Unlock48
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("Unlock48", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap UpdateFW24
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("UpdateFW24", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap UpdateFW32
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("UpdateFW32", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap UpdateFW48
		{
			get
			{
				object @object = Resources.ResourceManager.GetObject("UpdateFW48", Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}
	}
}

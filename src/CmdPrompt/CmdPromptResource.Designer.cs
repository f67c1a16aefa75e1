namespace CmdPrompt
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class CmdPromptResource {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal CmdPromptResource() {
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DFU.Terminal.CmdPromptResource", typeof(CmdPromptResource).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

		internal static string Dfu_Found {
			get {
				return ResourceManager.GetString("Dfu_Found", resourceCulture);
			}
		}
		
		internal static string Dfu_NotFound {
			get {
				return ResourceManager.GetString("Dfu_NotFound", resourceCulture);
			}
		}
		
		internal static string Error {
			get {
				return ResourceManager.GetString("Error", resourceCulture);
			}
		}
		
		internal static string Error_CliNotFound {
			get {
				return ResourceManager.GetString("Error_CliNotFound", resourceCulture);
			}
		}
		
		internal static string Error_DownloadFailed {
			get {
				return ResourceManager.GetString("Error_DownloadFailed", resourceCulture);
			}
		}
		
		internal static string Error_FileNotFound {
			get {
				return ResourceManager.GetString("Error_FileNotFound", resourceCulture);
			}
		}
		
		internal static string Warning_ROP {
			get {
				return ResourceManager.GetString("Warning_ROP", resourceCulture);
			}
		}
    }
}

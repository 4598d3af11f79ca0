/*
 * Xamarin.Forms page whose content is declared in its paired XAML.
 */
namespace NORTAVEL.ViewXml {
	using Xamarin.Forms;
	
	
	public partial class MsgPage : global::Xamarin.Forms.ContentPage {
		
		public MsgPage() {
			// Builds the XAML-declared controls, so it must run first.
			this.InitializeComponent();
		}
	}
}

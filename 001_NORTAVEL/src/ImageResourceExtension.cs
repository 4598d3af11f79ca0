/*
 * Turns a resource path written in XAML into an ImageSource loaded from this assembly's embedded
 * resources, after prefixing "NORTAVEL." to the path.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL
{
    /// <summary>
    /// XAML中引用嵌入的图片资源，例如 {img:ImageResource Images.my.user_right.png}
    /// </summary>
    [ContentProperty(nameof(Source))]
    public class ImageResourceExtension : IMarkupExtension
    {
        public string Source { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // A missing Source gives no image rather than an error.
            return Source == null ? null : ImageSource.FromResource("NORTAVEL." + Source, typeof(ImageResourceExtension).Assembly);
        }
    }
}

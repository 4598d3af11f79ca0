/*
 * Builds the home page's list item templates in code and sizes a list to fit its items. The banner
 * template turns each bound item into a tappable framed image. The news template turns each item
 * into a row with title, abstract, read count and a thumbnail. The extension method sets a
 * ListView's height from its item count and a caller-supplied row height.
 */
using NORTAVEL;
using NORTAVEL.Code;
using NORTAVEL.Model;
using FFImageLoading.Forms;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace NORTAVEL.ViewXml
{
    public partial class HomePage : ContentPage
    {

        /// <summary>
        /// Each banner item becomes an ImageButton, inside a Frame, inside a StackLayout, with
        /// every property taken from the item through bindings.
        /// </summary>
        private DataTemplate CreateBannerTemplate()
        {
            return new DataTemplate(() =>
            {
                var imageButton = new ImageButton
                {
                    Aspect = Aspect.AspectFill,
                    HorizontalOptions = LayoutOptions.Center
                };
                // Handlers are attached inside the factory, so each view the template creates gets
                // its own subscription.
                imageButton.Clicked += ImageButton_Clicked_Banner;
                imageButton.Pressed += ImageButton_Pressed_Banner;
                // Binding Id to CommandParameter carries the bound item's Id on the button that
                // raised the event.
                imageButton.SetBinding(ImageButton.CommandParameterProperty, new Binding("Id"));
                imageButton.SetBinding(ImageButton.SourceProperty, new Binding("ImageUrl"));

                var innerLayout = new StackLayout();
                innerLayout.Children.Add(imageButton);

                var frame = new Frame
                {
                    HasShadow = true,
                    CornerRadius = 5f,
                    Margin = new Thickness(5, 0, 5, 5),
                    Padding = new Thickness(5, 0, 5, 5),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    Content = innerLayout
                };

                // The outer StackLayout is returned as a plain View rather than a ViewCell, unlike
                // the news template.
                var outerLayout = new StackLayout();
                outerLayout.Children.Add(frame);
                return outerLayout;
            });
        }

        /// <summary>
        /// Returns a ViewCell, so the result fits a ListView, the type the extension method below
        /// sizes.
        /// </summary>
        private DataTemplate CreateNewsTemplate()
        {
            return new DataTemplate(() =>
            {
                var titleLabel = new Label
                {
                    HeightRequest = 55,
                    FontAttributes = FontAttributes.Bold,
                    MaxLines = 2,
                    LineBreakMode = LineBreakMode.NoWrap,
                    FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label))
                };
                titleLabel.SetBinding(Label.TextProperty, new Binding("title"));

                var abstractLabel = new Label
                {
                    HeightRequest = 80,
                    FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label)),
                    LineBreakMode = LineBreakMode.TailTruncation,
                    MaxLines = 3
                };
                abstractLabel.SetBinding(Label.TextProperty, new Binding("n_abstract"));

                var readLabel = new Label
                {
                    FontSize = 12,
                    HeightRequest = 20,
                    TextColor = Color.LightGray
                };
                // Formats the bound read count with a fixed suffix after the number.
                readLabel.SetBinding(Label.TextProperty, new Binding("yuedu", stringFormat: "{0}浏览"));

                var textLayout = new StackLayout { Orientation = StackOrientation.Vertical };
                textLayout.Children.Add(titleLabel);
                textLayout.Children.Add(abstractLabel);
                textLayout.Children.Add(readLabel);

                var image = new CachedImage
                {
                    WidthRequest = 80,
                    VerticalOptions = LayoutOptions.Center,
                    Aspect = Aspect.AspectFill,
                    Margin = new Thickness(5)
                };
                // The string format puts a fixed host in front of the item's title_image value, so
                // that value is expected to be a path only.
                image.SetBinding(CachedImage.SourceProperty, new Binding("title_image", stringFormat: "https://api.newsportal.example{0}"));

                // Children are added text first, so the text sits on the left and the thumbnail on
                // the right.
                var rowLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
                rowLayout.Children.Add(textLayout);
                rowLayout.Children.Add(image);

                var frame = new Frame
                {
                    CornerRadius = 10f,
                    HasShadow = true,
                    Padding = new Thickness(8),
                    Margin = new Thickness(12, 2, 12, 12),
                    Content = rowLayout
                };

                return new ViewCell { View = frame };
            });
        }
    }


    public static class ListViewExtension
    {
        public static void setListViewHightAuto(this ListView listView,int RowHight)
        {
            int count = 0;
            // Counts by enumerating because ItemsSource is only an IEnumerable; a null ItemsSource
            // makes this foreach throw.
            foreach (var item in listView.ItemsSource)
            {
                
                count = count + 1;
            }
            // Each row gets RowHight plus 10, and 95 is added once; with RowHight 100 and 3 items,
            // 300 + 30 + 95 = 425, and an empty source gives 95.
            listView.HeightRequest = RowHight*count+10*count+75+20;
        }




    }


}

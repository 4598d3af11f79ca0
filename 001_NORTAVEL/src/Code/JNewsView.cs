/*
 * Fills a vertical stack with news cards built from the records that
 * App.Database.GetShouYeNewsAsync returns, choosing each card's layout from the record's app_buju
 * value. The constructor starts the asynchronous loadmodel, sets a TapViewModel as binding context
 * and installs the stack, so rows appear once the data arrives. Tapping a title or abstract runs
 * the bound TapCommand with the whole record. Clicking an image or button goes through a handler
 * that reloads the record by id and pushes a NewDetailPage bound to it. loadmodel1 builds a flat
 * alternative layout that adds a detail button.
 */
using System;
using NORTAVEL.Model;
using NORTAVEL.ViewModel;
using NORTAVEL.ViewXml;
using Xamarin.Forms;

namespace NORTAVEL.Code
{
    public class JNewsView : ContentView
    {
        public JNewsView()
        {
            // The stack becomes Content while loadmodel may still be awaiting, so the view can
            // show empty first and fill in as rows are added.
            var contentStackLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical
            };
            // loadmodel is async void, so this call returns at its first incomplete await without
            // waiting for any rows to be built.
            loadmodel(contentStackLayout);
            // Rows added later inherit this BindingContext, which is how each tap recognizer's
            // "TapCommand" binding resolves against the TapViewModel built from this view's
            // Navigation.
            BindingContext = new TapViewModel(Navigation);
            Content = contentStackLayout;
        }
        private async void loadmodel(StackLayout stackLayout)
        {
            // The whole result is awaited before any row is built, so all rows are added in one
            // pass; an empty result leaves the stack empty.
            var model=await App.Database.GetShouYeNewsAsync();
            foreach (var r in model)
            {
                var title = new Label
                {
                    Text = r.title,
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 19
                };
                // The abstract is limited to one line and ends with an ellipsis when it is longer.
                var neirong = new Label
                {
                    Text = r.n_abstract,
                    FontAttributes = FontAttributes.Bold,
                    MaxLines = 1,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    TextColor = Color.Gray,
                    FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Button))
                };
                // l is added only in the app_buju == 2 branch, below that row, with a height
                // request of 1.5.
                var l = new Label
                {
                    HeightRequest = 1.5,
                    TextColor = Color.Yellow
                };
                // A value of 0 or 1 gives a framed card with one 180-high image, 3 gives a framed
                // card with three thumbnails in a row, and 2 gives an unframed text-and-image row;
                // any other value adds nothing for that record.
                if (r.app_buju==1 || r.app_buju==0)
                {

                    // title_image is appended straight after the fixed host prefix with no
                    // separator added, so the stored value has to carry its own leading path.
                    var image = new ImageButton
                    {
                        Source = $"https://api.newsfeed.example{r.title_image}",
                        Aspect = Aspect.Fill,
                        HeightRequest = 180,
                        CommandParameter = r.id
                    };
                    // The recognizer gets its command from the binding and its parameter is the
                    // whole record, unlike image clicks, which carry only the id.
                    TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
                    tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "TapCommand");
                    tapGestureRecognizer.CommandParameter = r;
                    title.GestureRecognizers.Add(tapGestureRecognizer);
                    neirong.GestureRecognizers.Add(tapGestureRecognizer);
                    // Image clicks bypass TapCommand; the handler reads the button's
                    // CommandParameter (the id) instead of executing a command.
                    image.Clicked += ImgButton_Clicked_News_Detail;
                    var frame = new Frame
                    {
                        CornerRadius = 10f,
                        Padding = 8,
                        Margin = new Thickness(12, 2, 12, 12),
                        HasShadow = true,
                        Content = new StackLayout
                        {
                            Children = {
                                    title,
                                    neirong,
                                    image
                                }
                        }
                    };
                    stackLayout.Children.Add(frame);
                }
                else if (r.app_buju == 3)
                {
                    // The three thumbnails come from image1, image2 and image3, each 110 wide; all
                    // carry the same id, so clicking any one opens the same article.
                    var image = new ImageButton
                    {
                        Source = $"https://api.newsfeed.example{r.image1}",
                        Aspect = Aspect.AspectFill,
                        WidthRequest = 110,
                        CommandParameter = r.id,
                        HorizontalOptions=LayoutOptions.Start
                    };
                    var image1 = new ImageButton
                    {
                        Source = $"https://api.newsfeed.example{r.image2}",
                        Aspect = Aspect.AspectFill,
                        WidthRequest = 110,
                        CommandParameter = r.id,
                        HorizontalOptions = LayoutOptions.Start
                    };
                    var image2 = new ImageButton
                    {
                        Source = $"https://api.newsfeed.example{r.image3}",
                        Aspect = Aspect.AspectFill,
                        WidthRequest = 110,
                        CommandParameter = r.id,
                        HorizontalOptions = LayoutOptions.Start
                    };
                    var layout = new StackLayout {
                        Children={
                            image,
                            image1,
                            image2
                        },
                        Orientation=StackOrientation.Horizontal};
                    image.Clicked += ImgButton_Clicked_News_Detail;
                    image1.Clicked += ImgButton_Clicked_News_Detail;
                    image2.Clicked += ImgButton_Clicked_News_Detail;
                    TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
                    tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "TapCommand");
                    tapGestureRecognizer.CommandParameter = r;
                    title.GestureRecognizers.Add(tapGestureRecognizer);
                    neirong.GestureRecognizers.Add(tapGestureRecognizer);
                    var frame = new Frame
                    {
                        CornerRadius = 10f,
                        Padding = 8,
                        Margin = new Thickness(12, 2, 12, 12),
                        HasShadow = true,
                        Content = new StackLayout
                        {
                            Children = {
                                    title,
                                    neirong,
                                    layout
                                }
                        }
                    };
                    stackLayout.Children.Add(frame);
                }
                else if (r.app_buju==2)
                {
                    // AspectFit on a white background keeps the whole picture visible inside the
                    // 110-wide slot.
                    var image = new ImageButton
                    {
                        Source = $"https://api.newsfeed.example{r.title_image}",
                        Aspect = Aspect.AspectFit,
                        WidthRequest = 110,
                        BackgroundColor=Color.White,
                        CommandParameter = r.id
                    };
                    var textlayout = new StackLayout 
                    {
                        Children = { title,
                        neirong},
                        Orientation=StackOrientation.Vertical
                    };
                    // Text sits on the left and the image on the right; unlike the other branches,
                    // this row has no Frame and the l separator follows it.
                    var layout = new StackLayout
                    {
                        Children = {
                            textlayout,
                            image
                        },
                        Orientation=StackOrientation.Horizontal
                    };
                    TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
                    tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "TapCommand");
                    tapGestureRecognizer.CommandParameter = r;
                    title.GestureRecognizers.Add(tapGestureRecognizer);
                    neirong.GestureRecognizers.Add(tapGestureRecognizer);
                    image.Clicked += ImgButton_Clicked_News_Detail;
                    // This branch adds two children per record, where the framed branches add one
                    // Frame each.
                    stackLayout.Children.Add(layout);
                    stackLayout.Children.Add(l);
                }
            }
            
            
        }
        /// <summary>
        /// Each record contributes five stacked children: a 180-high image, the title, the
        /// abstract, a horizontal row holding an empty Image, a fixed gray label and a detail
        /// button, and a thin dark rule.
        /// </summary>
        private async void loadmodel1(StackLayout stackLayout)
        {
            var model = await App.Database.GetShouYeNewsAsync();
            foreach (var r in model)
            {
                var image = new ImageButton
                {
                    Source = $"https://api.newsfeed.example{r.title_image}",
                    Aspect = Aspect.Fill,
                    HeightRequest=180,
                    CommandParameter = r.id
                };
                var title = new Label
                {
                    Text = r.title,
                    FontAttributes = FontAttributes.Bold,
                    FontSize=19,
                    Margin=new Thickness(0, 10, 0, 5)
                };
                var neirong = new Label
                {
                    Text = r.n_abstract,
                    FontAttributes = FontAttributes.Bold,
                    TextColor=Color.Gray,
                    Margin = new Thickness(0, 0, 0, 5),
                    FontSize= Device.GetNamedSize(NamedSize.Body, typeof(Button))
                };
                var h = new Label
                {
                    HeightRequest = 0.5,
                    BackgroundColor=Color.FromHex("#333"),
                    Margin=new Thickness(0,10,0,10)
                };
                // The button carries the record id like the images do, and
                // Button_Clicked_News_Detail opens the detail page the same way.
                var button = new Button
                {
                    Text = "查看详情",
                    BackgroundColor=Color.FromHex("#ce3d3a"),
                    TextColor=Color.White,
                    FontSize=Device.GetNamedSize(NamedSize.Body,typeof(Button)),
                    HeightRequest=40,
                    VerticalOptions=LayoutOptions.Center,
                    FontAttributes=FontAttributes.Bold,
                    HorizontalOptions=LayoutOptions.EndAndExpand,
                    WidthRequest=130,
                    CommandParameter=r.id
                };
                button.Clicked += Button_Clicked_News_Detail;
                var dianhua = new StackLayout {
                    Children={
                        new Image
                        {
                        },
                        new Label{Text="010-55501234",HorizontalOptions=LayoutOptions.Start,VerticalOptions=LayoutOptions.Center,TextColor=Color.Gray},
                        button
                    }
                ,Orientation=StackOrientation.Horizontal};
                image.Clicked += ImgButton_Clicked_News_Detail;
                stackLayout.Children.Add(image);
                stackLayout.Children.Add(title);
                stackLayout.Children.Add(neirong);
                stackLayout.Children.Add(dianhua);
                stackLayout.Children.Add(h);
            }
        } 
        /// <summary>
        /// Serves every ImageButton built here. The id travels as text, so for example 42 becomes
        /// "42" and then 42 again for GetNewsAsync. A non-numeric parameter makes Convert.ToInt32
        /// throw a FormatException, and a null one makes ToString throw.
        /// </summary>
        private async void ImgButton_Clicked_News_Detail(object sender, EventArgs e)
        {
            var button = (ImageButton)sender;
            var commandParameter = button.CommandParameter;
            string id = commandParameter.ToString();
            var model = await App.Database.GetNewsAsync(Convert.ToInt32(id));
            // The fetched record becomes the detail page's BindingContext, and the page is pushed
            // onto the navigation stack that hosts this view.
            await Navigation.PushAsync(new NewDetailPage() { BindingContext = model });
        }

        /// <summary>
        /// This runs the same steps as the image handler but casts to Button, so attaching it to
        /// any other control fails with an InvalidCastException.
        /// </summary>
        private async void Button_Clicked_News_Detail(object sender,EventArgs e)
        {
            var button = (Button)sender;
            var commandParameter = button.CommandParameter;
            string id = commandParameter.ToString();
            var model = await App.Database.GetNewsAsync(Convert.ToInt32(id));
            await Navigation.PushAsync(new NewDetailPage() { BindingContext = model });
        }
    }
}

/*
 * Builds a vertical feed of news items and opens a detail page when one is tapped. The constructor
 * creates the outer stack and starts loadmodel, which queries App.Database. For each item it
 * appends a banner, a title, an abstract, a row with a fixed label and a details button, and then
 * a thin divider. The banner and the button both carry the item id and share News_Detail_Clicked,
 * which fetches that item by id and pushes NewDetailPage with it.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;

namespace NORTAVEL.Code
{
    public class ProjectView : ContentView
    {
        public ProjectView()
        { 
            StackLayout content = new StackLayout
            {
                Margin = new Thickness(5, 10, 5, 5),
                Padding = new Thickness(10),
                Orientation = StackOrientation.Vertical,
            };
            // loadmodel is async void, so the constructor does not wait for it; Content is set to
            // the still-empty stack, and rows appear once the query finishes.
            loadmodel(content);

            Content = content;
        }

        private async void loadmodel(StackLayout stackLayout)
        {

            IEnumerable<Model.NewModel> news = await App.Database.GetShouYeNewsAsync();

            foreach (Model.NewModel new_item in news)
            {
                // The image source is the fixed host followed directly by title_image, so a
                // title_image of "/img/a.jpg" yields the host plus "/img/a.jpg".
                ImageButton bannerImage = new ImageButton
                {
                    Aspect = Aspect.AspectFill,
                    Source = string.Format("https://api.newsportal.example{0}", new_item.title_image),
                     CommandParameter = new_item.id
                };

                //标题
                Label labTitle = new Label
                {
                    Text = new_item.title,
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 19,
                    Margin= new Thickness(0,10,0,5),
                };

                //摘要
                Label labAbstract = new Label
                {
                    Text = new_item.n_abstract,
                    FontAttributes = FontAttributes.Bold,
                    TextColor= Color.Gray,
                    FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Button)),
                    Margin = new Thickness(0, 0, 0, 5),
                };


                //分隔线
                Label lab = new Label
                {
                    HeightRequest = 0.5,
                    BackgroundColor = Color.FromHex("#333"),
                    Margin = new Thickness(0, 10, 0, 10),
                };

                //详情按钮
                Button btn = new Button
                {
                    Text = "查看详情",
                    BackgroundColor = Color.FromHex("#ce3d3a"),
                    TextColor = Color.White,
                    FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Button)),
                    HeightRequest = 40,
                    VerticalOptions = LayoutOptions.Center,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    WidthRequest = 130,
                    CommandParameter = new_item.id
                };
                // The banner and the button both open the item's detail page.
                bannerImage.Clicked += News_Detail_Clicked;
                btn.Clicked += News_Detail_Clicked;

                StackLayout stf = new StackLayout
                {
                    Children =
                    {
                        new Image

                        {
                        },
                        new Label
                        {
                            Text = "010-55501234",
                           
                           TextColor = Color.Gray,
                            HorizontalOptions = LayoutOptions.Start,
                            VerticalOptions = LayoutOptions.Center,
                        },
                        btn
                    },
                    Orientation = StackOrientation.Horizontal
                };

                //加载到默认的布局上面
                stackLayout.Children.Add(bannerImage);
                // The order of these adds fixes the order within each item, which ends with the
                // divider separating it from the next item.
                stackLayout.Children.Add(labTitle);
                stackLayout.Children.Add(labAbstract);
                stackLayout.Children.Add(stf);
                stackLayout.Children.Add(lab);
            }
        }

        private async void News_Detail_Clicked(object sender, EventArgs e)
        {
            // The sender decides where the id comes from: a Button gives its own CommandParameter,
            // and anything else is cast to ImageButton, so only those two controls may use this
            // handler.
            var id = sender is Button button ? button.CommandParameter : ((ImageButton)sender).CommandParameter;
            // Convert.ToInt32 turns the boxed id back into an int, and the page is bound to the
            // freshly fetched model rather than to the list item.
            var model = await App.Database.GetNewsAsync(Convert.ToInt32(id));
            await Navigation.PushAsync(new ViewXml.NewDetailPage() { BindingContext = model });
        }
    }
}

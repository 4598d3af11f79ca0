/*
 * Lists question-and-answer entries from App.Database as framed cards and opens a detail page for
 * the chosen one. The constructor sets a QAViewModel as the binding context and then starts
 * loadmodel, which fills the stack after the query completes. Tapping a card's title or answer
 * runs the view model's TapCommand with the whole QAModel. The card's button instead uses the item
 * id to fetch the entry again and push QADetailPage.
 */
using NORTAVEL.Model;
using NORTAVEL.ViewModel;
using NORTAVEL.ViewXml;
using System;
using Xamarin.Forms;

using System.Collections.Generic;

namespace NORTAVEL.Code
{
    public class QAView : ContentView
    {
        public QAView()
        {

             StackLayout content = new StackLayout
             {
                 Orientation = StackOrientation.Vertical,
             };

            // This is set before loadmodel, so the card labels inherit this view model once they
            // sit under Content, and their tap binding can find TapCommand.
            BindingContext = new QAViewModel(Navigation);
         
            loadmodel(content);
            Content = content;
        }

        private async void loadmodel(StackLayout stack)
        {
            IEnumerable<QAModel> all_qa = await App.Database.GetQaMainAsync();

            foreach (QAModel item in all_qa)
            {

                //标题
                Label labTitle = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 18,

                    Text = item.question
                };

                //内容
                Label labContent = new Label
                {
                    Text = item.answers.Replace("&#10;","  "),
                    LineBreakMode = LineBreakMode.TailTruncation,
                    MaxLines = 3,
                    FontSize = 17,
                    TextColor = Color.Gray
                };

             var tapGestureRecognizer = new TapGestureRecognizer();
             // The path resolves against the inherited BindingContext, and a missing TapCommand
             // property leaves taps doing nothing. The parameter is the QAModel itself, not its
             // id.
             tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("TapCommand"));
             tapGestureRecognizer.CommandParameter = item;
             labContent.GestureRecognizers.Add(tapGestureRecognizer);
             // One recognizer instance serves both labels, so tapping either one sends the same
             // command and parameter.
             labTitle.GestureRecognizers.Add(tapGestureRecognizer);

                //问答按钮
                Button btn_qa = new Button
                {

                    FontSize = 12,

                    BackgroundColor = Color.FromHex("#ce3d3a"),

                    WidthRequest = 60,
                    HeightRequest = 35,
                    Padding = new Thickness(10, 0),
                    Text = "问答",
                    
                    TextColor = Color.White,
                    HorizontalOptions = LayoutOptions.Start,
                     VerticalOptions = LayoutOptions.Center,
                     CommandParameter = item.id
                };
                // The button takes a separate path from the labels: its Clicked handler looks the
                // item up again by id.
                btn_qa.Clicked += qalist_ItemSelected;


                //问答标题
                StackLayout qa_title = new StackLayout
                {

                    Children = {

                    btn_qa,
                   labTitle
                    },
                    Orientation = StackOrientation.Horizontal
                };


                //问答Frame控件
                Frame frame = new Frame
                {
                    Padding = 8,
                    Margin = new Thickness(12, 2, 12, 12),
                    CornerRadius = 10,
                    HasShadow = true,

                    Content = new StackLayout
                    {
                        Children = { qa_title, labContent }
                    },
                };

                stack.Children.Add(frame);
            }
            
        }

        async void qalist_ItemSelected(object sender, System.EventArgs e)
        {
            var btn = (Button)sender;
            // CommandParameter holds the boxed int id, which is turned into text and parsed back,
            // so id 7 becomes "7" and then 7 for GetQaAsyncByid.
            string mark = btn.CommandParameter.ToString();
            
            QAModel qadetails = await App.Database.GetQaAsyncByid(Convert.ToInt32(mark));

            await Navigation.PushAsync(new QADetailPage{ BindingContext = qadetails });
        }
    }
}

/*
 * Turns a tap on a news item into navigation: TapCommand wraps OnTapped, which pushes a
 * NewDetailPage bound to the tapped object.
 */
using NORTAVEL.Model;
using NORTAVEL.ViewXml;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Newtonsoft.Json;

namespace NORTAVEL.ViewModel
{
    public class TapViewModel : INotifyPropertyChanged
    {

        ICommand tapCommand;
        INavigation navigation1;  //页面跳到详情所使用
        int taps;
        string numberOfTapsTapped;

        public TapViewModel(INavigation navigation)
        {
            navigation1 = navigation;
            tapCommand = new Command(OnTapped);  //点击事件
        }
        public ICommand TapCommand  //点击事件
        {
            get { return tapCommand; }
        }
        async void OnTapped(object obj)
        {
            // The counter grows by one per tap, before the push, and is not exposed or announced.
            taps++;
            // The command parameter must be a NewModel or null; any other type makes the cast
            // throw.
            await navigation1.PushAsync(new NewDetailPage
            {
                BindingContext = (NewModel)obj
            });

        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}

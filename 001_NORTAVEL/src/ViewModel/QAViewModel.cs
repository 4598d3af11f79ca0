/*
 * Turns a tap on a question item into navigation: TapCommand wraps OnTapped, which pushes a
 * QADetailPage whose binding context is the tapped object.
 */
using NORTAVEL.Model;
using NORTAVEL.ViewXml;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewModel
{
    public class QAViewModel : INotifyPropertyChanged
    {

        ICommand tapCommand;
        INavigation navigation1;  //页面跳到详情所使用
        string numberOfTapsTapped;

        public QAViewModel(INavigation navigation)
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

            // The command parameter must be a QAModel or null; any other type makes the cast
            // throw.
            await navigation1.PushAsync(new QADetailPage
            {
                BindingContext = (QAModel)obj
            });

        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}

/*
 * Backs a login popup: the user name and a verification code are bound in, and LoginCommand
 * becomes executable only once the code has exactly six characters. Executing it validates the
 * input, posts it to the login endpoint off the UI thread, and reports the outcome through
 * ValidateMsg. After a successful login it binds a push alias for the user, stores a local login
 * record, closes all popups and then navigates according to SuccessPush. Navigation and Mpage are
 * supplied by the caller and used only on that success path. Exceptions raised inside the try
 * block end up as ValidateMsg text.
 */
using NORTAVEL.FormsLibrary;
using NORTAVEL.FormsLibrary.FormsVideoLibrary;
using NORTAVEL.Model;
using NORTAVEL.ViewXml;
using NORTAVEL.ViewXml.My;
using NORTAVEL.ViewXml.Project;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;


namespace NORTAVEL.ViewModel
{

    class LoginViewModel : ViewModelBase //属性改变事件通知界面更新
    {

        /// <summary>
        /// LoginUserValidator decides which LoginUser values pass; only the first error it reports
        /// is ever shown.
        /// </summary>
        private readonly IValidator _validator;

        public INavigation Navigation { get; set; }
        /// <summary>
        /// Chooses the page to open after a successful login; null or an unmatched value just
        /// closes the popups.
        /// </summary>
        public string SuccessPush { get; set; }
        public Page Mpage { get; set; }
        /// <summary>
        /// Created on the first execution and then reused, with UserName and Vcode overwritten on
        /// every attempt.
        /// </summary>
        public LoginUser LoginUserIns { get; set; } //登录实体对象


        public LoginViewModel()
        {
            _validator = new LoginUserValidator();
        }
        private string userName = string.Empty;
        public string UserName
        {
            get { return userName; }
            set
            {
                SetProperty(ref userName, value);
            }
        }


        private string password = string.Empty;
        public string Password
        {
            get => password;
            set
            {
                SetProperty(ref password, value);
            }
        }


        private string vcode = string.Empty;
        public string Vcode
        {
            get => vcode;
            set
            {
                // Re-evaluates the six-character rule on every set, even when the value is
                // unchanged; reading LoginCommand here also creates the command if no binding has
                // done so yet.
                SetProperty(ref vcode, value);
                ((Command)LoginCommand).ChangeCanExecute();
            }
        }



        ICommand loginCommand;
        /// <summary>
        /// vcode?.Length guards against null, so a null code counts as not six characters; e.g.
        /// "12345" keeps the command disabled and "123456" enables it.
        /// </summary>
        public ICommand LoginCommand => loginCommand ?? (loginCommand = new Command(ExecuteLoginCommand, o => vcode?.Length == 6));//验证码 6 位才可登录
        private string validateMsg;
        public string ValidateMsg
        {
            get { return validateMsg; }
            set
            {
                SetProperty(ref validateMsg, value);
            }
        }
        /// <summary>
        /// Being async void, this cannot be awaited by the command, so failures are caught here and
        /// shown through ValidateMsg.
        /// </summary>
        async void ExecuteLoginCommand(object obj)
        {
            try
            {
                if (LoginUserIns == null)
                {
                    LoginUserIns = new LoginUser();
                }
                LoginUserIns.UserName = userName;
                LoginUserIns.Vcode = vcode;

                ValidationContext<object> context = new ValidationContext<object>(LoginUserIns);
                var results = _validator.Validate(context);
                // Input that fails validation never reaches the network.
                if (results.IsValid)
                {
                    // AdminLogin runs on the thread pool, so the UI thread is free during the
                    // request. Anything it throws, such as a response without StatusCode, lands in
                    // the catch below.
                    var result = await Task.Run(() => AdminLogin(userName, vcode));
                    if (!result)
                    {
                        ValidateMsg = "失败!";
                    }
                    else
                    {
                        //登录成功

                        ValidateMsg = "登录成功!";




                        #region 推送别名
                        // DependencyService.Get returns null when no platform implementation is
                        // registered, in which case the alias step is skipped.
                        IJpushBind jpushbind = DependencyService.Get<IJpushBind>(DependencyFetchTarget.GlobalInstance);
                        if (jpushbind != null)
                        {
                            jpushbind.Bind(UserName);
                        }

                        #endregion

                        #region 登录日志
                        List<UserLoginModel> items = new List<UserLoginModel>();
                        UserLoginModel itm = new UserLoginModel();

                        itm.phone = UserName;
                        itm.datetime = DateTime.Now;
                        items.Add(itm);
                        // Each successful login adds one record holding the user name and the
                        // local time.
                        await App.Database.SaveUserLoginAsync(items);//保存登录日志到本地


                        #endregion

                        // This runs before any SuccessPush navigation, so the following pages are
                        // pushed once no popup is left open.
                        await PopupNavigation.Instance.PopAllAsync(true);//关闭弹出的登录页面

                        //推送跳转
                        switch (SuccessPush)
                        {
                            case "redpack":
                                // The reply body is compared as text with "0"; any other body,
                                // e.g. "1", triggers the gift alert, and a null Body throws into
                                // the catch below.
                                var result1 = await Task.Run(() => SendHttp.Get(MyApiHelper.addUserCardsTest1 + UserName));
                                if (result1.Body.ToString() != "0")
                                {
                                    // The alert is queued on the main thread and not awaited, so
                                    // this method returns first; MyCards opens only if the user
                                    // taps the accept button, for which DisplayAlert returns true,
                                    // and Mpage and Navigation must be set by then.
                                    Device.BeginInvokeOnMainThread(async () =>
                                    {
                                        bool answer = await Mpage.DisplayAlert("注册提示", "恭喜您，获得100元投资礼券", "确定", "关闭");
                                        if (answer)
                                        {
                                            await Navigation.PushAsync(new MyCards());
                                        }
                                    });
                                }
                                break;

                            
                            // The remaining cases push a page with a constant id through
                            // Navigation, which must be non-null here.
                            case "qt":
                                await Navigation.PushAsync(new ConfirmationPage(25));
                                break;
                            case "qt2":
                                await Navigation.PushAsync(new ConfirmationPage(26));
                                break;
                            case "project_detail":
                                await Navigation.PushAsync(new ProjectDetailPage(21));
                                break;
                            case "project_detail25":
                                await Navigation.PushAsync(new ProjectDetailPage(25));
                                break;
                            case "project_detail26":
                                await Navigation.PushAsync(new ProjectDetailPage(26));
                                break;
                            case "myContent":
                                await Navigation.PushAsync(new MyContentPage(1));
                                break;
                        }
                    }
                }
                else
                {

                    if (results.Errors.Count > 0)
                    {
                        // Only the first failure message is shown.
                        ValidateMsg = results.Errors[0].ErrorMessage;
                    }

                    else
                    {
                        ValidateMsg = "登录失败!";
                    }
                }
            }
            catch (Exception ex)
            {

                // The exception's message is shown as is, whether it came from the request, the
                // database or navigation.
                ValidateMsg = ex.Message;
            }

            await Task.FromResult("");
        }

        /// <summary>
        /// Returns true only when the server replies with StatusCode "0"; the phone parameter
        /// receives the user name.
        /// </summary>
        private bool AdminLogin(string phone, string vcode)
        {
            string url =MyApiHelper.getLogin;//接口地址
            //发http请求

            JObject json = new JObject();
            // The body sent is {"appId":1,"cardNo":<user name>,"vCode":<code>}, posted as
            // application/json.
            json.Add("appId", 1);
            json.Add("cardNo", phone);
            json.Add("vCode", vcode);
            string dataJson = json.ToString();
            string jsonType = "application/json";
            string content = SendHttp.Post(url, null, dataJson, jsonType);
            // A null or empty reply counts as failure without being parsed.
            if (!string.IsNullOrEmpty(content))
            {


                // The cast needs a JSON object at the top level; an array or a bare value throws
                // InvalidCastException.
                JObject reply = (JObject)JsonConvert.DeserializeObject(content);
                // A numeric 0 and the string "0" both give "0" here, so either counts as success,
                // while e.g. StatusCode 1 returns false.
                if (reply["StatusCode"].ToString() == "0")
                {

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else { return false; }
        }
    }






}

/*
 * Shows one news item in a web view. On appearing, it reads the id from the `nid` label and loads
 * the item from the local database, falling back to the news API when the item isn't cached. It
 * also reports a read to the server and builds an HTML page from the escaped title, author and
 * date plus the raw body markup. Two buttons publish the held model through MessagingCenter for
 * sharing.
 */
using System;

using System.Collections.Generic;

using System.Net;

using NORTAVEL.Model;

using Xamarin.Forms;

using Newtonsoft.Json;

using NORTAVEL.FormsLibrary;


namespace NORTAVEL.ViewXml
{
	public partial class NewDetailPage : ContentPage
	{
		/// <summary>
		/// Replaced in OnAppearing; the share handlers send whatever instance is held when clicked.
		/// </summary>
		NewModel model = new NewModel();

		public NewDetailPage()
		{
			InitializeComponent();
		}

		protected override async void OnAppearing()
		{
			base.OnAppearing();

			// Non-numeric text throws a FormatException here; null text gives 0.
			int id = Convert.ToInt32(nid.Text);

			double fsize_px = 18;
			double fsize_px1 = fsize_px;
			// On iOS the CSS pixel size is 23 divided by Helper.flag; elsewhere it stays 18.
			if (Device.RuntimePlatform == "iOS")
			{
				fsize_px = 23;
				fsize_px1 = fsize_px / Helper.flag;
			}

			model = await App.Database.GetNewsAsync(id);

			SendHttp.EasyGet(MyApiHelper.getNewsRead + "?id=" + id.ToString(), null, null);
			if (model != null)
			{
				// The read count is bumped only for locally cached items, and the save isn't
				// awaited.
				model.yuedu = model.yuedu + 1;
				App.Database.SaveNewsAsync(model);
			}

			if (model == null)
			{
				// This fallback is a blocking GET, and indexing [0] needs at least one returned
				// item.
				List<NewModel> dt = JsonConvert.DeserializeObject<List<NewModel>>(SendHttp.Get(MyApiHelper.getNews + "?id=" + id.ToString(), null, null).Body.ToString());
				model = dt[0];
			}

			string mystyle, final; 

			mystyle = "<style>html{font-size:" + fsize_px1.ToString() + "px} " +
				".shownews img{max-width:100%}  .shownews p img{width:100%;margin:0;padding:0;} " +
				".shownews p{text-indent:0 !important;letter-spacing:1.1;margin-top:1rem; font-size:1rem;line-height:1.5rem;padding:0;} " +
				".shownews .m_time{font-size:1rem;line-height:1.5rem;color:#999;}</style>";
			// myHtmlStr.Text is inserted without encoding, so the body keeps its markup.
			final = "<html><meta name='applicable-device' content='mobile'> <head>" + mystyle + "</head><body style=\"font-size:" + fsize_px1.ToString() + "px\">" +
				"<h3>" + HtmlText(model.title) + "</h3>" +
				"<div class=\"m_time\">" + HtmlText(model.create_name) + "——" + HtmlText(model.create_date) + "</div>" +
				"<div style=\"text-align:justify;font-size:" + fsize_px1.ToString() + "px\"" +
				"class=\"content sub_news\"> <div class=\"shownews\">" + myHtmlStr.Text + "</div>" +
				"</div></body></html>";

			myHtml.Html = final;
			myWebView.Source = myHtml;
		}

		private static string HtmlText(object value)
		{
			// Convert.ToString turns null into an empty string before HTML-encoding.
			return WebUtility.HtmlEncode(Convert.ToString(value));
		}

        private void ImageButton_Clicked_wx(object sender, EventArgs e)
        {
			MessagingCenter.Send<object, NewModel>(new object(), PubSubMessage.ShareToFriend, model);
        }

        private void ImageButton_Clicked_pyq(object sender, EventArgs e)
        {
			MessagingCenter.Send<object, NewModel>(new object(), PubSubMessage.ShareToTimeline, model);
		}
    }
}

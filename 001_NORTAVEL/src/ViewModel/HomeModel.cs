/*
 * Builds fixed in-memory data for a home screen. The constructor fills Banners with seven local
 * images and JNewsList with five identical news entries. HNewsList and labels stay null because
 * nothing here assigns them. The class does not implement INotifyPropertyChanged, so later changes
 * to IsBusy or the lists are not announced to bindings.
 */
using NORTAVEL.FormsLibrary;
using NORTAVEL.Model;
using System.Collections.Generic;
using System.Net.Http;
using Xamarin.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace NORTAVEL.ViewModel
{
    public class HomeModel 
    {
        public IList<ImgDetail> Banners { get; private set; }
        public IList<string> labels { get; private set; }
        public IList<NewModel> JNewsList { get; set; }
        public IList<NewModel> HNewsList { get; set; }
        /// <summary>
        /// A plain flag with no notification; bindings see only the value present when they first
        /// read it.
        /// </summary>
        public bool IsBusy { get; set; }
        public HomeModel()
        {
            
            // Both lists exist as soon as the object is constructed, so bindings can read them at
            // once.
            CreateBannersCollection();
            CreateJNewsCollection();
        }

        private void CreateBannersCollection()
        {
            // Only the first banner has a Name; the rest carry just an Id and a local image file
            // name, so a binding to Name sees null for Ids 2 to 7.
            Banners = new List<ImgDetail>
            {
                new ImgDetail() { Id = 1, Name="第一张banner" ,ImageUrl = "banner_1.jpeg"},
                new ImgDetail() { Id = 2,   ImageUrl = "banner_2.jpeg"},
                new ImgDetail() { Id = 3,   ImageUrl = "banner_3.jpeg"},
                new ImgDetail() { Id = 4,   ImageUrl = "banner_4.jpeg"},
                new ImgDetail() { Id = 5,   ImageUrl = "banner_5.jpeg"},
                new ImgDetail() { Id = 6,   ImageUrl = "banner_6.jpeg"},
                new ImgDetail() { Id = 7,   ImageUrl = "banner_7.jpeg"},
            };
        }
        //创建暂时本地新闻资讯数据集合
        private void CreateJNewsCollection()
        {
            // All five entries repeat the same image address, title and abstract, and the image is
            // a remote address while the banners use local files.
            JNewsList = new List<NewModel>
            {
                new NewModel() { title_image = "https://api.sample.example//UpLoad/2020-03-03/6599b7900cd84f69bd42244a337a52a0.jpg",
                    title="示例科技项目2019年度业绩翻5倍！",n_abstract="2019年示例科技全年实现过千万的销售，业绩是2018年的5倍！荣获国家高新技术企业、技术先进型服务企业等多项殊荣，对外估值超过8000万！" },
                new NewModel() { title_image = "https://api.sample.example//UpLoad/2020-03-03/6599b7900cd84f69bd42244a337a52a0.jpg",
                    title="示例科技项目2019年度业绩翻5倍！",n_abstract="2019年示例科技全年实现过千万的销售，业绩是2018年的5倍！荣获国家高新技术企业、技术先进型服务企业等多项殊荣，对外估值超过8000万！" },
                new NewModel() { title_image = "https://api.sample.example//UpLoad/2020-03-03/6599b7900cd84f69bd42244a337a52a0.jpg",
                    title="示例科技项目2019年度业绩翻5倍！",n_abstract="2019年示例科技全年实现过千万的销售，业绩是2018年的5倍！荣获国家高新技术企业、技术先进型服务企业等多项殊荣，对外估值超过8000万！" },
                new NewModel() { title_image = "https://api.sample.example//UpLoad/2020-03-03/6599b7900cd84f69bd42244a337a52a0.jpg",
                    title="示例科技项目2019年度业绩翻5倍！",n_abstract="2019年示例科技全年实现过千万的销售，业绩是2018年的5倍！荣获国家高新技术企业、技术先进型服务企业等多项殊荣，对外估值超过8000万！" },
                new NewModel() { title_image = "https://api.sample.example//UpLoad/2020-03-03/6599b7900cd84f69bd42244a337a52a0.jpg",
                    title="示例科技项目2019年度业绩翻5倍！",n_abstract="2019年示例科技全年实现过千万的销售，业绩是2018年的5倍！荣获国家高新技术企业、技术先进型服务企业等多项殊荣，对外估值超过8000万！" },


            };
        }

        private void CreateHNewsCollection()
        {
        }
    }
}

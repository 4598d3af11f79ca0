/*
 * Defines the app's record shapes: NewModel gets its id, flag and timestamps from MyBaseModel,
 * while QAModel and UserDetail stand alone. MyBaseModel keeps each timestamp as a private DateTime
 * and exposes it as a string that parses on write and formats on read, so callers exchange text
 * while the object holds a typed value.
 */
using System;


namespace NORTAVEL.Model
{

    /// <summary>
    /// 新闻模型
    /// </summary>
    public class NewModel : MyBaseModel
    {

        public int n { get; set; }
        public string title { get; set; }
        public string title_image { get; set; }
        public string image1 { get; set; }
        public string image2 { get; set; }
        public string image3 { get; set; }
        public string n_abstract { get; set; }
        public string n_content { get; set; }
        public string create_name { get; set; }
        public string keywords { get; set; }
        public int is_zhiding { get; set; }
        public int is_shouye { get; set; }
        public int px_id { get; set; }
        public int type { get; set; }

        public int yuedu { get; set; }
        public int dianzan { get; set; }
        public int app_buju { get; set; }
        public int app_touZiMiJi { get; set; }
        public int app_chengGongAnLi { get; set; }

    }

    /// <summary>
    /// 智能客服模型
    /// </summary>
    public class QAModel
    {
        /// <summary>
        /// QAModel does not derive from MyBaseModel, so its id has no primary-key attribute and it
        /// carries no flag or date fields.
        /// </summary>
        public int id { get; set; }
        public string question { get; set; }
        public string answers { get; set; }
        public string phone { get; set; }
        public int shouye { get; set; }
        public int zhiding { get; set; }
        public int px { get; set; }
    }

    /// <summary>
    /// 所有的基础模型
    /// </summary>
    public class MyBaseModel
    {

        public MyBaseModel() { }

        // 本地新闻表按 id 更新和删除
        [SQLite.PrimaryKey]
        public int id { get; set; }
        public int flag { get; set; }
        /// <summary>
        ///创建日期
        /// </summary>
        private DateTime _create_date { get; set; }

        /// <summary>
        /// Reads format to minute precision, so seconds set through this property are lost on the
        /// next get; the slashes and colon follow the current culture's separators.
        /// </summary>
        public string create_date
        {
            get { return _create_date.ToString("yyyy/MM/dd HH:mm"); }
            // A null string stores DateTime.MinValue, while a non-null string that
            // Convert.ToDateTime cannot parse under the current culture throws instead of
            // defaulting.
            set { _create_date = value == null ? DateTime.MinValue : Convert.ToDateTime(value); }
        }

        private DateTime _update_date { get; set; }

        public string update_date
        {
            get { return _update_date.ToString("yyyy/MM/dd HH:mm"); }
            // Same null and parse behavior as create_date.
            set { _update_date = value == null ? DateTime.MinValue : Convert.ToDateTime(value); }
        }

    }


    /// <summary>
    /// 用户详情模型
    /// </summary>
    public class UserDetail
    {
        private double _Money;
        public UserDetail() { }
        public string Name { get; set; }
        public string IdCard { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public double Money
        {
            get { return _Money; }
            set
            {
                // Zero is replaced with 1, so Money never reads 0 after a set; negative amounts
                // pass through unchanged, and an instance never set still reads 0.
                if (value == 0) { _Money = 1; return; }
                _Money = value;
            }
        }
        public int ProId { get; set; }
    }
}

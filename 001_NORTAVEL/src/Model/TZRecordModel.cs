/*
 * Describes one investment record, inheriting id, flag and the string timestamps from MyBaseModel
 * and adding signing, payment, project and bank fields. Two read-only flags are computed from
 * string fields on each access, and the start and end dates use the same parse-on-set,
 * format-on-get pattern as the base class but at day precision. Nothing here ties the numeric
 * amounts and states to their text companions, so each pair must be filled consistently by whoever
 * populates the object.
 */
using System;

namespace NORTAVEL.Model
{
    /// <summary>
    /// 投资记录
    /// </summary>
    public class TZRecordModel : MyBaseModel
    {
        public TZRecordModel()
        { }
        /// <summary>
        /// 签章Id
        /// </summary>
        public string esign_flowId { get; set; }
        /// <summary>
        /// 盖章合同Id
        /// </summary>
        public string gaizhang { get; set; }
        /// <summary>
        /// 支付状态
        /// </summary>
        public string pay { get; set; }
        /// <summary>
        /// 合同
        /// </summary>
        public string hetong { get; set; }
        /// <summary>
        /// 是否合同
        /// </summary>
        public bool is_hetong
        {
            get
            {
                // Any non-null, non-empty hetong counts, including a whitespace-only string.
                if (string.IsNullOrEmpty(hetong))
                {
                    return false;
                }
                else
                {
                    return true;

                }
            }
        }
        /// <summary>
        /// 是否待支付
        /// </summary>
        public bool is_zhifu
        {
            get
            {
                // Ordinal, case-sensitive match against the exact literal; a null pay or one with
                // extra whitespace yields false.
                if (pay == "待支付")
                {
                    return true;
                }
                else
                {
                    return false;

                }
            }
        }

        public string esgin_accountId { get; set; }
        public string esgin_authorizedAccountId { get; set; }
        public string esgin_pdf { get; set; }
        public int meiJunQi_state { get; set; }
        public int geren_state { get; set; }
        public int gaizhang_state { get; set; }
        public int sign_state { get; set; }
        public string pro_company { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string id_card { get; set; }
        public string sign_type { get; set; }
        public int sign_year { get; set; }
        public string fenhong_type { get; set; }
        public int pay_state { get; set; }
        /// <summary>
        /// my_money, mange_money and pro_guzhi are independent of my_money_big, mange_money_big and
        /// pro_guzhi_big; setting one does not update the other.
        /// </summary>
        public decimal my_money { get; set; }
        public decimal mange_money { get; set; }
        public string my_money_big { get; set; }
        public string money_heji_big { get; set; }
        public string mange_money_big { get; set; }
        public int pro_id { get; set; }
        public string pro_name { get; set; }
        public decimal pro_guzhi { get; set; }
        public string pro_guquan_zhanbi { get; set; }

        public string email { get; set; }
        public string address { get; set; }
        public string pro_guzhi_big { get; set; }
        public string bank_name_address { get; set; }
        public string bank_card { get; set; }
        public string description { get; set; }
        public string image { get; set; }
        public string sign_type_string { get; set; }
        public string pay_state_string { get; set; }

        /// <summary>
        /// 开始日期
        /// </summary>

        private DateTime _begin_date { get; set; }

        public string begin_date
        {
            // Formats without a time part, so any time of day set here is dropped when read back.
            get { return _begin_date.ToString("yyyy/MM/dd"); }
            // Null stores DateTime.MinValue; unparseable text makes Convert.ToDateTime throw.
            set { _begin_date = value == null ? DateTime.MinValue : Convert.ToDateTime(value); }
        }

        private DateTime _end_date { get; set; }

        public string end_date
        {
            get { return _end_date.ToString("yyyy/MM/dd"); }
            // Same null and parse behavior as begin_date.
            set { _end_date = value == null ? DateTime.MinValue : Convert.ToDateTime(value); }
        }

    }
}

/*
 * Describes one card voucher for binding, with raw server fields plus read-only properties that
 * format them for display. The end time is stored as a private DateTime behind the string property
 * end_time, which parses on set and formats on get. is_end_time compares that stored value with
 * one fixed date. The amount exists as a decimal and as a rounded whole-number string, which the
 * one-line caption str reuses.
 */
using System;

namespace NORTAVEL.Model
{
     public class CardModel : MyBaseModel
    {
        public CardModel()
        {

        }
        /// <summary>
        /// 卡券一行卡券名字
        /// </summary>
        public string str
        { 
            get 
            {
               
                    // Builds the caption from name and card_money_str plus a fixed suffix, e.g.
                    // name "A" and card_money 99.6 give "A   ¥100" followed by that suffix; the
                    // end time is not consulted.
                    return this.name + "   ¥" + this.card_money_str + "  长期";
                
                
            } 
        }
        public int card_type { get; set; }//卡券类型 1优惠券  2代金券

        DateTime _end_time { get; set; }//有效时间-结束时间
        public string end_time
        {
            get
            {
                // The "/" in the format is replaced by the current culture's date separator; if
                // end_time was never set or was set to null, this prints DateTime.MinValue, e.g.
                // 0001/01/01.
                return _end_time.ToString("yyyy/MM/dd");
            }
            set
            {

                //值判断，预防JSON返回的是null
                _end_time = value == null ? DateTime.MinValue : Convert.ToDateTime(value);
            }
        }
        public bool is_end_time
        {
            get
            {
                // Only an exact match yields true: an end time on that day but at any other time
                // of day gives false, and the literal is parsed with the current culture on every
                // read.
                if (_end_time == Convert.ToDateTime("2099/09/09 00:00"))
                {
                    return true;
                }
                else { return false; }
            }

        }
        public int user_type { get; set; }//是否可用
        public bool is_usertype_false //是否不可用
        {
            get 
            {
                // is_usertype_false and is_usertype are exact opposites: user_type 1 gives true
                // here and false there, and every other value, including the default 0, gives the
                // reverse.
                if (this.user_type == 1)
                {
                    return true;
                }
                else
                    return false;
            }
        }
        public bool is_usertype//是否可用
        {
            get
            {
                if (this.user_type == 1)
                {
                    return false;
                }
                else
                    return true;
            }
        }
        public double card_zhekou { get; set; }//折扣
        public decimal card_money { get; set; }

        public string card_money_str
        {
            // Convert.ToInt32 rounds to the nearest integer with halves going to even, so 12.5
            // shows as 12 and 13.5 as 14; amounts beyond the int range throw OverflowException.
            get { return Convert.ToInt32(card_money).ToString(); }
        }
        /// <summary>
        /// 卡券满减-限额金额
        /// </summary>
        public decimal card_manjian_xian_e { get; set; }
        public string image { get; set; }//卡券图片
        public string create_name { get; set; }//创建者名称   卡券名称也是这个
        public string describe { get; set; }//卡券描述
        public string phone { get; set; }//手机号
        public int card_id { get; set; }//卡券ID
        public int create_channel { get; set; }//创建卡券的渠道
        public string create_channel_string { get; set; }
        public string create_type_string { get; set; }//创建卡券的途径
        public string card_restrict { get; set; }//卡券限制
        public int you_xiao_qi { get; set; }//卡券期限
        public string name { get; set; }//卡券名称
    }
}

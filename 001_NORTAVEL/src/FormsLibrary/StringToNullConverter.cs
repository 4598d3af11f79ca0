/*
 * Formats a bound value for display: null becomes "", and anything else becomes its ToString with
 * each literal "&#10;" replaced by two spaces.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NORTAVEL.FormsLibrary
{
    /// <summary>
    /// 问答内容显示：空内容显示为空字符串，换行实体 &amp;#10; 换成空格
    /// </summary>
    public class StringToNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? "" : value.ToString().Replace("&#10;", "  ");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Bindings using this converter must be one-way, since writing back throws.
            throw new NotSupportedException();
        }
    }
}

namespace NORTAVEL
{
    /// <summary>
    /// 屏幕尺寸换算：设计稿像素除以 flag 得到布局单位
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// 屏幕缩放比例，由平台设置，默认1
        /// </summary>
        public static double flag = 1;

        public PxConverter px { get; } = new PxConverter();

        public class PxConverter
        {
            public double this[int px] => px / flag;
        }
    }
}

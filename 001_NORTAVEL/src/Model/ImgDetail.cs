/*
 * Plain data holder for one image entry; HomeModel fills Id, ImageUrl and sometimes Name for its
 * banners.
 */
namespace NORTAVEL.Model
{
    public class ImgDetail
    {
        public ImgDetail()
        {

        }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
        public string Details { get; set; }
        public string ImageUrl { get; set; }
    }
}

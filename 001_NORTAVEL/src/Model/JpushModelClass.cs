/*
 * Holds a Key and Id string pair and adds no behaviour.
 */
namespace NORTAVEL.Model
{
    public class JpushModelClass
    {
        public JpushModelClass()
        {
        
        }
        public string Key { get; set; }
        public string Id { get; set; }
    }
}

/*
 * Holds three text values, Text, value and Style, together as one item.
 */
namespace DataBaseLibrary
{
   public struct list_Item
    {
        public string Text;
        public string value;
        public string Style;
    }
}

using System.Windows.Forms;

namespace ElvaLinPublicClass
{
    public static class Extension
    {
        /// <summary>
        /// True only for non-null text of length one or more; whitespace counts as content.
        /// </summary>
        public static bool IsEmpty(this string In)
        {
            if (In == null || In.Length < 1 || (In == string.Empty))
            {
                return false;
            }
            return true;
        }
    }
}

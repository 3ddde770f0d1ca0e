/*
 * String extension helpers: a length check and an encryption shortcut that hands the text and key
 * to PassWordHelper.Des3.
 */
using System.Windows.Forms;

namespace ElvaLinPublicClass
{
    public static class Extension
    {
        public static bool IsEmpty(this string In)
        {
            if (In == null || In.Length < 1 || (In == string.Empty))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 3DES 加密，见 PassWordHelper.Des3。
        /// </summary>
        public static string Encrypt(this string In, object key)
        {
            // The key must be a string or null; any other type throws InvalidCastException at this
            // cast.
            return PassWordHelper.Des3(In, (string)key);
        }
    }
}

/*
 * Each character of the text is XORed with the key, but only when called from this same assembly;
 * any other caller gets null.
 */
using System.Reflection;
using System.Text;

internal class Module1
{
    public static string SERT(string text, int key)
    {
        if (Assembly.GetExecutingAssembly().FullName == Assembly.GetCallingAssembly().FullName)
        {
            StringBuilder x = new StringBuilder();
            string s = text;
            for (int num = 0; num < s.Length; num++)
            {
                char c = s[num];
                // The cast to char keeps only the key's low 16 bits.
                x.Append((char)(c ^ key));
            }
            return x.ToString();
        }
        return null;
    }
}

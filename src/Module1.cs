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
            StringBuilder result = new StringBuilder();
            for (int num = 0; num < text.Length; num++)
            {
                char c = text[num];
                // The cast to char keeps only the key's low 16 bits.
                result.Append((char)(c ^ key));
            }
            return result.ToString();
        }
        return null;
    }
}

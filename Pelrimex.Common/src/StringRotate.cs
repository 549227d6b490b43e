/*
 * Shifts each character by 127: codes up to 127 go up and higher ones down, e.g. A (65) becomes
 * 192, which turns back into A.
 */
#region Using


#endregion

namespace Pelrimex.Common
{
    public class StringRotate
    {
        // Rotate 127 chars ASCII
        public static string Rotate127(string input)
        {
            char[] ca = input.ToCharArray();
            string chaine = "";
            int ch;
            foreach (char c in ca)
            {
                ch = (int)c;
                if (ch <= 127)
                    chaine += (char)(ch + 127);
                else
                    chaine += (char)(ch - 127);
            }
            return chaine;
        }
    }
}

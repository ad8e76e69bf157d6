/*
 * Turns a string into pinyin initials one character at a time. Each character is encoded to
 * GB2312. A two-byte result is mapped through ascending code ranges to a lowercase letter, and
 * anything else is copied unchanged, so the output is as long as the input.
 */
using System.Text;

/// <summary>
/// YX_GetPinYin 的摘要说明
/// </summary>
public class YX_GetPinYin
{
	/// <summary>
	/// Holds no state; the instance exists only to call GetPinYin.
	/// </summary>
	public YX_GetPinYin()
	{
	}
    /// <summary>
    /// 获得字符串的中文拼音
    /// </summary>
    /// <param name="text">字符串</param>
    /// <returns>字符串的中文拼音</returns>
    //传入中文返回拼音
    public string GetPinYin(string text)
    {
        char chPY;
        byte[] arrCN;
        // A null text throws here. The capacity equals the input length because exactly one char
        // is appended per input char.
        StringBuilder sbPY = new StringBuilder(text.Length);
        char ch;
        int i;
        foreach (char cTemp in text)
        {
            ch = cTemp;
            // Each char is encoded on its own, and one-byte results such as ASCII skip the range
            // lookup.
            arrCN = System.Text.Encoding.GetEncoding("gb2312").GetBytes(new char[] { ch });
            if (arrCN.Length == 2)
            {
                // The first byte is taken as the high byte. Example: bytes 200 and 100 give
                // 200*256+100 = 51300, which is at least 50906 and below 51387, so the chain
                // yields 'q'.
                i = arrCN[0] * 256 + arrCN[1];
                // The bounds rise strictly, so the first bound that i is below picks the letter.
                // Only the 23 letters listed can appear.
                if (i < 45217)
                {
                    chPY = ch;
                }
                else if (i < 45253)
                {
                    chPY = 'a';
                }
                else if (i < 45761)
                {
                    chPY = 'b';
                }
                else if (i < 46318)
                {
                    chPY = 'c';
                }
                else if (i < 46826)
                {
                    chPY = 'd';
                }
                else if (i < 47010)
                {
                    chPY = 'e';
                }
                else if (i < 47297)
                {
                    chPY = 'f';
                }
                else if (i < 47614)
                {
                    chPY = 'g';
                }
                else if (i < 48119)
                {
                    chPY = 'h';
                }
                else if (i < 49062)
                {
                    chPY = 'j';
                }
                else if (i < 49324)
                {
                    chPY = 'k';
                }
                else if (i < 49896)
                {
                    chPY = 'l';
                }
                else if (i < 50371)
                {
                    chPY = 'm';
                }
                else if (i < 50614)
                {
                    chPY = 'n';
                }
                else if (i < 50622)
                {
                    chPY = 'o';
                }
                else if (i < 50906)
                {
                    chPY = 'p';
                }
                else if (i < 51387)
                {
                    chPY = 'q';
                }
                else if (i < 51446)
                {
                    chPY = 'r';
                }
                else if (i < 52218)
                {
                    chPY = 's';
                }
                else if (i < 52698)
                {
                    chPY = 't';
                }
                else if (i < 52980)
                {
                    chPY = 'w';
                }
                else if (i < 53689)
                {
                    chPY = 'x';
                }
                else if (i < 54481)
                {
                    chPY = 'y';
                }
                else if (i < 55290)
                {
                    chPY = 'z';
                }
                else
                {
                    // Codes at or above the last bound keep the original character, as do codes
                    // below the first bound.
                    chPY = ch;
                }
            }
            else
            {
                chPY = ch;
            }
            sbPY.Append(chPY);
        }
        return sbPY.ToString();
    }
}

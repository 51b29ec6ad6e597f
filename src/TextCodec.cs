using System;
using System.Text;

/// <summary>
/// Prepares Persian and Arabic text for drawing without a shaping engine: Shape picks the contextual
/// letter forms (Arabic Presentation Forms), ToVisualOrder puts each line into visual (right-to-left) order.
/// </summary>
public static class TextCodec
{
    // isolated presentation form of U+0621..U+064A (0: none), and its number of forms (1, 2 or 4)
    private static readonly int[] Forms =
    {
        0xFE80, 0xFE81, 0xFE83, 0xFE85, 0xFE87, 0xFE89, 0xFE8D, 0xFE8F, 0xFE93, 0xFE95, 0xFE99, 0xFE9D, 0xFEA1, 0xFEA5, 0xFEA9, 0xFEAB,
        0xFEAD, 0xFEAF, 0xFEB1, 0xFEB5, 0xFEB9, 0xFEBD, 0xFEC1, 0xFEC5, 0xFEC9, 0xFECD, 0, 0, 0, 0, 0, 0,
        0xFED1, 0xFED5, 0xFED9, 0xFEDD, 0xFEE1, 0xFEE5, 0xFEE9, 0xFEED, 0xFEEF, 0xFEF1
    };
    private static readonly string Counts = "122224242444442222444444440000044444444224";

    private static int Isolated(char c)
    {
        switch (c)
        {
            case '\u067E': return 0xFB56;
            case '\u0686': return 0xFB7A;
            case '\u0698': return 0xFB8A;
            case '\u06A9': return 0xFB8E;
            case '\u06AF': return 0xFB92;
            case '\u06CC': return 0xFBFC;
        }
        return (c >= '\u0621' && c <= '\u064A') ? Forms[c - 0x0621] : 0;
    }

    private static int FormCount(char c)
    {
        if (c == '\u0640' || c == '\u067E' || c == '\u0686' || c == '\u06A9' || c == '\u06AF' || c == '\u06CC')
            return 4;
        if (c == '\u0698')
            return 2;
        return (c >= '\u0621' && c <= '\u064A') ? Counts[c - 0x0621] - '0' : 0;
    }

    private static bool IsMark(char c)
    {
        return c >= '\u064B' && c <= '\u0652';
    }

    private static char Neighbour(string text, int i, int step)
    {
        for (i += step; i >= 0 && i < text.Length; i += step)
            if (!IsMark(text[i]))
                return text[i];
        return ' ';
    }

    public static string Shape(string text)
    {
        StringBuilder result = new StringBuilder(text.Length);
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (c == '\u200C')
                continue;
            int isolated = Isolated(c);
            if (isolated == 0)
            {
                result.Append(c);
                continue;
            }
            bool joinsBefore = FormCount(Neighbour(text, i, -1)) == 4;
            char next = Neighbour(text, i, 1);
            if (c == '\u0644' && next >= '\u0622' && next <= '\u0627' && next != '\u0624' && next != '\u0626')
            {
                int ligature = next == '\u0622' ? 0xFEF5 : next == '\u0623' ? 0xFEF7 : next == '\u0625' ? 0xFEF9 : 0xFEFB;
                result.Append((char)(ligature + (joinsBefore ? 1 : 0)));
                i = text.IndexOf(next, i + 1);
                continue;
            }
            int count = FormCount(c);
            bool joinsAfter = count == 4 && FormCount(next) >= 2;
            int form = 0;
            if (count >= 2 && joinsBefore)
                form = 1;
            if (joinsAfter)
                form = joinsBefore ? 3 : 2;
            result.Append((char)(isolated + form));
        }
        return result.ToString();
    }

    private static bool IsLeftToRight(char c)
    {
        return char.IsDigit(c) || (c < '\u0590' && char.IsLetter(c));
    }

    public static string ToVisualOrder(string text)
    {
        string[] lines = text.Split('\n');
        for (int n = 0; n < lines.Length; n++)
        {
            char[] line = lines[n].ToCharArray();
            Array.Reverse(line);
            for (int start = 0; start < line.Length; start++)
            {
                if (!IsLeftToRight(line[start]))
                    continue;
                int end = start;
                while (end + 1 < line.Length && (IsLeftToRight(line[end + 1]) ||
                       (end + 2 < line.Length && " .:/-@".IndexOf(line[end + 1]) >= 0 && IsLeftToRight(line[end + 2]))))
                    end++;
                Array.Reverse(line, start, end - start + 1);
                start = end;
            }
            // the left-to-right override keeps a renderer that applies the bidirectional algorithm
            // (libgdiplus here) from reordering the visual line again
            lines[n] = "\u202D" + new string(line);
        }
        return string.Join("\n", lines);
    }
}

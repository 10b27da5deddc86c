/// <summary>
/// Fits a string to an exact width: RSet pads with leading spaces, LSet with trailing ones, and
/// null becomes all spaces.
/// </summary>
public static class SimulateVBPadding
{
    public static string RSet(string source, int length)
    {
        if (source == null)
            return string.Empty.PadLeft(length);

        // Longer input is cut to its start, so "abcdef" with length 3 gives "abc".
        if (length < source.Length)
            return source.Substring(0, length);

        return source.PadLeft(length);
    }

    public static string LSet(string source, int length)
    {
        if (source == null)
            return string.Empty.PadRight(length);

        if (length < source.Length)
            return source.Substring(0, length);

        return source.PadRight(length);
    }
}

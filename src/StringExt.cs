/*
 * Lowercases a string but returns the same instance when it has no ASCII capital, which saves an
 * allocation.
 */
using System;
using UnityEngine;

public static class StringExt
{
    public static string toLower(this string str)
    {
        if (null == str)
        {
            return str;
        }

        bool isAllLower = true;
        int end = str.Length;
        for (int i = 0; i < end; ++i)
        {
            char ch = str[i];
            // Only A–Z are checked, so a string whose only capitals are outside ASCII comes back
            // unchanged.
            if (ch >= 'A' && ch <= 'Z')
            {
                isAllLower = false;
                break;
            }
        }

        if (isAllLower)
        {
            return str;
        }

        return str.ToLower();
    }

}

/*
 * Stores Vector3 values and arrays of bools, ints, floats and strings in PlayerPrefs as one
 * delimited string per key, and splits them back on read. Numbers and bools are joined with '|';
 * strings use a chosen separator that defaults to a newline, and a Vector3 goes through the float
 * array. Setters refuse empty arrays and return false. When the key is missing, getters return an
 * empty array, a default-filled array or null, depending on the overload.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

///<summary>
///PlayerPrefs存储拓展，使用它可以存储数组类型
///</summary>
public static class PlayerPrefsX
{
    //以下方法都不区分平台
    #region Vector3
    public static bool SetVector3(string key, Vector3 vector)
    {
        // Stored as three floats, so (1, 2.5, 0) becomes "1|2.5|0" under a culture that uses a dot
        // for decimals.
        return SetFloatArray(key, new float[] { vector.x, vector.y, vector.z });
    }

    public static Vector3 GetVector3(string key)
    {
        float[] tmp = GetFloatArray(key);
        // A missing key gives an empty array and so Vector3.zero; any values beyond the third are
        // ignored.
        if (tmp.Length < 3)
        {
            return Vector3.zero;
        }
        return new Vector3(tmp[0], tmp[1], tmp[2]);
    }
    #endregion

    #region bool array
    public static bool SetBoolArray(string key, params bool[] boolArray)
    {
        // An empty array is never written: the key keeps its old value and the method returns
        // false.
        if (boolArray.Length == 0)
        {
            return false;
        }
        StringBuilder tmpStringBuilder = new StringBuilder();
        // Appends each item with a trailing '|' except the last, so {true, false, true} becomes
        // "True|False|True".
        for (int i = 0; i < boolArray.Length - 1; i++)
        {
            tmpStringBuilder.Append(boolArray[i]).Append("|");
        }
        tmpStringBuilder.Append(boolArray[boolArray.Length - 1]);
        try
        {
            // Any exception from PlayerPrefs is turned into a false result.
            PlayerPrefs.SetString(key, tmpStringBuilder.ToString());
        }
        catch (Exception e)
        {
            return false;
        }
        return true;
    }

    public static bool[] GetBoolArray(string key)
    {
        if (PlayerPrefs.HasKey(key))
        {
            // Splits on '|' and parses each part; a part that is not a bool word makes
            // Convert.ToBoolean throw.
            string[] stringArray = PlayerPrefs.GetString(key).Split("|"[0]);
            bool[] result = new bool[stringArray.Length];
            for (int i = 0; i < stringArray.Length; i++)
            {
                result[i] = Convert.ToBoolean(stringArray[i]);
            }
            return result;
        }
        else
        {
            return new bool[0];
        }
    }

    /// <summary>
    /// The defaults apply only when the key is missing; a stored array comes back at its own
    /// length, whatever defaultSize is.
    /// </summary>
    public static bool[] GetBoolArray(string key, bool defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return GetBoolArray(key);
        }
        else
        {
            bool[] result = new bool[defaultSize];
            for (int i = 0; i < defaultSize; i++)
            {
                result[i] = defaultValue;
            }
            return result;
        }
    }
    #endregion

    #region int array
    public static bool SetIntArray(string key, params int[] intArray)
    {
        if (intArray.Length == 0)
        {
            return false;
        }
        StringBuilder tmpStringBuilder = new StringBuilder();
        for (int i = 0; i < intArray.Length - 1; i++)
        {
            // Same layout as the bool array, so {3, -1, 7} becomes "3|-1|7".
            tmpStringBuilder.Append(intArray[i]).Append("|");
        }
        tmpStringBuilder.Append(intArray[intArray.Length - 1]);
        try
        {
            PlayerPrefs.SetString(key, tmpStringBuilder.ToString());
        }
        catch (Exception e)
        {
            return false;
        }
        return true;
    }

    public static int[] GetIntArray(string key)
    {
        if (PlayerPrefs.HasKey(key))
        {
            string[] stringArray = PlayerPrefs.GetString(key).Split("|"[0]);
            int[] result = new int[stringArray.Length];
            for (int i = 0; i < stringArray.Length; i++)
            {
                // Convert.ToInt32 throws on text that is not an integer, such as a float stored
                // under the same key.
                result[i] = Convert.ToInt32(stringArray[i]);
            }
            return result;
        }
        else
        {
            return new int[0];
        }
    }

    /// <summary>
    /// As with bools, defaultValue and defaultSize matter only for a missing key.
    /// </summary>
    public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return GetIntArray(key);
        }
        else
        {
            int[] result = new int[defaultSize];
            for (int i = 0; i < defaultSize; i++)
            {
                result[i] = defaultValue;
            }
            return result;
        }
    }
    #endregion

    #region float array
    public static bool SetFloatArray(string key, params float[] floatArray)
    {
        if (floatArray.Length == 0)
        {
            return false;
        }
        StringBuilder tmpStringBuilder = new StringBuilder();
        for (int i = 0; i < floatArray.Length - 1; i++)
        {
            // Append here and Convert.ToSingle on read both use the current culture, so values
            // round-trip as long as the culture stays the same.
            tmpStringBuilder.Append(floatArray[i]).Append("|");
        }
        tmpStringBuilder.Append(floatArray[floatArray.Length - 1]);
        try
        {
            PlayerPrefs.SetString(key, tmpStringBuilder.ToString());
        }
        catch (Exception e)
        {
            return false;
        }
        return true;
    }

    public static float[] GetFloatArray(string key)
    {
        if (PlayerPrefs.HasKey(key))
        {
            string[] stringArray = PlayerPrefs.GetString(key).Split("|"[0]);
            float[] result = new float[stringArray.Length];
            for (int i = 0; i < stringArray.Length; i++)
            {
                result[i] = Convert.ToSingle(stringArray[i]);
            }
            return result;
        }
        else
        {
            return new float[0];
        }
    }

    /// <summary>
    /// A missing key yields defaultSize copies of defaultValue; a present key ignores both.
    /// </summary>
    public static float[] GetFloatArray(string key, float defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return GetFloatArray(key);
        }
        else
        {
            float[] result = new float[defaultSize];
            for (int i = 0; i < defaultSize; i++)
            {
                result[i] = defaultValue;
            }
            return result;
        }
    }
    #endregion

    #region string array
    /// <summary>
    /// Joins with the given separator; an element that contains the separator comes back as
    /// several, so {"a|b", "c"} joined with '|' reads back as three elements.
    /// </summary>
    public static bool SetStringArray(string key, char separator, params string[] stringArray)
    {
        if (stringArray.Length == 0)
        {
            return false;
        }
        try
        {
            PlayerPrefs.SetString(key, string.Join(separator.ToString(), stringArray));
        }
        catch (Exception e)
        {
            return false;
        }
        return true;
    }

    public static bool SetStringArray(string key, params string[] stringArray)
    {
        // Uses a newline separator, the same one the getters without a separator split on.
        if (!SetStringArray(key, "\n"[0], stringArray))
        {
            return false;
        }
        return true;
    }

    public static void SetStringList(string key, List<string> stringtmp)
    {
        // A null list throws on ToArray; an empty list stores nothing.
        SetStringArray(key, stringtmp.ToArray());
    }

    public static List<string> GetStringList(string key)
    {
        List<string> Stringtmp = null;
        // GetString returns an empty string for a missing key, so both a missing key and a stored
        // empty string give null rather than an empty list.
        string value = PlayerPrefs.GetString(key);
        if (value.Length > 0)
        {
            // Splits on newline to match SetStringList.
            Stringtmp = new List<string>(value.Split('\n'));
        }

        return Stringtmp;
    }

    public static string[] GetStringArray(string key, char separator)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetString(key).Split(separator);
        }
        else
        {
            return new string[0];
        }
    }

    public static string[] GetStringArray(string key)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetString(key).Split("\n"[0]);
        }
        else
        {
            return new string[0];
        }
    }

    /// <summary>
    /// Split runs only when the key exists; defaultValue and defaultSize are used only when it is
    /// missing.
    /// </summary>
    public static string[] GetStringArray(string key, char separator, string defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetString(key).Split(separator);
        }
        else
        {
            string[] result = new string[defaultSize];
            for (int i = 0; i < defaultSize; i++)
            {
                result[i] = defaultValue;
            }
            return result;
        }
    }

    public static string[] GetStringArray(string key, string defaultValue, int defaultSize)
    {
        // The newline-separated form of the overload above.
        return GetStringArray(key, "\n"[0], defaultValue, defaultSize);
    }
    #endregion
}

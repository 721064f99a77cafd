/*
 * Converts between comma-separated strings and bool, int and string arrays, and turns numbers it
 * cannot parse into 0 instead of throwing. Results pass through the instance fields, and each call
 * builds a new array.
 */
using System;
using UnityEngine;

public class stringFunctions : MonoBehaviour
{
	private string[] val_arr;

	private int returnVal_int;

	private bool[] returnVal_arr_bool;

	private int[] returnVal_arr_int;

	private string returnval_str = string.Empty;

	public bool stringtobool(string val)
	{
		// The comparison ignores case, so "TRUE" and "True" give true and anything else gives
		// false.
		if (val.ToLower() == "true")
		{
			return true;
		}
		return false;
	}

	public bool[] stringtoboolarray(string val)
	{
		val_arr = stringtoarray(val, ",");
		returnVal_arr_bool = new bool[val_arr.Length];
		for (int i = 0; i < val_arr.Length; i++)
		{
			if (val_arr[i].ToLower() == "true")
			{
				returnVal_arr_bool[i] = true;
			}
			else
			{
				returnVal_arr_bool[i] = false;
			}
		}
		return returnVal_arr_bool;
	}

	public string boolArraytostring(bool[] val)
	{
		returnval_str = string.Empty;
		for (int i = 0; i < val.Length; i++)
		{
			if (i < val.Length - 1)
			{
				// There is no trailing comma: {true,false} becomes "True,False", which
				// stringtoboolarray reads back, and an empty array gives an empty string.
				returnval_str = returnval_str + val[i] + ",";
			}
			else
			{
				returnval_str += val[i];
			}
		}
		return returnval_str;
	}

	public string IntArraytostring(int[] val)
	{
		returnval_str = string.Empty;
		for (int i = 0; i < val.Length; i++)
		{
			if (i < val.Length - 1)
			{
				returnval_str = returnval_str + val[i] + ",";
			}
			else
			{
				returnval_str += val[i];
			}
		}
		return returnval_str;
	}

	public string stringArraytostring(string[] val)
	{
		returnval_str = string.Empty;
		for (int i = 0; i < val.Length; i++)
		{
			if (i < val.Length - 1)
			{
				returnval_str = returnval_str + val[i] + ",";
			}
			else
			{
				returnval_str += val[i];
			}
		}
		return returnval_str;
	}

	public int stringtoint(string val)
	{
		returnVal_int = 0;
		try
		{
			// Any parse failure, such as "12a", an overflow or null, yields 0, the same result as
			// a parsed "0".
			returnVal_int = int.Parse(val);
		}
		catch (Exception)
		{
			returnVal_int = 0;
		}
		return returnVal_int;
	}

	public string[] stringtoarray(string val, string div)
	{
		// div must be exactly one character or char.Parse throws; empty fields are kept, so "1,,3"
		// gives three entries.
		val_arr = val.Split(char.Parse(div));
		return val_arr;
	}

	public int[] stringToIntArray(string val, string div)
	{
		val_arr = val.Split(char.Parse(div));
		returnVal_arr_int = new int[val_arr.Length];
		for (int i = 0; i < val_arr.Length; i++)
		{
			try
			{
				// For example, "1,,x,4" gives [1,0,0,4].
				returnVal_arr_int[i] = int.Parse(val_arr[i]);
			}
			catch (Exception)
			{
				returnVal_arr_int[i] = 0;
			}
		}
		if (val_arr.Length < 1)
		{
			returnVal_arr_int = new int[1];
		}
		return returnVal_arr_int;
	}
}

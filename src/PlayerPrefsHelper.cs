/*
 * Stores and reads PlayerPrefs entries by the runtime type of an object value. Save picks SetInt,
 * SetFloat or SetString from the value's exact type, flushes to disk and returns the same value.
 * Any other type throws PlayerPrefsException. Load throws when the key is absent and otherwise
 * reads with the getter for the type requested.
 */
using System;
using UnityEngine;

public class PlayerPrefsHelper : MonoBehaviour {
	public static object Save(string key, object value){
		// Only exact int, float or string types match, so a long or double value reaches the
		// throw. A null value throws NullReferenceException here.
		if(value.GetType() == typeof(int)){
			PlayerPrefs.SetInt(key, (int)value);
			PlayerPrefs.Save();
			return value;
		} else if(value.GetType() == typeof(float)){
			PlayerPrefs.SetFloat(key, (float)value);
			PlayerPrefs.Save();
			return value;
		} else if(value.GetType() == typeof(string)){
			PlayerPrefs.SetString(key, (string)value);
			PlayerPrefs.Save();
			return value;
		} else{
			throw new PlayerPrefsException("Invalid type \"" + value.GetType());
		}
	}

	public static object Load(string key, Type type){
		// For a present key but a type other than int, float or string, none of the checks match
		// and boxed int 0 is returned.
		object obj = 0;
		if(PlayerPrefs.HasKey(key)){
			if(type == typeof(int)){
				obj = PlayerPrefs.GetInt(key);
			}
			if(type == typeof(float)){
				obj = PlayerPrefs.GetFloat(key);
			}
			if(type == typeof(string)){
				obj = PlayerPrefs.GetString(key);
			}
			return obj;
		} else {
			throw new PlayerPrefsException("The Key \"" + key + "\" is not exist");
		}
	}

	public static bool Remove(string key)
	{
		try{
			PlayerPrefs.DeleteKey(key);
			return true;
		} catch(PlayerPrefsException p){
			Debug.Log(p.Message);
			return false;
		} 
	}

	public static bool RemoveAll()
	{
		try{
			PlayerPrefs.DeleteAll();
			return true;
		} catch(PlayerPrefsException p){
			Debug.Log(p.Message);
			return false;
		}
	}
}

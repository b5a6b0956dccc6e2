/*
 * Holds the settings file location and opens that file for saving or restoring.
 */
using UnityEngine;
using System.IO;
using System.Runtime.Serialization;
using System;

public class SaveSetData
{
	private static string _path=string.Empty;

	public SaveSetData()
	{
	}

	public static string path
	{
		get
		{
			// The full path is built from Application.persistentDataPath on the first access and
			// reused after that.
			if(_path==string.Empty)
			{
				_path=Application.persistentDataPath+"/killer.set";
			}
			return _path;
		}
	}

	//数据序列化
	public static void Serialize()
	{
		// FileMode.Create makes the file or cuts an existing one to zero length. The finally block
		// closes the handle even when an exception passes through.
		FileStream fs = new FileStream(path, FileMode.Create);
		try
		{
		}
		catch (SerializationException e)
		{
			Console.WriteLine("Failed to serialize. Reason: " + e.Message);
			throw;
		}
		finally
		{
			fs.Close();
		}
	}
	//数据还原
	public static void Deserialize()
	{
		FileInfo f = new FileInfo (path);
		// When no file exists, the method returns without opening anything.
		if (!f.Exists) {
			return;
		}
		FileStream fs = new FileStream(path, FileMode.Open);
		try
		{
		}
		catch (SerializationException e)
		{
			Console.WriteLine("Failed to deserialize. Reason: " + e.Message);
			throw;
		}
		finally
		{
			fs.Close();
		}
	}

}

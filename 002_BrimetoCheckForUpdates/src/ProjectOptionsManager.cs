using System;
using System.Reflection;
using System.Collections;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Security.Permissions;

namespace Brimeto.CheckForUpdates 
{
	/// <summary>
	/// Holds option items in memory and persists the whole list as one binary file.
	/// </summary>
	public class ProjectOptionsManager
	{
		private ArrayList ItemList;
		private string m_FilePath;
		/// <summary>
		/// PurgeSettingFolder keeps this many files in the options folder; the property starts at
		/// 0.
		/// </summary>
		public int MaxFileCount { get; set; }
		
		#region Event declarations
		/// Event is fired if some option is changed.
		public event ProjectOptionsEventHandler ProjectOptionValueChanged;
		#endregion

		#region CTORs

		/// <summary>
		/// Initializes a new instance of ProjectOptionsManager with given
		/// filename and path
		/// </summary>
		public ProjectOptionsManager( string filePath )
		{
			ItemList = new ArrayList();
			m_FilePath = filePath;
		}

		/// <summary>
		/// Initializes a new instance of ProjectOptionsManager with application default path.
		/// </summary>
		public ProjectOptionsManager()
		{
			ItemList = new ArrayList();

			string dataPath = UserAppDataPath;
			// The path is null when the data folder could not be created. SaveOptions then returns
			// without writing.
			m_FilePath = dataPath == null ? null : dataPath + @"\Options.bin";
		}

		#endregion

		#region Options data path management
		/// <summary>
		/// User application data path
		/// </summary>
		public string UserAppDataPath
		{
			get { return GetDataPath(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)); }
		}

		string GetDataPath(string basePath)
		{
			// Company and product names are resolved once per instance and fall back to fixed
			// names when the application reports none.
			if (m_companyName.Length == 0)
			{
				string cName = Application.CompanyName;
				if (cName == null || cName.Length == 0)
				{
					m_companyName = "Brimeto";
				}
				else
				{
					m_companyName = cName;
				}
			}
			if (m_productName.Length == 0)
			{
				string pName = Application.ProductName;
				if (pName == null || pName.Length == 0)
				{
					m_productName = "Unnamed";
				}
				else
				{
					m_productName = pName;
				}
			}

			string version = GetProductVersion().ToString(2);
			string path = Path.Combine(basePath, m_companyName);
			path = Path.Combine(path, m_productName);
			path = Path.Combine(path, version);

			bool lockTaken = false;
			try
			{
				// The lock object belongs to this instance, so it orders folder creation only
				// among callers of the same instance.
				Monitor.Enter(CreationLockTarget, ref lockTaken);
				if (!Directory.Exists(path))
				{
					try
					{
						Directory.CreateDirectory(path);
					}
					catch (UnauthorizedAccessException)
					{
						// can't access this place, abort
						path = null;
					}
					catch (System.IO.IOException)
					{
						path = null;
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(CreationLockTarget);
				}
			}
			return path;
		}

    /// <summary>
    /// Returns the application product version.
    /// </summary>
    /// <returns></returns>
    public Version GetProductVersion()
    {
      Assembly assembly = Assembly.GetEntryAssembly();
      if (null != assembly)
      {
        return assembly.GetName().Version;
      }

      return new Version();
    }
		#endregion

		#region Properties
		private string m_companyName = string.Empty;
		private string m_productName = string.Empty;
		private object CreationLockTarget = new object();

		/// <summary>
		/// Path and filename of the instances options file
		/// </summary>
		public string OptionsFile
		{
			get { return m_FilePath; }
		}
		/// <summary>
		/// List of the instances option items
		/// </summary>
		internal ArrayList OptionItems
		{
			get { return ItemList; }
			set { ItemList = value; }
		}
		#endregion

		#region Load and Save
		/// <summary>
		/// Loads all options from instances save file
		/// </summary>
		public void LoadOptions()
		{
			Stream Str = null;
			try
			{
				BinaryFormatter BinF = new BinaryFormatter();
				// Simple style stores type names without assembly versions, so a file written by
				// another build of the assembly can still be read.
				BinF.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
				Str = new FileStream(OptionsFile, FileMode.Open, FileAccess.Read, FileShare.Read);
				// If the file holds something other than an ArrayList, the list becomes null.
				ItemList = BinF.Deserialize(Str) as ArrayList;
			}
			catch
			{
				// On any read failure an existing file is deleted and the list is reset. If no
				// file exists, the current list is kept.
				if (File.Exists(OptionsFile))
				{
					// The stream is closed first because the open handle would block the delete.
					// The second Close in finally does no harm.
					if (Str != null) { Str.Close(); }
					File.Delete(OptionsFile);
					ItemList = new ArrayList();
				}
			}

			finally
			{
				if (Str != null) Str.Close();
			}
		}

		/// <summary>
		/// Saves all options to instances save file
		/// </summary>
		public void SaveOptions()
		{
			// An empty list is never written, so removing every item leaves the old file on disk.
			if (ItemList.Count == 0 || OptionsFile == null)
				return;

			Stream Str = null;

			// After the first attempt there are up to 5 retries 200 ms apart, so at most 6
			// attempts and about 1 s of waiting. Only IOException is retried.
			int loopCount = 5;
			while (true)
			{
				try
				{
					if (!Directory.Exists(Path.GetDirectoryName(OptionsFile)))
					{
						Directory.CreateDirectory(Path.GetDirectoryName(OptionsFile));
					}

					BinaryFormatter BinF = new BinaryFormatter();
					BinF.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
					// Create truncates an existing file, and no other process may open it while it
					// is being written.
					Str = new FileStream(OptionsFile, FileMode.Create, FileAccess.Write, FileShare.None);
					BinF.Serialize(Str, this.ItemList);
					Str.Flush();
				}
				catch (System.IO.IOException)
				{
					if (loopCount > 0)
					{
						loopCount--;

						// Sleep a bit before continuing.
						System.Threading.Thread.Sleep(200);
						continue;
					}
					throw;
				}
				finally
				{
					// This also runs before each retry, closing the stream of the failed attempt.
					if (Str != null) Str.Close();
				}
				break;
			}
		}

		#endregion
		#region Set Overloads

		public void SetValue(String Key, bool Value)
		{ SetItemValue(Key, Value); }
		public void SetValue(String Key, int Value)
		{ SetItemValue(Key, Value); }
		public void SetValue(String Key, uint Value)
		{ SetItemValue(Key, Value); }
		public void SetValue(String Key, double Value)
		{ SetItemValue(Key, Value); }
		public void SetValue(String Key, String Value)
		{ SetItemValue(Key, Value); }
		public void SetValue(String Key, Object Value)
		{ SetItemValue(Key, Value); }

		/// <summary>
		/// Sets the value of a given key. If an item with this ke does not exist, it is
		/// newly created and added to the list of items.
		/// </summary>
		/// <param name="Key">Key of the value</param>
		/// <param name="Value">Value to save</param>
		public object SetItemValue(String Key, Object Value)
		{
			OptionItem Item = null;
			try
			{
				// The item of the key takes the new value whatever its type was.
				Item = GetItem(null, Key);
			}
			catch (ArgumentException)
			{ }

			Object OldValue = null;
			if (Item != null)
			{
				OldValue = Item.Value;
				Item.Value = Value;
			}
			else
				ItemList.Add(new OptionItem(Key, Value));

			// If we have a change, throw an event
			if (ProjectOptionValueChanged != null && OldValue != null &&
			 !OldValue.Equals(Value))
			{
				// notify anybody interested in this change 
				OptionValueChangeArgs ev = new OptionValueChangeArgs(Key, OldValue, Value);
				ProjectOptionValueChanged(ev);
			}

			// Null means the key was new or its previous value was null.
			return OldValue;
		}
		#endregion

		#region Get Overloads

		/// <summary>
		/// Gets a bool option
		/// </summary>
		/// <param name="Key">identifier string of requested bool</param>
		/// <returns>true or false</returns>
		public bool GetBool(String Key)
		{
			OptionItem item = GetItem(typeof(bool), Key);
			return Convert.ToBoolean(item.Value);
		}
		public bool GetBool(String Key, bool DefaultValue)
		{
			OptionItem item = GetItem(typeof(bool), Key, DefaultValue);
			return Convert.ToBoolean(item.Value);
		}
		/// <summary>
		/// Gets a int option
		/// </summary>
		/// <param name="Key">identifier string of requested int</param>
		/// <returns>int value from storage</returns>
		public int GetInt(String Key)
		{
			OptionItem item = GetItem(typeof(int), Key);
			return Convert.ToInt32(item.Value);
		}
		public int GetInt(String Key, int DefaultValue)
		{
			OptionItem item = GetItem(typeof(int), Key, DefaultValue);
			return Convert.ToInt32(item.Value);
		}
		/// <summary>
		/// Gets a uint option
		/// </summary>
		/// <param name="Key">identifier string of requested uint</param>
		/// <returns>uint value from storage</returns>
		public uint GetUint(String Key)
		{
			OptionItem item = GetItem(typeof(uint), Key);
			return Convert.ToUInt32(item.Value);
		}
		public uint GetUint(String Key, uint DefaultValue)
		{
			OptionItem item = GetItem(typeof(uint), Key, DefaultValue);
			return Convert.ToUInt32(item.Value);
		}
		/// <summary>
		/// Gets a double option
		/// </summary>
		/// <param name="Key">identifier string of requested double</param>
		/// <returns>double value from storage</returns>
		public double GetDoule(String Key)
		{
			OptionItem item = GetItem(typeof(double), Key);
			return Convert.ToDouble(item.Value);
		}
		/// <summary>
		/// Gets a double option
		/// </summary>
		/// <param name="Key">identifier string of requested double</param>
		/// <returns>double value from storage</returns>
		public double GetDouble(String Key)
		{
			OptionItem item = GetItem(typeof(double), Key);
			return Convert.ToDouble(item.Value);
		}
		public double GetDoule(String Key, double DefaultValue)
		{
			OptionItem item = GetItem(typeof(double), Key, DefaultValue);
			return Convert.ToDouble(item.Value);
		}
		public double GetDouble(String Key, double DefaultValue)
		{
			OptionItem item = GetItem(typeof(double), Key, DefaultValue);
			return Convert.ToDouble(item.Value);
		}
		/// <summary>
		/// Gets a string option
		/// </summary>
		/// <param name="Key">identifier string of requested string</param>
		/// <returns>string value from storage</returns>
		public string GetString(String Key)
		{
			OptionItem item = GetItem(typeof(string), Key);
			return Convert.ToString(item.Value);
		}
		public string GetString(String Key, String DefaultValue)
		{
			OptionItem item = GetItem(typeof(string), Key, DefaultValue);
			return Convert.ToString(item.Value);
		}
		/// <summary>
		/// Gets a object option
		/// </summary>
		/// <param name="Key">identifier string of requested object</param>
		/// <returns>object value from storage</returns>
		public object GetObject(String Key)
		{
			OptionItem item = GetItem(null, Key);
			return item.Value;
		}
		public object GetObject(String Key, object DefaultValue)
		{
			OptionItem item;
			if(DefaultValue == null)
				item = GetItem(null, Key, null);
			else
				item = GetItem(DefaultValue.GetType(), Key, DefaultValue);

			return item.Value;
		}

		public OptionItem GetItem(Type ExpectedType, String Key)
		{
			int Index;
			OptionItem Item = null;
			for (Index = 0; Index < ItemList.Count; Index++)
			{
				Item = (OptionItem)ItemList[Index];
				// Keys compare by ordinal string equality, and the first match wins, so later
				// duplicates are never returned.
				if( Key == Item.Key)
					break;
			}
			if( Index >= ItemList.Count)
				throw new ArgumentException("Key not found");
			// The type must match exactly; a subclass of ExpectedType is rejected.
			if (Item.Value != null && Item.Value.GetType() != ExpectedType &&
				ExpectedType != null)
			{
				throw new ArgumentException(String.Format("{0} key {1} has type {2} while type {3} needed",
					OptionsFile, Key, Item.Value.GetType().FullName, ExpectedType.FullName));
			}
			return Item;
		}

		public virtual OptionItem GetItem(Type ExpectedType, String Key, Object Default)
		{
			int Index;
			OptionItem Item = null;
			for (Index = 0; Index < ItemList.Count; Index++)
			{
				// Entries that are not OptionItem are skipped here.
				Item = ItemList[Index] as OptionItem;
				if(Item == null)
					continue;
				if( Key == Item.Key)
					break;
			}
			if( Index >= ItemList.Count)
			{
				// The default is returned in a fresh item that is not added to the list.
				Item = new OptionItem(Key, Default);
				return Item;
			}
			// On a type mismatch the stored item is left untouched and the default is returned
			// instead.
			if(Item != null && Item.Value != null &&			// null type is also acceptable
				ExpectedType != null && Item.Value.GetType() != ExpectedType)	// if other types or type sub
				Item = new OptionItem(Key, Default);
			return Item;
		}
		#endregion
    #region Project option file management

    /// <summary>
	/// Function to purge setting folder when the number if file exceed maximum count
	/// Oldest access date files will be deleted first.
    /// </summary>
    public void PurgeSettingFolder()
    {
      if (String.IsNullOrEmpty(OptionsFile))
        return;

      // Only a backslash is recognised as the folder separator.
      int lastIndex = OptionsFile.LastIndexOf('\\');
      if (lastIndex < 0)
        return;
      string folderPath = OptionsFile.Substring(0, lastIndex);
      if (!Directory.Exists(folderPath))
        return;

	  // The retry budget is shared by all deletions of this call, not counted per file.
	  int loopCount = 5;  // Try 5 times;
	  while(true)
	  {
		  bool retry = false;
		  DirectoryInfo folder = new DirectoryInfo(folderPath);
		  // Every file in the folder counts, not just options files.
		  if (folder.GetFiles().Length > MaxFileCount)
		  {
			  FileInfo[] sortFiles = folder.GetFiles();
			  // The least recently accessed files come first and are deleted first.
			  Array.Sort(sortFiles, (a, b) => a.LastAccessTime.CompareTo(b.LastAccessTime));

			  // This deletes the oldest Length - MaxFileCount files; for example, 8 files with a
			  // maximum of 5 deletes 3.
			  for (int index = 0; index < sortFiles.Length - MaxFileCount; index++)
			  {
				  try
				  {
					  sortFiles[index].Delete();
				  }
				  catch (System.UnauthorizedAccessException)
				  {
					  if(loopCount > 0)
					  {
						  loopCount--;

						  // Sleep a bit before retry
						  System.Threading.Thread.Sleep(200);
						  // On a retry the folder is listed again, so files already deleted are
						  // not counted twice.
						  retry = true;
						  break;
					  }
					  throw;
				  }
				  catch (System.IO.IOException )
				  {
					  if (loopCount > 0)
					  {
						  loopCount--;

						  // Sleep a bit before retry
						  System.Threading.Thread.Sleep(200);
						  retry = true;
						  break;
					  }
					  throw;
				  }
			  }
		  }
		  if (retry)
			  continue;
		  break;
	  }
    }
    #endregion
	}
}

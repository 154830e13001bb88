using System;
using System.Reflection;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Configuration;
using System.Collections.Specialized;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Security.Permissions;


namespace Brimeto.CheckForUpdates
{
  /// <summary>
  /// Holds blindly a name/value pair
  /// </summary>
  [Serializable]
  public class OptionItem
  {
    /// <summary>
    /// Key string for a option value item
    /// </summary>
    public String Key;
    /// <summary>
    /// Value object for a option value item
    /// </summary>
    public Object Value;

    /// <summary>
    /// CTOR
    /// </summary>
    /// <param name="Key">Key for the value</param>
    /// <param name="Value">value to save</param>
    public OptionItem(String Key, Object Value)
    {
      this.Key = Key;
      this.Value = Value;
    }
  }

  /// <summary>
  /// Event arguments passed along with option value change events
  /// </summary>
  public class OptionValueChangeArgs : EventArgs
  {
    private string m_Key;
    private object m_OldValue;
    private object m_NewValue;

    /// <summary>
    /// Key responsible for event firing
    /// </summary>
    public string Key
    {
      get { return m_Key; }
      set { m_Key = value; }
    }
    /// <summary>
    /// Value before change
    /// </summary>
    public object OldValue
    {
      get { return m_OldValue; }
      set { m_OldValue = value; }
    }
    /// <summary>
    /// Value after change
    /// </summary>
    public object NewValue
    {
      get { return m_NewValue; }
      set { m_NewValue = value; }
    }
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="key">Key responsible for event firing</param>
    /// <param name="oldValue">Value before change</param>
    /// <param name="newValue">Value after change</param>
    public OptionValueChangeArgs(string key, object oldValue, object newValue)
    {
      Key = key;
      OldValue = oldValue;
      NewValue = newValue;
    }
  }

  /// <summary>
  /// Static class holding user settings
  /// </summary>
  public static class OptionsManager
  {
    #region Variable declarations
    /// <summary>
    /// static instance of the project options manager class
    /// </summary>
    private static ProjectOptionsManager m_OptionsManager = null;
    private static ArrayList m_PageTypess = null;
    #endregion
    #region Event declarations

    /// <summary>
    /// Event is fired if some option is changed.
    /// </summary>
    public static event OptionsEventHandler OptionValueChanged;
    #endregion

    /// <summary>
    /// The default constructor places the file under the user's ApplicationData folder. Nothing is
    /// read here; the first Get on an empty list or an explicit LoadOptions call reads the file.
    /// </summary>
    static OptionsManager()
    {
      m_OptionsManager = new ProjectOptionsManager();
    }
    #region Properties

    /// <summary>
    /// Path and filename of the instances options file
    /// </summary>
    public static string OptionsFile
    {
      get { return m_OptionsManager.OptionsFile; }
    }
    /// <summary>
    /// List of the instances option items
    /// </summary>
    internal static ArrayList OptionItems
    {
      // Replacing the list here replaces it on the shared manager. If the new list is empty, the
      // next Get reloads from the file.
      get { return m_OptionsManager.OptionItems; }
      set { m_OptionsManager.OptionItems = value; }
    }
    #endregion

    #region Load and Save
    /// <summary>
    /// Loads all options from instances save file
    /// </summary>
    public static void LoadOptions()
    {
      m_OptionsManager.LoadOptions();
    }

    /// <summary>
    /// Saves all options to instances save file
    /// </summary>
    public static void SaveOptions()
    {
      m_OptionsManager.SaveOptions();
    }

    #endregion
    #region Set Overloads

    public static void SetValue(String Key, bool Value)
    { SetItemValue(Key, Value); }
    public static void SetValue(String Key, int Value)
    { SetItemValue(Key, Value); }
    public static void SetValue(String Key, uint Value)
    { SetItemValue(Key, Value); }
    public static void SetValue(String Key, double Value)
    { SetItemValue(Key, Value); }
    public static void SetValue(String Key, long Value)
    { SetItemValue(Key, Value); }
    public static void SetValue(String Key, String Value)
    { SetItemValue(Key, Value); }
    public static void SetValue(String Key, Object Value)
    { SetItemValue(Key, Value); }

    /// <summary>
    /// Sets the value of a given key. If an item with this ke does not exist, it is
    /// newly created and added to the list of items.
    /// </summary>
    /// <param name="Key">Key of the value</param>
    /// <param name="Value">Value to save</param>
    private static void SetItemValue(String Key, Object Value)
    {
      // The event fires only when an existing item held a non-null value that differs by Equals. A
      // new key or a null old value raises nothing. Boxed values of different types never compare
      // equal, so replacing int 1 with long 1 still counts as a change.
      Object oldValue = m_OptionsManager.SetItemValue(Key, Value);

      // If we have a change, throw an event
      if (OptionValueChanged != null && oldValue != null &&
       !oldValue.Equals(Value))
      {
        // notify anybody interested in this change 
        OptionValueChangeArgs ev = new OptionValueChangeArgs(Key, oldValue, Value);
        // Handlers run on the caller's thread after the value is already stored. An exception from
        // a handler reaches the SetValue caller, but the new value stays set.
        OptionValueChanged(ev);
      }
    }
    #endregion

    #region Get Overloads

    /// <summary>
    /// Gets a bool option
    /// </summary>
    /// <param name="Key">identifier string of requested bool</param>
    /// <returns>true or false</returns>
    public static bool GetBool(String Key)
    {
      // Without a default this throws ArgumentException when the key is missing. It also throws
      // when the stored value's type is not exactly bool.
      OptionItem item = GetItem(typeof(bool), Key);
      return Convert.ToBoolean(item.Value);
    }
    public static bool GetBool(String Key, bool DefaultValue)
    {
      // With a default, a missing key or a stored value of another type returns the default. The
      // default is not added to the list.
      OptionItem item = GetItem(typeof(bool), Key, DefaultValue);
      return Convert.ToBoolean(item.Value);
    }
    /// <summary>
    /// Gets a int option
    /// </summary>
    /// <param name="Key">identifier string of requested int</param>
    /// <returns>int value from storage</returns>
    public static int GetInt(String Key)
    {
      OptionItem item = GetItem(typeof(int), Key);
      return Convert.ToInt32(item.Value);
    }
    public static int GetInt(String Key, int DefaultValue)
    {
      OptionItem item = GetItem(typeof(int), Key, DefaultValue);
      return Convert.ToInt32(item.Value);
    }
    /// <summary>
    /// Gets a uint option
    /// </summary>
    /// <param name="Key">identifier string of requested uint</param>
    /// <returns>uint value from storage</returns>
    public static uint GetUint(String Key)
    {
      OptionItem item = GetItem(typeof(uint), Key);
      return Convert.ToUInt32(item.Value);
    }
    public static uint GetUint(String Key, uint DefaultValue)
    {
      OptionItem item = GetItem(typeof(uint), Key, DefaultValue);
      return Convert.ToUInt32(item.Value);
    }
    /// <summary>
    /// Gets a double option
    /// </summary>
    /// <param name="Key">identifier string of requested double</param>
    /// <returns>double value from storage</returns>
    public static double GetDoule(String Key)
    {
      OptionItem item = GetItem(typeof(double), Key);
      return Convert.ToDouble(item.Value);
    }
    /// <summary>
    /// Gets a double option
    /// </summary>
    /// <param name="Key">identifier string of requested double</param>
    /// <returns>double value from storage</returns>
    public static double GetDouble(String Key)
    {
      OptionItem item = GetItem(typeof(double), Key);
      return Convert.ToDouble(item.Value);
    }
    public static double GetDoule(String Key, double DefaultValue)
    {
      OptionItem item = GetItem(typeof(double), Key, DefaultValue);
      return Convert.ToDouble(item.Value);
    }
    public static double GetDouble(String Key, double DefaultValue)
    {
      OptionItem item = GetItem(typeof(double), Key, DefaultValue);
      return Convert.ToDouble(item.Value);
    }
    /// <summary>
    /// Gets a string option
    /// </summary>
    /// <param name="Key">identifier string of requested string</param>
    /// <returns>string value from storage</returns>
    public static string GetString(String Key)
    {
      OptionItem item = GetItem(typeof(string), Key);
      return Convert.ToString(item.Value);
    }
    public static string GetString(String Key, String DefaultValue)
    {
      OptionItem item = GetItem(typeof(string), Key, DefaultValue);
      return Convert.ToString(item.Value);
    }
    /// <summary>
    /// Gets a object option
    /// </summary>
    /// <param name="Key">identifier string of requested object</param>
    /// <returns>object value from storage</returns>
    public static object GetObject(String Key)
    {
      // A null expected type accepts a stored value of any type.
      OptionItem item = GetItem(null, Key);
      return item.Value;
    }
    public static object GetObject(String Key, object DefaultValue)
    {
      OptionItem item;
      // A null default skips the type check. Otherwise the stored value must have exactly the
      // default's runtime type, so a boxed int default rejects a stored long.
      if (DefaultValue == null)
        item = GetItem(null, Key, null);
      else
        item = GetItem(DefaultValue.GetType(), Key, DefaultValue);

      return item.Value;
    }

    private static OptionItem GetItem(Type ExpectedType, String Key)
    {
      // The load is retried on every Get for as long as the list stays empty, for example while no
      // options file exists yet.
      if (OptionItems.Count == 0)
      {
        m_OptionsManager.LoadOptions();
      }
      return m_OptionsManager.GetItem(ExpectedType, Key);
    }
    private static OptionItem GetItem(Type ExpectedType, String Key, Object Default)
    {
      if (OptionItems.Count == 0)
      {
        m_OptionsManager.LoadOptions();
      }
      return m_OptionsManager.GetItem(ExpectedType, Key, Default);
    }
    #endregion

    #region Property Page Management
    /// <summary>
    /// Scan specified assemblies for IOption pages
    /// </summary>
    private static void ScanAssemblies()
    {
      // The result is cached after the first scan, even when the section is missing and the list
      // stays empty.
      if (m_PageTypess != null)
        return;

      m_PageTypess = new ArrayList();

      // Each value of the section is taken as an assembly name for Assembly.Load.
      NameValueCollection coll =
        ConfigurationManager.GetSection("OptionsPageAssemblies") as NameValueCollection;

      if (coll == null)
        return;

      // for each of the configured assemblys ...
      for (int i = 0; i < coll.Count; i++)
      {
        Assembly asm = null;

        // ... check if the assembly really exists ...
        try
        {
          // Only FileNotFoundException is skipped; any other load error propagates to the caller.
          asm = Assembly.Load(coll[i]);
        }
        catch (FileNotFoundException ex)
        {
          System.Diagnostics.Trace.WriteLine(string.Format("Error in OptionsManager scanning {0}:\n\t{1}", coll[i], ex.Message));
          continue;
        }

        // ... and collect all types in assembly, which ...
        foreach (Type t in asm.GetTypes())
        {
          // All three conditions must hold for a type to be collected.
          if (typeof(IOptionsPage).IsAssignableFrom(t) &&  // ... inherit IOptionPage ...
            t.IsSubclassOf(typeof(ContainerControl)) &&   // ... and inherit ContainerControl ...
            t.IsDefined(typeof(OptionsPageAttribute), false)) // ... and are marked as options page
          {
            // okay, we got a viable type here
            ConstructorInfo cInfo = t.GetConstructor(Type.EmptyTypes);
            // The exception leaves the types found so far cached. Because the list is no longer
            // null, the scan is not repeated.
            if (cInfo != null)
              m_PageTypess.Add(t);
            else
              throw new ArgumentException(t.ToString() + " does not contain requested constructor!", "type");
          }
        }
      }
    }

    /// <summary>
    /// Builds a sorted collection of all user control pages registered in project
    /// </summary>
    public static IList OptionsPages
    {
      // Every read constructs new page instances through the parameterless constructor.
      get
      {
        ArrayList result = new ArrayList();

        // if we have no page types cached, ...
        if (m_PageTypess == null)
          ScanAssemblies();  // ... search for new ones

        // for all registered page classes in the AppDomain, ...
        foreach (Type ptype in m_PageTypess)
        {
          // ... build constructor, ...
          ConstructorInfo cInfo = ptype.GetConstructor(Type.EmptyTypes);
          IOptionsPage page = (IOptionsPage)cInfo.Invoke(null);

          // ... put them into an ArrayList, and ...
          // if nothing is in the list, throw it in
          if (result.Count == 0)
          {
            result.Add(page);
            continue;
          }

          // Each page is inserted before the first page whose rank is greater or equal, so equal
          // ranks end up in reverse discovery order. For example, ranks 1, 0, 1 found in that
          // order give 0, 1(third), 1(first).
          int pageRank = GetPageRank(page);
          int position = -1;

          // search for insert position
          for (int i = 0; i < result.Count; i++)
          {
            // if there is a page with greater or equal rank than the new page, ...
            if (GetPageRank((IOptionsPage)result[i]) >= pageRank)
            {
              position = i; // ... store position and ...
              break;        // ... break search loop
            }
          }

          // if we have no valid position, ...
          if (position < 0)
            result.Add(page);  // ... push page on the end
          else
            result.Insert(position, page);  // ... else insert page before position
        }
        return result;
      }
    }

    /// <summary>
    /// Calculates the position of a pages index
    /// </summary>
    /// <param name="page">Page to find rank for</param>
    /// <returns>Position of page in list of all known pages</returns>
    private static int GetPageRank(IOptionsPage page)
    {
      // ... get rank of page
      object[] attributes = page.GetType().GetCustomAttributes(typeof(OptionsPageAttribute), true);
      // Pages without the attribute rank 0. Lower ranks sort first, and negative ranks are
      // allowed.
      int rank = 0;
      if (attributes.Length > 0)
        rank = ((OptionsPageAttribute)attributes[0]).Rank;

      return rank;
    }
    #endregion
  }

  /// <summary>
  /// Marks a class as dedicated option page
  /// </summary>
  public class OptionsPageAttribute : Attribute
  {
    /// <summary>
    /// Attribute class used to mark option pages.
    /// Rank is set to 0 per default ;)
    /// </summary>
    public OptionsPageAttribute()
    {
      Rank = 0;
    }

    public OptionsPageAttribute(int rank)
    {
      Rank = rank;
    }

    public int Rank
    {
      set;
      get;
    }
  }
}
